namespace Cedar.Services
{
	/// <summary>
	/// Controller for INotifier service.
	/// </summary>
	public sealed class ServiceControllerOfNotification : ServiceController
	{
		/// <summary>
		/// Instance of controller.
		/// </summary>
		private static ServiceControllerOfNotification instance = null;
		
		/// <summary>
		/// Constructor is private because of singleton implementation.
		/// </summary>
		private ServiceControllerOfNotification()
			: base(typeof(Cedar.Services.INotifier), typeof(Notifier))
		{}

		/// <summary>
		/// Provider instance.
		/// </summary>
		public Cedar.Services.INotifier Instance
		{
			get
			{
				// The cast is valid because every provider is checked against INotifier before it
				// is stored.
				return (Cedar.Services.INotifier)base.GetProvider();
			}
		}

		/// <summary>
		/// Obtain instance of controller.
		/// </summary>
		internal static ServiceControllerOfNotification GetInstance()
		{
			// Lazy creation without locking; concurrent first calls may build two controllers.
			if (instance == null)
				instance = new ServiceControllerOfNotification();
			return instance;
		}

	}
}
