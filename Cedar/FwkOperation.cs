namespace Cedar {

	using System;
	using System.Windows.Forms;

	using Cedar.Services;
	using Cedar.Win32;

	/// <summary>
	/// Operation that can show the wait cursor for its duration when ShowWaitCursor is overridden
	/// to return true.
	/// </summary>
	public abstract class FwkOperation : Operation {
	
		// Methods

		#region Global

		public void WaitCursorEnable()
		{
			ApplicationFwk.GetManagerOfCursor().WaitCursorEnable();
		}

		public void WaitCursorDisable()
		{
			ApplicationFwk.GetManagerOfCursor().WaitCursorDisable();
		}

		public void WaitCursorReset()
		{
			ApplicationFwk.GetManagerOfCursor().WaitCursorReset();
		}

		#endregion
	
		#region Shadow methods
		
		public override void Prepare()
		{
			if (ShowWaitCursor) {
				WaitCursorEnable();
			}

			base.Prepare();
		}
		
		public override void CleanUp()
		{
			// Disable only what Prepare enabled, so an outer wait cursor stays.
			if (ShowWaitCursor) {
				WaitCursorDisable();
			}

			base.CleanUp();
		}

		#endregion
				
		#region Properties

		protected virtual bool ShowWaitCursor 
		{
			get { return (false); }
		}

		#endregion

		protected FwkOperation() {}
	}

	// WaitCursor : Used for automatic wait cursor enabling and disabling
	// 
	// Shows the wait cursor from construction until disposal.

	public sealed class WaitCursor : IDisposable {

		// Methods

		public WaitCursor()
		{
			// Each instance must be disposed once to balance this enable; a using block ensures
			// it.
			ApplicationFwk.GetManagerOfCursor().WaitCursorEnable();
		}

		public void Dispose()
		{
			ApplicationFwk.GetManagerOfCursor().WaitCursorDisable();
		}
	}
}
