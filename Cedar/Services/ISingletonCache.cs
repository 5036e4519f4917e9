using System;

namespace Cedar.Services
{
	/// <summary>
	/// One shared instance per type, created on first request.
	/// </summary>
	public interface ISingletonCache
	{
		object GetSingleton(Type singletonType);
	}
}
