namespace Cedar.Controls {
	using System.Windows.Forms;

	/// <summary>
	/// The list view of the framework's windows: double-buffered, so lists refilled while shown do
	/// not flicker.
	/// </summary>
	public class ListViewEx : ListView {

		public ListViewEx()
		{
			this.DoubleBuffered = true;
		}
	}
}
