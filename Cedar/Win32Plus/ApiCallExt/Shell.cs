/*
 * Wraps two shell32 entry points: DllGetVersion, to read the shell's version, and
 * Shell_NotifyIconW, which four methods call with a different message code to add, modify, delete
 * or set the version of a notification-area icon. Each wrapper turns a failure result into a
 * thrown WinApiException.
 */
using System;
using System.Runtime.InteropServices;

using Cedar.Win32;

namespace Cedar.Win32Plus.ApiCallExt
{
	/// <summary>
	/// shell32 calls; a failing call throws WinApiException.
	/// </summary>
	public sealed class Shell
	{
		private Shell() {/*With no instances*/}

		[StructLayout(LayoutKind.Sequential)]
		struct DLLVERSIONINFO
		{
			public int cbSize;
			public int dwMajorVersion;
			public int dwMinorVersion;
			public int dwBuildNumber;
			public int dwPlatformID;
		}

		private const int NIM_ADD = 0;
		private const int NIM_MODIFY = 1;
		private const int NIM_DELETE = 2;
		private const int NIM_SETVERSION = 4;

		[DllImport("shell32.dll", EntryPoint = "DllGetVersion")]
		static extern int DllGetVersion(ref DLLVERSIONINFO versionInfo);

		[DllImport("shell32.dll", EntryPoint = "Shell_NotifyIconW", SetLastError = true)]
		static extern bool Shell_NotifyIconW(int message, ref NOTIFYICONDATA data);

		/// <summary>
		/// Version of the shell (shell32.dll).
		/// </summary>
		public static Version GetVersion()
		{
			DLLVERSIONINFO info = new DLLVERSIONINFO();
			// cbSize must hold the struct size (five ints, 20 bytes) before the call, so the DLL
			// knows which layout it fills.
			info.cbSize = Marshal.SizeOf(typeof(DLLVERSIONINFO));
			// DllGetVersion returns an HRESULT; any nonzero value, including a positive success
			// code, takes the throwing path here.
			if (DllGetVersion(ref info) != 0)
				WinApiException.ThrowInvokeException();
			// dwPlatformID is filled by the call but is not part of the returned Version.
			return new Version(info.dwMajorVersion, info.dwMinorVersion, info.dwBuildNumber);
		}

		public static void NotifyIcon_Add(ref NOTIFYICONDATA data)
		{
			if (!Shell_NotifyIconW(NIM_ADD, ref data))
				WinApiException.ThrowInvokeException();
		}

		public static void NotifyIcon_Update(ref NOTIFYICONDATA data)
		{
			if (!Shell_NotifyIconW(NIM_MODIFY, ref data))
				WinApiException.ThrowInvokeException();
		}

		public static void NotifyIcon_Remove(ref NOTIFYICONDATA data)
		{
			if (!Shell_NotifyIconW(NIM_DELETE, ref data))
				WinApiException.ThrowInvokeException();
		}

		public static void NotifyIcon_SetVersion(ref NOTIFYICONDATA data)
		{
			if (!Shell_NotifyIconW(NIM_SETVERSION, ref data))
				WinApiException.ThrowInvokeException();
		}
	}
}
