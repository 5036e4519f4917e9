namespace Cedar.Services
{
	/// <summary>
	/// Controller for ICursorManager service; CursorManager is the default provider.
	/// </summary>
	public sealed class ServiceControllerOfCursorManager : ServiceController
	{
		/// <summary>
		/// Instance of controller.
		/// </summary>
		private static ServiceControllerOfCursorManager instance = null;

		/// <summary>
		/// Constructor is private because of singleton implementation.
		/// </summary>
		private ServiceControllerOfCursorManager()
			: base(typeof(ICursorManager), typeof(CursorManager))
		{}

		/// <summary>
		/// Provider instance.
		/// </summary>
		public ICursorManager Instance
		{
			get { return (ICursorManager)base.GetProvider(); }
		}

		/// <summary>
		/// Obtain instance of controller.
		/// </summary>
		internal static ServiceControllerOfCursorManager GetInstance()
		{
			if (instance == null)
				instance = new ServiceControllerOfCursorManager();
			return instance;
		}
	}
}
