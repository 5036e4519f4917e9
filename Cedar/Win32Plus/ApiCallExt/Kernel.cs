using System.Runtime.InteropServices;

namespace Cedar.Win32Plus.ApiCallExt
{
	/// <summary>
	/// kernel32 calls.
	/// </summary>
	public sealed class Kernel
	{
		private Kernel() {/*With no instances*/}

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
		static extern int GetCurrentThreadIdW();

		/// <summary>
		/// Native id of the calling thread (as hooks want it).
		/// </summary>
		public static int GetCurrentThreadId()
		{
			return GetCurrentThreadIdW();
		}
	}
}
