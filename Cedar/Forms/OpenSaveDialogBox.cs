namespace Cedar.Forms {
	using System.Windows.Forms;

	using Cedar.Components;

	/// <summary>
	/// Asks the user for a file to open or save, with the dialog set up from a file description
	/// and owned by the window manager's dialog owner.
	/// </summary>
	public static class OpenSaveDialogBox {

		/// <summary>
		/// False when the user cancels; path is then null.
		/// </summary>
		public static bool QueryOpen(OpenFileDescription description, out string path)
		{
			Dbg.ParameterIsNull(description, "description");
			using (OpenFileDialog dialog = new OpenFileDialog()) {
				SetUp(dialog, description.DefaultExt, description.Filter, description.Title);
				dialog.CheckFileExists = description.CheckFileExists;
				return Query(dialog, out path);
			}
		}

		/// <summary>
		/// False when the user cancels; path is then null.
		/// </summary>
		public static bool QuerySave(SaveFileDescription description, out string path)
		{
			Dbg.ParameterIsNull(description, "description");
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				SetUp(dialog, description.DefaultExt, description.Filter, description.Title);
				dialog.CheckPathExists = description.CheckPathExists;
				return Query(dialog, out path);
			}
		}

		/// <summary>
		/// A description value left null keeps the dialog's default.
		/// </summary>
		static void SetUp(FileDialog dialog, string defaultExt, string filter, string title)
		{
			if (defaultExt != null) dialog.DefaultExt = defaultExt;
			if (filter != null) dialog.Filter = filter;
			if (title != null) dialog.Title = title;
		}

		static bool Query(FileDialog dialog, out string path)
		{
			path = null;
			if (dialog.ShowDialog(GetOwner()) != DialogResult.OK) return false;
			path = dialog.FileName;
			return true;
		}

		/// <summary>
		/// The window manager's dialog owner, or null before a window manager is set (and after it
		/// is removed): its controller then has no provider and throws.
		/// </summary>
		static IWin32Window GetOwner()
		{
			try {
				return ApplicationFwk.GetManagerOfWindows().GetModalDialogBoxOwner();
			} catch (CoreException) {
				return null;
			}
		}
	}
}
