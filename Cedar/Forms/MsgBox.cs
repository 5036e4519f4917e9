namespace Cedar.Forms {
	using System.Windows.Forms;

	/// <summary>
	/// Message boxes that respect the dialog stack.
	/// </summary>
	public static class MsgBox {

		/// <summary>
		/// Shows a message box; while a dialog is shown, the top dialog owns it instead of owner,
		/// so it never opens behind that dialog.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Form topDialog = DialogBoxStack.GetTopDialog();
			if (topDialog != null) owner = topDialog;
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
