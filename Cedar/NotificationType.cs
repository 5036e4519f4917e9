namespace Cedar
{
	/// <summary>
	/// Kind of the outcome an INotification reports.
	/// </summary>
	public enum NotificationType
	{
		OperationSuccess		= 0,
		OperationFailure		= 1,
		OperationCanceled		= 2,
		UnhandledAppException	= 3,
	}
}
