namespace Cedar.Services
{
	/// <summary>
	/// Controller for IResourcesProvider service.
	/// </summary>
	public sealed class ServiceControllerOfResources : ServiceController
	{
		/// <summary>
		/// Instance of controller.
		/// </summary>
		private static ServiceControllerOfResources instance = null;

		/// <summary>
		/// Constructor is private because of singleton implementation.
		/// </summary>
		private ServiceControllerOfResources()
			: base(typeof(IResourcesProvider), typeof(ResourcesProvider))
		{}

		/// <summary>
		/// Provider instance.
		/// </summary>
		public IResourcesProvider Instance
		{
			get
			{
				// The cast holds because providers are checked against IResourcesProvider before
				// they are stored.
				return (IResourcesProvider)base.GetProvider();
			}
		}

		/// <summary>
		/// Obtain instance of controller.
		/// </summary>
		internal static ServiceControllerOfResources GetInstance()
		{
			// Lazy creation without locking; concurrent first calls may build two controllers.
			if (instance == null)
				instance = new ServiceControllerOfResources();
			return instance;
		}
	}
}
