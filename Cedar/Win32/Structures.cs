using System;
using System.Runtime.InteropServices;

namespace Cedar.Win32
{
	/// <summary>
	/// Windows RECT: right and bottom are exclusive.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	/// <summary>
	/// Windows POINT.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct POINT
	{
		public int x;
		public int y;
	}

	/// <summary>
	/// Windows NOTIFYICONDATAW (shell 5 layout, with balloon fields).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct NOTIFYICONDATA
	{
		public int cbSize;
		public IntPtr hwnd;
		public int uID;
		public NifFlags uFlags;
		public int uCallbackMessage;
		public IntPtr hIcon;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szTip;
		public int dwState;
		public int dwStateMask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string szInfo;
		public int uTimeoutOrVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szInfoTitle;
		public NiifFlags dwInfoFlags;
	}

	/// <summary>
	/// Windows CWPSTRUCT: the message a WH_CALLWNDPROC hook sees.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CWPSTRUCT
	{
		public IntPtr lParam;
		public IntPtr wParam;
		public int message;
		public IntPtr hwnd;
	}

	/// <summary>
	/// Windows hook procedure.
	/// </summary>
	public delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);
}
