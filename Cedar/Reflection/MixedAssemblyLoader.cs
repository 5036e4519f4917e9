namespace Cedar.Reflection
{
	/// <summary>
	/// Provides mixed assembly loading (initialization and 
	/// termination routines in context of container-dependent appdomain).
	/// </summary>
	/// <remarks>
	/// Should be derived by initialization class.
	/// </remarks>
	public abstract class MixedAssemblyLoader
	{
		/// <summary>
		/// Called automatically after instantiation of 
		/// initialization class.
		/// </summary>
		public abstract void Initialize();

		/// <summary>
		/// Called automatically before destruction of
		/// initialization class.
		/// </summary>
		public abstract void Terminate();
	}
}
