/*
 * Installs a WH_CALLWNDPROC hook on the current thread through the ThreadHook base, reads each
 * HC_ACTION call as a CWPSTRUCT and passes it to one user callback. A call reaches the callback
 * only when both the window filter and the message filter match. A null filter accepts everything,
 * and an empty array rejects everything. InstallHook stores the callback before the base hook is
 * set, and Dispose uninstalls the hook before dropping the callback.
 */
using System;
using System.Runtime.InteropServices;

using Cedar.Win32;

namespace Cedar.Win32Plus {

	public delegate void WndProcThreadHookProc(CWPSTRUCT cwpMessage);

    // ************************************************************

    public sealed class WndProcThreadHook : ThreadHook {

		// Construction

		public WndProcThreadHook() {}

		// Properties

		public WmMessage[] MessageFilter {
			get { return(filterMessages);}
			set { filterMessages = value;}
		}

		public IntPtr[] WindowFilter {
			get { return(filterWindows);}
			set { filterWindows = value;}
		}

		// Private data.

		WmMessage[]				filterMessages = null;
		IntPtr[]				filterWindows = null;
		WndProcThreadHookProc	messageProcedure = null;

		// Methods
		
		public void InstallHook(WndProcThreadHookProc hkWndProcedure, bool hkEnabled)
		{
			Dbg.ParameterIsNull(hkWndProcedure, "hkWndProcedure");

			messageProcedure = hkWndProcedure;

			// The base calls this handler only for non-negative hook codes while the hook is
			// enabled, and then chains to the next hook whatever the handler does.
			InstallHook(HookType.WH_CALLWNDPROC, new HookProcInternal(InternalHookProc), hkEnabled);
		}

		protected override void Dispose(bool fDisposing)
		{
			UninstallHook();
			
			messageProcedure = null;
			
			base.Dispose(fDisposing);
		}

		// Private methods
		
		bool CheckFilterWindow(IntPtr hwnd)
		{
			if (filterWindows == null) {
				return (true);
			}

			for (int i = 0; i < filterWindows.Length; i++)
			{
				if (filterWindows[i] == hwnd) {
					return (true);
				}
			}

			return (false);
		}

		bool CheckFilterMessage(WmMessage message)
		{
			if (filterMessages == null) {
				return (true);
			}

			for (int i = 0; i < filterMessages.Length; i++)
			{
				if (filterMessages[i] == message) {
					return (true);
				}
			}

			return (false);
		}

		void InternalHookProc(int hookCode, IntPtr procWParam, IntPtr procLParam)
		{
			// Process WH_CALLWNDPROC hooks
			if (hookCode == (int)HookCode.HC_ACTION) {
				
				// Conversion of procLParam  to CWPSTRUCT
				Dbg.ConditionPositive(procLParam == IntPtr.Zero, "LParam must not be null");
				// lParam points to the message data for this call, which is copied into a managed
				// struct before the filters are checked.
				CWPSTRUCT CWPStruct = (CWPSTRUCT) Marshal.PtrToStructure(procLParam, typeof(CWPSTRUCT));

				// Check filters
				if (CheckFilterWindow(CWPStruct.hwnd) && CheckFilterMessage((WmMessage)CWPStruct.message)) {
				
					// Invoke callback
					messageProcedure(CWPStruct);
				}
			}
		}
	}

}
