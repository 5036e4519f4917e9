namespace Cedar.Services
{
	/// <summary>
	/// End-user notification service: shows the outcome an INotification reports.
	/// </summary>
	public interface INotifier
	{
		void Notify(INotification notification);
	}
}
