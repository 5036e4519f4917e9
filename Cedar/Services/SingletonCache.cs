using System;
using System.Collections;

namespace Cedar.Services
{
	/// <summary>
	/// Implements ISingletonCache interface.
	/// </summary>
	internal sealed class SingletonCache : ISingletonCache
	{
		/// <summary>
		/// Keep instances in hashtable identified by types.
		/// </summary>
		private Hashtable objectCollection = new Hashtable();


		/// <summary>
		/// Prevent from instances being created outside
		/// of this namespace (has to be created by 
		/// application core instance ONLY).
		/// </summary>
		internal SingletonCache()
		{}


		/// <summary>
		/// Find singleton instance of supplied type or create if not found.
		/// </summary>
		/// <param name="singletonType">
		/// Type whose singleton instance to return (must not be null)
		/// </param>
		/// <returns>Singleton instance: reference to object</returns>
		/// <remarks>
		/// Direct call of this method is possible: <c>SingletonCache.GetSingleton(singValType)</c>.
		/// However - in this case singleton instances won't be shared betwwen multiple users.
		/// Supplied type needs to have the default constructor (public).
		/// 
		/// Recommended method of using singleton instances is to call them using ApplicationCore
		/// object (<c>ApplicationCore.Singletons.GetSingleton()</c>)
		/// </remarks>
		public object GetSingleton(Type singletonType)
		{
			// A missing key gives null, so the instance is created on first request and reused
			// afterwards.
			object result = objectCollection[singletonType];
			if (result == null)
			{
				// Create a singleton instance
				result = ApplicationCore.Factory(singletonType);
				// Stored by exact Type; a base type and a derived type each get their own
				// instance. There is no locking, so two threads may each create one.
				objectCollection[singletonType] = result;
			}

			return result;
		}
	}
}
