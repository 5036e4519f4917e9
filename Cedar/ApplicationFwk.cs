/*
 * Runs a single application instance. RunApplication sets up the system, installs FwkNotifier as
 * the notification provider, builds the instance through ApplicationCore.Factory, runs it and
 * returns the static exit code. The instance sits in a static field that GetInstance and Instance
 * read, and GetInstance throws FwkException while it is null. Whether the run returns or throws,
 * the finally block disposes the instance, clears the field and tears the system down, so the
 * sequence is InitSystem, run, Dispose, ExitSystem. Window and cursor managers are reached through
 * static service controllers.
 */
namespace Cedar {
	using System;
	using System.Security.Permissions;
	using System.Windows.Forms;

	using Cedar.Framework;
	using Cedar.Services;
	using Cedar.Win32;

	public abstract class ApplicationFwk : ApplicationCore {

		// Properties

		public static ServiceControllerOfWindowManager ServiceControllerOfWindowManager {
			get { return ServiceControllerOfWindowManager.GetInstance(); }
		}

		public static ServiceControllerOfCursorManager ServiceControllerOfCursorManager {
			get { return ServiceControllerOfCursorManager.GetInstance(); }
		}

		protected static int ExitCode {
			get { return exitCode; }
			set { exitCode = value; }
		}

		// Methods

		public static ApplicationFwk GetInstance()
		{
			if (appInstance == null) {
				throw new FwkException(FwkExceptionCode.NoApplicationInstance, new object[0]);
			}
			return appInstance;
		}

		public static IWindowManager GetManagerOfWindows()
		{
			return (ApplicationFwk.ServiceControllerOfWindowManager.Instance);
		}

		public static ICursorManager GetManagerOfCursor()
		{
			return (ApplicationFwk.ServiceControllerOfCursorManager.Instance);
		}

		/// <summary>
		/// Any exception, including a failed check on applicationType, is passed to the
		/// notification provider, and the current ExitCode is still returned.
		/// </summary>
		public static int RunApplication(Type applicationType, string[] cmdLine)
		{
			try {
				InitSystem();
				
				ServiceControllerOfNotification.SetProviderType(typeof(FwkNotifier));
				
				Dbg.ParameterIsNull(applicationType, "applicationType");
				Dbg.TypeAssignable(applicationType, typeof(ApplicationFwk), "application");

				appInstance = (ApplicationFwk)ApplicationCore.Factory(applicationType, true);
				appInstance.RunApplication(cmdLine);
				return (ApplicationFwk.ExitCode);
			} catch (Exception excp) {
				GetProviderOfNotification().Notify( Notification.GetInstanceOfUnhandledAppEx(excp) );
				return (ApplicationFwk.ExitCode);
			} finally {
				if (appInstance != null) {
					appInstance.Dispose();
					appInstance = null;
				}
				ExitSystem();
			}
		}

		protected ApplicationFwk() {}

		private void RunApplication(string[] cmdLine)
		{
			// When RunApplicationEx returns false, ExitApplication is skipped and the provider
			// type stays FwkNotifier.
			if (!RunApplicationEx(cmdLine)) {
				return;
			}

			// Reached only after RunApplicationEx returns true, so the provider type changes from
			// FwkNotifier to Notifier before ExitApplication runs.
			ServiceControllerOfNotification.SetProviderType(typeof(Notifier));

			ExitApplication();
		}

		protected abstract bool RunApplicationEx(string[] cmdLine);		

		protected virtual void ExitApplication() {}
		
		protected static ApplicationFwk Instance {
			get { return appInstance; }
		}

		#region System

		static void ExitSystem()
		{
			Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			ApplicationCore.ExitSystem();
		}

		static void InitSystem()
		{	
			Application.EnableVisualStyles();
			Application.DoEvents();
			
			ApplicationCore.InitSystem();
			
			// Subscribed after ApplicationCore.InitSystem, and ExitSystem removes it before
			// ApplicationCore.ExitSystem, so setup and teardown mirror each other.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
		}
			
		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Having a ThreadException handler stops Windows Forms from showing its default error
			// dialog, and rethrowing here sends the exception on instead.
			throw e.Exception;
		}
		
		#endregion

		/// <summary>
		/// Stays 0 unless a subclass sets ExitCode.
		/// </summary>
		static int exitCode = 0;

		static ApplicationFwk appInstance = null;
	}
}
