namespace Cedar.Win32Plus {

	using System;

	using Cedar.Win32;

	// .................................................................

	// WinApiException : Exception class for any failed Windows API calls
	//
	// Carries the failed function, its caller and the error code.

	internal sealed class WinApiException : CedarException {

		// appending information
		string							failedAPI;
		string							callingProcName;
		int								winErrorCode;

		// Methods

		internal WinApiException(string message, string apiName, string callerName, int errorCode) : base(message)
		{
			failedAPI = apiName;
			callingProcName = callerName;
			winErrorCode = errorCode;
		}
		
		/// <summary>
		/// Must be called directly from the failing API wrapper: frame 1 is taken as the API name
		/// and frame 2 as its caller.
		/// </summary>
		public static void ThrowInvokeException()
		{	
			string apiName = string.Empty;
			string apiCaller = string.Empty;
			string apiError = string.Empty;

			// Get last error
			int lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();

			// Construct exception parameters
			try {
				System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
				
				// API name
				apiName = stackTrace.GetFrame(1).GetMethod().Name;

				// API caller
				System.Reflection.MethodBase apiCallerMethod = stackTrace.GetFrame(2).GetMethod();
				apiCaller = apiCallerMethod.DeclaringType.FullName + "." + apiCallerMethod.Name;

			} catch {
				// Do nothing for any exceptions
			}
			
			// Try to use resources for constructing formatted error message
			try {
				apiError = ApplicationCore.GetProviderOfResources().GetStorage(typeof(WinApiException)).FormatText(0, apiName, lastError);

			} catch {
				// If resources for exception not available, use brute text
				apiError = String.Format("API:{0}:{1}", apiName, lastError);
			}

			// Throw exception
			throw new WinApiException(apiError, apiName, apiCaller, lastError);
			
		}
	}
}
