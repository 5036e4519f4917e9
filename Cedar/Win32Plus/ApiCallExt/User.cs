/*
 * Thin static wrappers over user32 window, message, cursor, menu and hook functions. Calls whose
 * failure shows as a zero or false result throw through WinApiException; the rest return the raw
 * result or discard it. Window styles are read and written through GWL_STYLE with the W long
 * functions. A hook handle from SetWindowsHookEx is kept by the caller and passed back to
 * CallNextHookEx and UnhookWindowsHookEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Cedar.Win32;

namespace Cedar.Win32Plus.ApiCallExt
{
	/// <summary>
	/// user32 calls; a failing call throws WinApiException.
	/// </summary>
	public sealed class User
	{
		private User() {/*With no instances*/}

		/// <summary>
		/// Index -16 selects the window style in GetWindowLongW and SetWindowLongW.
		/// </summary>
		private const int GWL_STYLE = -16;

		#region Imports

		[DllImport("user32.dll", EntryPoint = "RegisterWindowMessageW", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern int RegisterWindowMessageW(string message);

		[DllImport("user32.dll", EntryPoint = "PostMessageW", SetLastError = true)]
		static extern bool PostMessageW(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "GetCursorPos", SetLastError = true)]
		static extern bool GetCursorPosW(out POINT point);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		static extern bool SetForegroundWindowW(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "TrackPopupMenuEx")]
		static extern bool TrackPopupMenuExW(IntPtr hMenu, TpmFlags flags, int x, int y, IntPtr hWnd, IntPtr tpmParams);

		[DllImport("user32.dll", EntryPoint = "SetWindowsHookExW", SetLastError = true)]
		static extern IntPtr SetWindowsHookExW(HookType hookType, HookProc hookProc, IntPtr hMod, int threadId);

		[DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx")]
		static extern bool UnhookWindowsHookExW(IntPtr hHook);

		[DllImport("user32.dll", EntryPoint = "CallNextHookEx")]
		static extern int CallNextHookExW(IntPtr hHook, int code, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "GetClassNameW", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern int GetClassNameW(IntPtr hWnd, StringBuilder className, int maxCount);

		[DllImport("user32.dll", EntryPoint = "SendMessageW")]
		static extern IntPtr SendMessageW(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
		static extern int GetWindowLongW(IntPtr hWnd, int index);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
		static extern int SetWindowLongW(IntPtr hWnd, int index, int newLong);

		[DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
		static extern bool IsWindowVisibleW(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "IsIconic")]
		static extern bool IsIconicW(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "GetParent")]
		static extern IntPtr GetParentW(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "GetWindow")]
		static extern IntPtr GetWindowW(IntPtr hWnd, GetWindowType relation);

		[DllImport("user32.dll", EntryPoint = "GetWindowRect", SetLastError = true)]
		static extern bool GetWindowRectW(IntPtr hWnd, out RECT rect);

		[DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
		static extern bool MoveWindowW(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

		#endregion

		public static int RegisterWindowMessage(string message)
		{
			int result = RegisterWindowMessageW(message);
			// Registered message ids are never zero, so zero marks a failed registration.
			if (result == 0)
				WinApiException.ThrowInvokeException();
			return result;
		}

		public static void PostMessage(HandleRef hWnd, WmMessage msg)
		{
			if (!PostMessageW(hWnd, (int)msg, IntPtr.Zero, IntPtr.Zero))
				WinApiException.ThrowInvokeException();
		}

		public static void PostMessage(IntPtr hWnd, WmMessage msg)
		{
			// The raw handle is wrapped in a HandleRef with no owner object, so nothing is kept
			// alive for the duration of the call.
			if (!PostMessageW(new HandleRef(null, hWnd), (int)msg, IntPtr.Zero, IntPtr.Zero))
				WinApiException.ThrowInvokeException();
		}

		public static POINT GetCursorPos()
		{
			POINT point;
			if (!GetCursorPosW(out point))
				WinApiException.ThrowInvokeException();
			return point;
		}

		/// <summary>
		/// False when Windows refuses to bring the window forward (not an error).
		/// </summary>
		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			return SetForegroundWindowW(hWnd);
		}

		public static void TrackPopupMenuEx(IntPtr hMenu, TpmFlags flags, POINT point, IntPtr hWnd)
		{
			// The BOOL result is discarded and the extra-parameters pointer is null, so no
			// exclusion rectangle is used and this method never throws.
			TrackPopupMenuExW(hMenu, flags, point.x, point.y, hWnd, IntPtr.Zero);
		}

		/// <summary>
		/// The delegate is marshaled to native code, so the caller must keep hookProc referenced
		/// for as long as the hook is installed.
		/// </summary>
		public static IntPtr SetWindowsHookEx(HookType hookType, HookProc hookProc, IntPtr hMod, int threadId)
		{
			IntPtr result = SetWindowsHookExW(hookType, hookProc, hMod, threadId);
			if (result == IntPtr.Zero)
				WinApiException.ThrowInvokeException();
			return result;
		}

		public static void UnhookWindowsHookEx(IntPtr hHook)
		{
			// The return value is ignored, so unhooking never throws, even for a stale handle.
			UnhookWindowsHookExW(hHook);
		}

		public static int CallNextHookEx(IntPtr hHook, int code, IntPtr wParam, IntPtr lParam)
		{
			return CallNextHookExW(hHook, code, wParam, lParam);
		}

		public static string GetClassName(IntPtr hWnd)
		{
			// GetClassNameW truncates names longer than the 256-character buffer and returns the
			// count of characters copied, with zero meaning failure.
			StringBuilder className = new StringBuilder(256);
			if (GetClassNameW(hWnd, className, className.Capacity) == 0)
				WinApiException.ThrowInvokeException();
			return className.ToString();
		}

		public static int SendMessage(IntPtr hWnd, WmReflectedStd msg)
		{
			// On a 64-bit process, ToInt32 throws OverflowException if the pointer-sized result
			// does not fit in 32 bits.
			return SendMessage(hWnd, msg, IntPtr.Zero, IntPtr.Zero).ToInt32();
		}

		public static IntPtr SendMessage(IntPtr hWnd, WmReflectedStd msg, IntPtr wParam, IntPtr lParam)
		{
			return SendMessageW(hWnd, (int)msg, wParam, lParam);
		}

		public static WsStyles GetWindowStyle(IntPtr hWnd)
		{
			// There is no error check, so a failed GetWindowLongW, which returns 0, reads as a
			// style with no flags set.
			return (WsStyles)GetWindowLongW(hWnd, GWL_STYLE);
		}

		public static void SetWindowStyle(IntPtr hWnd, WsStyles style)
		{
			// The previous style returned by SetWindowLongW is discarded, and a failed call goes
			// unnoticed.
			SetWindowLongW(hWnd, GWL_STYLE, (int)style);
		}

		public static bool IsWindowVisible(IntPtr hWnd)
		{
			return IsWindowVisibleW(hWnd);
		}

		public static bool IsIconic(IntPtr hWnd)
		{
			return IsIconicW(hWnd);
		}

		public static IntPtr GetParent(IntPtr hWnd)
		{
			return GetParentW(hWnd);
		}

		public static IntPtr GetWindow(IntPtr hWnd, GetWindowType relation)
		{
			return GetWindowW(hWnd, relation);
		}

		public static void GetWindowRect(IntPtr hWnd, out RECT rect)
		{
			// The rectangle is in screen coordinates.
			if (!GetWindowRectW(hWnd, out rect))
				WinApiException.ThrowInvokeException();
		}

		public static void MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint)
		{
			// MoveWindow takes a width and height rather than right and bottom edges; x and y are
			// relative to the parent's client area for a child window.
			if (!MoveWindowW(hWnd, x, y, width, height, repaint))
				WinApiException.ThrowInvokeException();
		}
	}
}
