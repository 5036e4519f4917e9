using System.Windows.Forms;

namespace Cedar.Services
{
	/// <summary>
	/// Default ICursorManager: counts Enable/Disable pairs and shows the wait cursor
	/// while the count is above zero.
	/// </summary>
	internal sealed class CursorManager : ICursorManager
	{
		private int waitCount = 0;

		private CursorManager() {}

		public void WaitCursorEnable()
		{
			++waitCount;
			Apply();
		}

		public void WaitCursorDisable()
		{
			if (waitCount > 0)
				--waitCount;
			Apply();
		}

		public void WaitCursorReset()
		{
			waitCount = 0;
			Apply();
		}

		private void Apply()
		{
			Cursor.Current = (waitCount > 0) ? Cursors.WaitCursor : Cursors.Default;
		}
	}
}
