namespace Cedar.Forms {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Base of the framework's dialogs: a fixed dialog, centred on its parent and kept out of the
	/// taskbar. While it is shown it stands on DialogBoxStack, so the window manager takes it as
	/// the owner of the next dialog and as a lock, however it was opened.
	/// </summary>
	public class DialogBox : Form {

		public DialogBox()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}

		/// <summary>
		/// The dialog goes on the stack before the Load handlers run, so they already see it on top.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			DialogBoxStack.Push(this);
			base.OnLoad(e);
		}

		/// <summary>
		/// Mono hands F1's help request to the focused control only, not up to its form: the
		/// key gives it to the dialog, wherever the focus is.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData != Keys.F1) return base.ProcessCmdKey(ref msg, keyData);
			OnHelpRequested(new HelpEventArgs(MousePosition));
			return true;
		}

		protected override void OnClosed(EventArgs e)
		{
			DialogBoxStack.Remove(this);
			base.OnClosed(e);
		}
	}
}
