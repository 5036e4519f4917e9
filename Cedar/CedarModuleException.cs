using System;

namespace Cedar
{
	/// <summary>
	/// Base of the exceptions of one Cedar module: each carries the module name and an error code.
	/// </summary>
	/// <remarks>
	/// The message is the resource string named by the code (from the storage of the exception
	/// type) formatted with the parameters; without such a resource it is
	/// "module:code codeName (parameters)".
	/// </remarks>
	public class CedarModuleException : CedarException
	{
		private string module;
		private int code;

		public CedarModuleException(Type excType, string module, int code, Exception innerException,
			string codeName, object[] excParams)
			: base(BuildMessage(excType, module, code, codeName, excParams), innerException)
		{
			this.module = module;
			this.code = code;
		}

		/// <summary>
		/// Module identifier, e.g. "CORE".
		/// </summary>
		public string Module
		{
			get { return module; }
		}

		/// <summary>
		/// Error code within the module.
		/// </summary>
		public int Code
		{
			get { return code; }
		}

		private static string BuildMessage(Type excType, string module, int code, string codeName, object[] excParams)
		{
			if (excParams == null)
				excParams = new object[0];

			try
			{
				string pattern = ApplicationCore.GetProviderOfResources().GetStorage(excType).GetStringOpt(codeName);
				if (StringEx.IsProper(pattern))
					return String.Format(pattern, excParams);
			}
			catch
			{
				// No resources for this exception type: use the plain text below
			}

			string[] texts = new string[excParams.Length];
			for (int i = 0; i < excParams.Length; i++)
				texts[i] = Convert.ToString(excParams[i]);

			return String.Format("{0}:{1} {2} ({3})", module, code, codeName, String.Join(", ", texts));
		}
	}
}
