namespace Cedar
{
	/// <summary>
	/// Unit of work run by ApplicationCore.ExecuteOperation: Prepare, Execute, then CleanUp.
	/// </summary>
	public abstract class Operation
	{
		protected Operation() {}

		/// <summary>
		/// Called before Execute.
		/// </summary>
		public virtual void Prepare() {}

		/// <summary>
		/// The work itself; the result goes to the notifier and back to the caller.
		/// </summary>
		public virtual INotification Execute()
		{
			return Notification.Success;
		}

		/// <summary>
		/// Called after Execute, even when Prepare or Execute threw.
		/// </summary>
		public virtual void CleanUp() {}

		/// <summary>
		/// Text shown to the user when Execute throws; null shows the general failure text.
		/// </summary>
		public virtual string ExceptionDescription
		{
			get { return null; }
		}
	}
}
