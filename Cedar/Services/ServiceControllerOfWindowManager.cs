namespace Cedar.Services
{
	/// <summary>
	/// Controller for IWindowManager service (no default provider: the application sets one).
	/// </summary>
	public sealed class ServiceControllerOfWindowManager : ServiceController
	{
		/// <summary>
		/// Instance of controller.
		/// </summary>
		private static ServiceControllerOfWindowManager instance = null;

		/// <summary>
		/// Constructor is private because of singleton implementation.
		/// </summary>
		private ServiceControllerOfWindowManager()
			: base(typeof(IWindowManager))
		{}

		/// <summary>
		/// Provider instance.
		/// </summary>
		/// <exception cref="CoreException">
		/// Thrown while no provider is set.
		/// </exception>
		public IWindowManager Instance
		{
			get { return (IWindowManager)base.GetProvider(); }
		}

		/// <summary>
		/// Obtain instance of controller.
		/// </summary>
		internal static ServiceControllerOfWindowManager GetInstance()
		{
			if (instance == null)
				instance = new ServiceControllerOfWindowManager();
			return instance;
		}
	}
}
