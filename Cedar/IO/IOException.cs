using System;

namespace Cedar.IO
{
	/// <summary>
	/// Exception class for the Cedar IO helpers.
	/// </summary>
	internal sealed class IOException : CedarModuleException
	{
		public IOException(IOExceptionCode code, Exception innerException, params Object[] excParams)
			: base(typeof(IOException), IOException.ExceptionModule, (int)code, innerException, code.ToString(), excParams)
		{}

		public IOException(IOExceptionCode code, params Object[] excParams)
			: this(code, null, excParams)
		{}

		private const string ExceptionModule = "FWK.IO";  // The module identifier for IO
	}
}
