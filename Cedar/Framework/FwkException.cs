using System;

namespace Cedar.Framework
{
	/// <summary>
	/// Exception class for the Cedar framework (application host).
	/// </summary>
	internal sealed class FwkException : CedarModuleException
	{
		public FwkException(FwkExceptionCode code, Exception innerException, params Object[] excParams)
			: base(typeof(FwkException), FwkException.ExceptionModule, (int)code, innerException, code.ToString(), excParams)
		{}

		public FwkException(FwkExceptionCode code, params Object[] excParams)
			: this(code, null, excParams)
		{}

		private const string ExceptionModule = "FWK";  // The module identifier for the framework
	}
}
