using Cedar.Win32;

namespace Cedar.Win32Plus
{
	public delegate void HookProcInternal(int hookCode, System.IntPtr wParam, System.IntPtr lParam);

    // ************************************************************

    public abstract class ThreadHook : DisposableEx {

		// Public properties

		public bool HookEnabled {
			get { return (fHookEnabled);}
			set { fHookEnabled = value;}
		}

		// Private data

		// Handle to the hook
		System.IntPtr		hookHandle = System.IntPtr.Zero;

		// Callback function
		HookProcInternal	hookProcedure = null;

		// Helper delegate function, as .NET version of hook-procedure
		HookProc			hookProcedurePriv = null;

		/// <summary>
		/// When false, the hook stays installed and chained but the user callback is not called.
		/// </summary>
		bool				fHookEnabled = false;

		// Construction/Destruction

		protected ThreadHook() {}

		protected override void Dispose(bool fDisposing)
		{
			UninstallHook();
			
			base.Dispose(fDisposing);
		}

		// Procedures & Methods (private)

		private int InternalHookProc(int hookCode, System.IntPtr procWParam, System.IntPtr procLParam) {

			// Call internal hook procedure only if some conditions are satisfied
			Dbg.ConditionNull(hookProcedure, "No callback procedure set");
			
			// Negative codes must be passed on without processing, as the Windows hook rules
			// require.
			if (hookCode >= 0 && fHookEnabled) {
				// User callback
				hookProcedure(hookCode, procWParam, procLParam);
			}

			// Chain
			return ApiCallExt.User.CallNextHookEx(hookHandle, hookCode, procWParam, procLParam);
		}


		// Procedures & Methods (public)
		
		public void UninstallHook()
		{
			// Safe to call repeatedly; it acts only while a hook handle is held.
			if (hookHandle != System.IntPtr.Zero) {
				ApiCallExt.User.UnhookWindowsHookEx(hookHandle);

				hookHandle = System.IntPtr.Zero;
				hookProcedure = null;
				hookProcedurePriv = null;
			}
		}
	
		// Procedures & Methods (protected)

		protected void InstallHook(HookType hkType, HookProcInternal hkProcedure, bool hkEnabled)
		{
			// Consistency check
			ThrowIfDisposed();
			Dbg.ParameterIsNull(hkProcedure, "hkProcedure");
			Dbg.ConditionNegative(hookHandle == System.IntPtr.Zero, "Hook has already been installed");

			// Set procedure as local field
			hookProcedure = hkProcedure;	

			// The delegate is kept in a field so the garbage collector does not collect it while
			// native code still calls it.
			hookProcedurePriv = new HookProc(InternalHookProc);
	
			// Enable the hook
			fHookEnabled = hkEnabled;
				
			// Hook the windows hook
			hookHandle = ApiCallExt.User.SetWindowsHookEx(hkType, hookProcedurePriv, System.IntPtr.Zero, ApiCallExt.Kernel.GetCurrentThreadId());
		}
	}
}
