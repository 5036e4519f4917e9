namespace MapleXp
{
	using System.Collections;
	using System.Windows.Forms;

	/// <summary>
	/// Orders the rows of the activity list (their Tag is the IBrowseActivity) by start time,
	/// the earliest first; activities that start together keep the order of their ids.
	/// </summary>
	public class ActivityComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			IBrowseActivity a = (IBrowseActivity)((ListViewItem)x).Tag;
			IBrowseActivity b = (IBrowseActivity)((ListViewItem)y).Tag;

			int ret = a.StartedOn.Native.CompareTo(b.StartedOn.Native);
			return (ret != 0) ? ret : a.ActivityId.Native.CompareTo(b.ActivityId.Native);
		}
	}
}
