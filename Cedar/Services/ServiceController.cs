using System;

namespace Cedar.Services 
{
	/// <summary>
	/// Base service controller.
	/// </summary>
	/// <remarks>
	/// Service accessible via unique instances of specific controller object.
	/// Controller manages creation/destruction of service implementations.
	/// 
	/// By default service is implemented as service type object.
	/// Service consumer can override default service by assigning custom one.
	/// 
	/// This class provides functionality used by all
	/// specific (shared) controllers.
	/// </remarks>
	public abstract class ServiceController
	{
		/// <summary>
		/// Type of service provided via the controller.
		/// Should be defined in the DERIVED by constructor.
		/// </summary>
		private Type providedServiceType;

		/// <summary>
		/// Type of provider object.
		/// If provider type is not specified, isn't possible to
		/// use default service provider functionality.
		/// </summary>
		private Type defaultProviderType;

		/// <summary>
		/// Service instance object.
		/// May be set in two cases:
		///		1. lazily in context of GetProvider() method
		///		2. explicitly via SetProvider() method
		/// If both cases are ignored, the service 
		/// is considered to be not available.
		/// </summary>
		private object currentProvider;

		/// <summary>
		/// false = reference to provided object.
		/// true  = locally created object.
		/// </summary>
		private bool localProvider;


		/// <summary>
		/// Constructor - must be used of DERIVATION level.
		/// </summary>
		/// <param name="providedType">
		/// Type of service provided via the controller.
		/// Should be defined by constructor of derivation.
		/// </param>
		/// <param name="defProviderType">
		/// Type of object to provide default service.
		/// If provider type is not specified, isn't possible to
		/// use default service provider functionality.
		/// </param>
		protected ServiceController(Type providedType, Type defProviderType)
		{
			// providedServiceType must not be null: every validation below calls IsAssignableFrom
			// on it.
			this.providedServiceType = providedType;
			this.defaultProviderType = defProviderType;
			this.currentProvider = null;
			this.localProvider = false;
		}

		/// <summary>
		/// Constructor - used by derivation when no default types are to be used.
		/// </summary>
		/// <param name="providedType">
		/// Type of service provided via the controller.
		/// Should be defined by constructor of derivation.
		/// </param>
		protected ServiceController(Type providedType)
			: this(providedType, null)
		{}

		/// <summary>
		/// Get instance of service provider.
		/// </summary>
		/// <returns>Provider reference (ref to)</returns>
		/// <remarks>
		/// Provider can be either supplied via SetProvider() method or it will be
		/// default-type object created.
		/// </remarks>
		protected object GetProvider()
		{
			// A provider released by SetProvider(null), RemoveProvider or its own Disposed event
			// is rebuilt here from the default type on next access.
			if (currentProvider == null)
			{
				// Create default provider object (if possible)
				this.CreateDefaultProvider();

				// Accept new provider
				this.AcceptNewProvider(true);
			}

			// At this point certainly null reference has not
			//	be left out
			return currentProvider;
		}

		/// <summary>
		/// Finalizes procedure of setting new provider into the object.
		/// </summary>
		/// <param name="locProvider">True - new is local provider, false - not.</param>
		private void AcceptNewProvider(bool locProvider)
		{
			// Add (re-add) event processors
			this.AttachEvents();

			// Set local provider flag
			this.localProvider = locProvider;
		}

		/// <summary>
		/// Create instance of default (when no provider specified) object.
		/// </summary>
		/// <exception cref="CoreException">
		/// Thrown if default provider type wasn't specified by the 
		/// derivation or wasn't specified at all.
		/// </exception>
		private void CreateDefaultProvider()
		{
			if (defaultProviderType == null)
			{
				throw new CoreException(CoreExceptionCode.ControllerNotAvailable,
					providedServiceType);
			}

			// Checks compatibility again at creation, since the constructor stored
			// defaultProviderType without validating it.
			if (!providedServiceType.IsAssignableFrom(defaultProviderType))
			{
				throw new CoreException(CoreExceptionCode.InvalidDefProviderType,
					providedServiceType, defaultProviderType);
			}

			// Create default instance of service provider object
			this.currentProvider = ApplicationCore.Factory(defaultProviderType, true);
		}

