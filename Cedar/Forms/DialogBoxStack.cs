namespace Cedar.Forms {
	using System.Collections;
	using System.Windows.Forms;

	/// <summary>
	/// The modal dialogs shown now, the one shown last on top. The window manager makes the top
	/// dialog the owner of the next one and treats any level above zero as a lock.
	/// </summary>
	public static class DialogBoxStack {

		/// <summary>
		/// Raised with the new level each time a dialog comes onto or leaves the stack.
		/// </summary>
		public static event LevelChangedEventHandler LevelChanged;

		/// <summary>
		/// Number of dialogs on the stack; 0 when none is shown.
		/// </summary>
		public static int Level {
			get { return dialogs.Count; }
		}

		/// <summary>
		/// The dialog shown last, or null when the stack is empty.
		/// </summary>
		public static Form GetTopDialog()
		{
			return (dialogs.Count == 0) ? null : (Form)dialogs[dialogs.Count - 1];
		}

		/// <summary>
		/// Shows any form modally over owner and keeps it on the stack until it closes, for forms
		/// that are no DialogBox.
		/// </summary>
		public static DialogResult ShowDialogBox(Form dialog, IWin32Window owner)
		{
			Dbg.ParameterIsNull(dialog, "dialog");
			Push(dialog);
			try {
				return dialog.ShowDialog(owner);
			} finally {
				Remove(dialog);
			}
		}

		/// <summary>
		/// A dialog already on the stack stays where it is.
		/// </summary>
		internal static void Push(Form dialog)
		{
			if (dialogs.Contains(dialog)) return;
			dialogs.Add(dialog);
			OnLevelChanged();
		}

		/// <summary>
		/// Takes the dialog off wherever it stands; a dialog not on the stack changes nothing.
		/// </summary>
		internal static void Remove(Form dialog)
		{
			if (!dialogs.Contains(dialog)) return;
			dialogs.Remove(dialog);
			OnLevelChanged();
		}

		static void OnLevelChanged()
		{
			LevelChangedEventHandler handler = LevelChanged;
			if (handler != null) handler(dialogs.Count);
		}

		static ArrayList dialogs = new ArrayList();
	}
}
