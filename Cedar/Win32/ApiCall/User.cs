using System;
using System.Runtime.InteropServices;

namespace Cedar.Win32.ApiCall
{
	/// <summary>
	/// Plain user32 calls of the core.
	/// </summary>
	public sealed class User
	{
		private User() {/*With no instances*/}

		/// <summary>
		/// MessageBox uType icon flags (MB_ICON*).
		/// </summary>
		public enum MessageBoxStyle
		{
			IconError		= 0x10,
			IconInformation	= 0x40,
		}

		[DllImport("user32.dll", EntryPoint = "MessageBoxW", CharSet = CharSet.Unicode)]
		public static extern int MessageBox(IntPtr hWnd, string text, string caption, int type);
	}
}