		/// <summary>
		/// Attach events (if provider object supports such events).
		/// </summary>
		private void AttachEvents()
		{
			// Only one Disposed hook is attached, with IDisposableEx tried first; DetachEvents
			// must use the same order to remove the same handler.
			if (currentProvider is IDisposableEx)
			{
				((IDisposableEx)currentProvider).Disposed += 
					new System.EventHandler(this.ServiceController_ProviderDisposed);
			}
			else 
			if (currentProvider is System.ComponentModel.Component)
			{
				((System.ComponentModel.Component)currentProvider).Disposed +=
					new System.EventHandler(ServiceController_ProviderDisposed);
			}
		}

		/// <summary>
		/// Detach events (if current provider object supports such events).
		/// </summary>
		private void DetachEvents()
		{
			if (currentProvider is IDisposableEx)
			{
				((IDisposableEx)currentProvider).Disposed -=
					new System.EventHandler(this.ServiceController_ProviderDisposed);
			}
			else 
			if (currentProvider is System.ComponentModel.Component)
			{
				((System.ComponentModel.Component)currentProvider).Disposed -=
					new System.EventHandler(ServiceController_ProviderDisposed);
			}
		}

		/// <summary>
		/// Event handler - get called after provider object disposed.
		/// </summary>
		private void ServiceController_ProviderDisposed(object sender, System.EventArgs e)
		{
			// Unhooking before clearing the reference avoids keeping a disposed provider alive and
			// keeps GetProvider from returning it.
			this.DetachEvents();
			this.currentProvider = null;
		}

		/// <summary>
		/// Set new service provider.
		/// </summary>
		/// <param name="provider">
		/// Either object to provide the service or null.
		/// Null may be used if it is required to discard current provider.
		/// In this case either a new provider is to be specified via a follow-up
		/// call of SetProvider() method or default provider type must be registered
		/// with SetproviderType() method...
		/// </param>
		/// <exception cref="CoreException">
		/// Thrown if object specified cannot provide the service.
		/// </exception>
		public void SetProvider(object provider)
		{
			// Get rid of current provider
			RemoveProvider();

			// Check whther we were supplied an object
			if (provider != null)
			{
				// Validate...
				if (!this.providedServiceType.IsAssignableFrom(provider.GetType()))
				{
					throw new CoreException(CoreExceptionCode.InvalidSetProviderObject, 
						providedServiceType, provider.GetType());
				}

				// Assign as a new provider
				this.currentProvider = provider;
				// External providers are marked not local, so RemoveProvider unhooks them but
				// never disposes them.
				this.AcceptNewProvider(false); // externally set provider
			}
		}

		/// <summary>
		/// Destroy service provider object.
		/// </summary>
		/// <remarks>
		/// This method gets rid of current provider object. Performs
		/// appropriate cleanup and drops references to the target.
		/// It is also called by SetProvider() method.
		/// </remarks>
		protected void RemoveProvider()
		{
			// Check if we have current provider object
			if (this.currentProvider == null)
				return;

			// Detach (if any) events
			this.DetachEvents();

			// Destroy the instance of provider object (if we can)
			if (this.localProvider  &&  this.currentProvider is IDisposable)
			{
				((System.IDisposable)this.currentProvider).Dispose();
			}

			// Only providers the controller created itself are disposed above; externally supplied
			// ones are just released.
			this.currentProvider = null;
		}


		/// <summary>
		/// Set default provider object type.
		/// </summary>
		/// <param name="defProviderType">
		/// Type of object to provide default service.
		/// </param>
		/// <exception cref="CoreException">
		/// Thrown if provider object specified cannot provide the service.
		/// </exception>
		/// <remarks>
		/// If provider type is not specified, isn't possible to
		/// use default service provider functionality. This method is used
		/// to specify default provider type.
		/// </remarks>
		public void SetProviderType(Type defProviderType)
		{
			// Validation comes before RemoveProvider, so a rejected type leaves the current
			// provider in place.
			Dbg.ParameterIsNull(defProviderType, "defProviderType");

			// Validate type with service type...
			if (!this.providedServiceType.IsAssignableFrom(defProviderType))
			{
				throw new CoreException(CoreExceptionCode.InvalidDefProviderType, 
					providedServiceType, defProviderType);
			}

			// Destroy current service provider object (if exists at all)
			RemoveProvider();

			// Set new type for the default provider object
			this.defaultProviderType = defProviderType;
		}

		

	}
}
