using System;
using System.Reflection;

using Cedar.Services;

namespace Cedar
{
	/// <summary>
	/// Base of the running application and locator of the core services:
	/// notification, resources and singletons.
	/// </summary>
	public abstract class ApplicationCore : IDisposable
	{
		/// <summary>
		/// Application name set by the application; null until then.
		/// </summary>
		private static string applicationName = null;

		/// <summary>
		/// Cache of singletons, made by InitSystem or on first use.
		/// </summary>
		private static ISingletonCache singletons = null;

		protected ApplicationCore() {}

		#region Application identity

		public static string ApplicationName
		{
			get { return applicationName; }
			set { applicationName = value; }
		}

		/// <summary>
		/// ApplicationName, or the entry assembly's name while it is not set.
		/// </summary>
		public static string GetName()
		{
			return StringEx.IsProper(applicationName) ?
				applicationName : GetMainAssembly().GetName().Name;
		}

		/// <summary>
		/// Version of the entry assembly.
		/// </summary>
		public static Version GetVersion()
		{
			return GetMainAssembly().GetName().Version;
		}

		private static Assembly GetMainAssembly()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			return (entry != null) ? entry : typeof(ApplicationCore).Assembly;
		}

		#endregion

		#region Services

		public static ServiceControllerOfNotification ServiceControllerOfNotification
		{
			get { return ServiceControllerOfNotification.GetInstance(); }
		}

		public static ServiceControllerOfResources ServiceControllerOfResources
		{
			get { return ServiceControllerOfResources.GetInstance(); }
		}

		public static INotifier GetProviderOfNotification()
		{
			return ApplicationCore.ServiceControllerOfNotification.Instance;
		}

		public static IResourcesProvider GetProviderOfResources()
		{
			return ApplicationCore.ServiceControllerOfResources.Instance;
		}

		public static ISingletonCache Singletons
		{
			get
			{
				if (singletons == null)
					singletons = new SingletonCache();
				return singletons;
			}
		}

		/// <summary>
		/// Create an object through its public parameterless constructor.
		/// </summary>
		public static object Factory(Type type)
		{
			return Factory(type, false);
		}

		/// <summary>
		/// Create an object through its parameterless constructor,
		/// which may be non-public when nonPublic is true.
		/// </summary>
		public static object Factory(Type type, bool nonPublic)
		{
			Dbg.ParameterIsNull(type, "type");
			return Activator.CreateInstance(type, nonPublic);
		}

		#endregion

		#region Operations

		/// <summary>
		/// Run an operation: Prepare and Execute, CleanUp always; an exception becomes a failure
		/// carrying the operation's ExceptionDescription. The result is given to the notifier
		/// and returned (never null).
		/// </summary>
		public static INotification ExecuteOperation(Operation operation)
		{
			Dbg.ParameterIsNull(operation, "operation");

			INotification result;
			try
			{
				operation.Prepare();
				result = operation.Execute();
			}
			catch (Exception excp)
			{
				result = Notification.GetInstanceOfFailure(operation.ExceptionDescription, excp);
			}
			finally
			{
				operation.CleanUp();
			}

			if (result == null)
			{
				Dbg.ConditionAlwaysNegative("Operation returned no notification");
				result = Notification.Success;
			}

			GetProviderOfNotification().Notify(result);
			return result;
		}

		#endregion

		#region System

		protected static void InitSystem()
		{
			singletons = new SingletonCache();
		}

		protected static void ExitSystem()
		{
			singletons = null;
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool fDisposing) {}

		#endregion
	}
}
