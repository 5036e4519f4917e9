using System;

namespace Cedar.Services
{
	/// <summary>
	/// Resources service: one storage per type (the type's namespace and name give the resources).
	/// </summary>
	public interface IResourcesProvider
	{
		IResStorage GetStorage(Type type);
	}
}
