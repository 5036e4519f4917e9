using System.Windows.Forms;

namespace Cedar.Services
{
	/// <summary>
	/// Notifier of the running application: a WinForms message box owned by the window
	/// manager's modal dialog owner, or by no window while no window manager is set.
	/// </summary>
	public class FwkNotifier : Notifier
	{
		internal protected FwkNotifier()
		{}

		public override void Notify(INotification notification)
		{
			if (this.ShouldDisplayDialog(notification))
			{
				MessageBox.Show(
					GetDialogBoxOwner(),
					this.GetDialogBoxText(notification),
					this.GetDialogBoxCaption(notification),
					MessageBoxButtons.OK,
					(notification.NotificationType == NotificationType.OperationSuccess) ?
					MessageBoxIcon.Information : MessageBoxIcon.Error
				);
			}
		}

		private static IWin32Window GetDialogBoxOwner()
		{
			try
			{
				return ApplicationFwk.GetManagerOfWindows().GetModalDialogBoxOwner();
			}
			catch (CoreException)
			{
				// No window manager set (before the main window exists or after it is gone)
				return null;
			}
		}
	}
}
