/*
 * Wraps a raw window handle in a value type and sends each query or change through ApiCallExt.User
 * calls on that handle. Style setters read the current bits, OR in the added ones, clear the
 * removed ones and write the result back, so a flag named in both sets ends up cleared.
 * CenterInParent chains GetParent, GetWindowRect and RectExt.CenterInRect, then moves the window
 * without repainting it. GetTopLevelOwner follows the owner chain to its last link.
 */
using System;
using System.Windows.Forms;

using Cedar.Win32;

namespace Cedar.Win32Plus {

	public struct WindowExt
	{
		// Private data

		// Window handle
		IntPtr hWnd;

		// Construction/Destruction

		public WindowExt(IntPtr handle)
		{
			hWnd = handle;
		}

		// METHODS (static public)

		// Create from native window handle

		public static WindowExt FromHandle(IntPtr handle)
		{
			return (new WindowExt(handle));
		}

		public static WindowExt FromControl(Control control)
		{
			Dbg.ParameterIsNull(control, "control");
			return (new WindowExt(control.Handle));
		}

		// Native handle (HWND)

		public IntPtr Win32Handle { get {return hWnd;} }

		// Window general

		public string		GetWindowClassName () { return (ApiCallExt.User.GetClassName(hWnd)); }
		/// <summary>
		/// A zero handle returns false before any class name lookup is made.
		/// </summary>
		public bool			IsDialog()
									{ return (hWnd != IntPtr.Zero && GetWindowClassName() == "#32770");}

		// List view

		public void SetListViewExtendedStyle(LvExStyles stylesToAdd, LvExStyles stylesToRemove)
		{
			LvExStyles style = ( (LvExStyles)(ApiCallExt.User.SendMessage(hWnd, WmReflectedStd.LVM_GETEXTENDEDLISTVIEWSTYLE)) );
			style |= stylesToAdd; style &= (~stylesToRemove);
			// With a zero wParam mask, lParam replaces every extended style, so the current styles
			// are read and merged first to keep the unrelated bits.
			ApiCallExt.User.SendMessage(hWnd, WmReflectedStd.LVM_SETEXTENDEDLISTVIEWSTYLE, IntPtr.Zero, (IntPtr)(int)style);
		}

		// Tree view

		public void SetTreeViewStyle(TvsStyles stylesToAdd, TvsStyles stylesToRemove)
		{
			// Tree view style values are cast directly to WsStyles and set through the same
			// read-modify-write on the window style.
			SetWindowStyle((WsStyles)stylesToAdd, (WsStyles)stylesToRemove);
		}

		// Any view

		public void			SetWindowStyle(WsStyles stylesToAdd, WsStyles stylesToRemove) 
		{
			WsStyles style = ApiCallExt.User.GetWindowStyle(hWnd);
			style |= stylesToAdd; style &= (~stylesToRemove);
			ApiCallExt.User.SetWindowStyle(hWnd, style);
		}

		// Window basic state

		public bool			IsUserVisible()	{return (IsVisible() && !IsMinimized());}
		public bool			IsVisible()		{return (ApiCallExt.User.IsWindowVisible(hWnd));}
		public bool			IsMinimized()	{return (ApiCallExt.User.IsIconic(hWnd)); }
		public WindowExt	GetParent()		{return (new WindowExt(ApiCallExt.User.GetParent(hWnd)));}

		// Generic rect

		public RECT		GetWindowRect()
		{
			RECT windowRect;
			GetWindowRect(out windowRect);
			return (windowRect);
		}

		public void		GetWindowRect(out RECT windowRect)
		{
			ApiCallExt.User.GetWindowRect(hWnd, out windowRect);
		}

		public void MoveWindow(RECT rect, bool fRepaint)	
		{
			// Turns the edges into the width and height that MoveWindow expects; for example, left
			// 10 and right 50 give a width of 40.
			ApiCallExt.User.MoveWindow(
				hWnd,
				rect.left,
				rect.top, 
				rect.right - rect.left, 
				rect.bottom - rect.top, fRepaint);
		}

		public void CenterInParent()
		{
			WindowExt parent = this.GetParent();
			RectExt thisRect = this.GetWindowRect();
			thisRect.CenterInRect(parent.GetWindowRect());
			// thisRect is converted implicitly back to RECT here.
			this.MoveWindow(thisRect, false);
		}

		public void SetIcon(SetIconType iconType, IntPtr iconHandle)
		{
			// With a zero handle, no message is sent and the call does nothing.
			if (Win32Handle != IntPtr.Zero) {
				ApiCallExt.User.SendMessage(Win32Handle, WmReflectedStd.WM_SETICON, new IntPtr((int)iconType), iconHandle);
			}
		}

		public WindowExt GetTopLevelOwner()
		{    
			IntPtr tlOwner = this.Win32Handle;
			IntPtr curWindow = this.Win32Handle;

			// Keeps the last non-zero owner found. A window that has no owner returns itself, and
			// a zero handle returns zero.
			while (curWindow != IntPtr.Zero) {
				curWindow = ApiCallExt.User.GetWindow(curWindow, GetWindowType.GW_OWNER);
				if (curWindow != IntPtr.Zero) {
					tlOwner = curWindow;
				}
			}
			return (new WindowExt(tlOwner));
		}
	}
}
