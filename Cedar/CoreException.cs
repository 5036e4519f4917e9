using System;

namespace Cedar
{
	/// <summary>
	/// Exception class for the Cedar core.
	/// </summary>
	internal sealed class CoreException : CedarModuleException
	{
		public CoreException(CoreExceptionCode code, Exception innerException, params Object[] excParams)
			: base(typeof(CoreException), CoreException.ExceptionModule, (int)code, innerException, code.ToString(), excParams)
		{}

		public CoreException(CoreExceptionCode code, params Object[] excParams)
			: this(code, null, excParams)
		{}

		private const string ExceptionModule = "CORE";  // The module identifier for the core
	}
}
