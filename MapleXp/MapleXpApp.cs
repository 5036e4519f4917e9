/*
 * Runs the desktop application. Main hands this type to the framework's RunApplication, and the
 * RunApplicationEx override builds everything in a fixed order: static settings and language,
 * string resources, environment settings, the business layer with its database settings, the
 * window-manager registration, the tray objects, and the hidden main form. It then optionally
 * reopens the last database and enters the message loop. The menu commands open, create and close
 * databases through small FwkOperation classes run by ApplicationCore. These call back into
 * CloseBusinessLayerCore and OpenBusinessLayerCore, which swap the database and keep the recent
 * list in step. ExitApplication releases the tray objects and saves all three settings stores, and
 * Dispose removes the window-manager registration.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Cedar;
using Cedar.Components;
using Cedar.Forms;
using Cedar.Framework;
using Cedar.IO;
using Cedar.Services;
using Cedar.Win32;

using Maple;


namespace MapleXp
{
	public class MapleXpApp : Cedar.ApplicationFwk, Cedar.Services.IWindowManager
	{
		private const string		CultureTwoLetterCodePoland = "pl";

		/// <summary>
		/// The settings stores stay null until RunApplicationEx creates and loads them, and
		/// ExitApplication saves each of them.
		/// </summary>
		private SettingsStat		_settingsStat = null;
		private SettingsDb			_settingsDb = null;
		private SettingsEnvironment _settingsEnvironment = null;

		/// <summary>
		/// mainFrame_Disposed sets this to null, so code that can run after the form is gone checks
		/// it for null first.
		/// </summary>
		private MapleMDI			mainFrame = null;
		private SysTrayManager		sysTrayMgr = null;
		/// <summary>
		/// The tray notifier is shared: RunApplicationEx passes it to both notifyManager and
		/// sysTrayMgr.
		/// </summary>
		private MapleNotify			sysTrayNtf = null;
		private NotificationManager notifyManager = null;
		private IxBusiness			businessLayer = null;
		private IxBusinessLoopback 	businessLoopback = null;
		private MapleXpAppDesc		appDescription = null;
		/// <summary>
		/// GetFormattedString reads strings from this storage, which stays null until
		/// RunApplicationEx fetches it.
		/// </summary>
		private IResStorage			appResources = null;


		private HelpSystem			helpSystem = null;
		private InstallerSystem		installerSystem = null;


		public IxBusiness Business
		{
			get { return businessLayer; }
		}
		public Cedar.Components.ApplicationDesc ApplicationDesc
		{
			get { return appDescription; }
		}
		internal SettingsStat SettingsStat
		{
			get { return _settingsStat; }
		}
		internal SettingsDb SettingsDb
		{
			get {return _settingsDb;}
		}
		internal SettingsEnvironment SettingsEnvironment
		{
			get { return _settingsEnvironment; }
		}
		internal Form MainForm
		{
			get { return mainFrame; }
		}
		public HelpSystem HelpSystem
		{
			get { return helpSystem; }
		}
		internal InstallerSystem InstallerSystem
		{
			get { return installerSystem; }
		}


		/// <summary>
		/// Gives static access to the running instance for code that holds no reference to it, such
		/// as the nested operation classes. The cast throws if the framework's instance is of
		/// another type.
		/// </summary>
		public static MapleXpApp GetApp()
		{
			Cedar.Dbg.ConditionNull(Cedar.ApplicationFwk.Instance, "MapleXpApp instance has not yet been created.");
			return (MapleXpApp)Cedar.ApplicationFwk.Instance;
		}
		/// <summary>
		/// Only the help and installer systems are built here; the settings, business layer and
		/// windows wait for RunApplicationEx.
		/// </summary>
		private MapleXpApp() : base()
		{
			helpSystem = new HelpSystem(this);
			installerSystem = new InstallerSystem();
		}
		protected override void ExitApplication()
		{
			if (notifyManager != null) 
			{
				// NotifyManager must be disposed before SysTrayMgr
				notifyManager.Dispose();
				notifyManager = null;
			}

			if (sysTrayMgr != null)
			{
				sysTrayMgr.Dispose();
				sysTrayMgr = null;
			}

			if (sysTrayNtf != null)
			{
				sysTrayNtf.Dispose();
				sysTrayNtf = null;
			}

			// SettingsDb was built over businessLayer.VxSettings, and it is saved here before that
			// layer is closed below.
			_settingsDb.SaveConfiguration();

			// This passes false for the running-task policy, unlike the true passed from
			// mainFrame_Closing.
			businessLayer.Close(false);
			_settingsStat.SaveConfiguration();
			_settingsEnvironment.SaveConfiguration(true);
			base.ExitApplication();
		}

		protected override void Dispose(bool fDisposing)
		{
			if (fDisposing)
			{
				// Removes the SetProvider(this) registration made in RunApplicationEx, then
				// releases the business layer.
				Cedar.ApplicationFwk.ServiceControllerOfWindowManager.SetProvider(null);
				if (businessLayer != null)
				{
					businessLayer.Dispose();
					businessLayer = null;
				}
			}
			base.Dispose (fDisposing);
		}
		#region String resources
		/// <summary>
		/// The enum member's name is the resource key: AppString.DbStartupUnavailable looks up
		/// "DbStartupUnavailable", and pars fill its placeholders.
		/// </summary>
		internal string GetFormattedString(AppString appStr, params object[] pars)
		{
			return appResources.FormatText(appStr.ToString(), pars);
		}
		#endregion
		/// <summary>
		/// Matches exactly but ignores case, so "/SafeMode" counts while "safemode" or
		/// "/safemode:1" do not; an empty command line gives false.
		/// </summary>
		bool IsRunningInSafeMode(string[] cmdLine)
		{
			foreach (string arg in cmdLine)
			{
				if (arg.ToLower() == "/safemode") return true;
			}
			return false;
		}

		protected override bool RunApplicationEx(string[] cmdLine)
		{
			if (IsRunningInSafeMode(cmdLine))
			{
				SafeModeDialog dlgSafeMode = new SafeModeDialog();
				DialogResult ret = dlgSafeMode.ShowDialog();
				// Any answer other than Yes ends startup by returning false, before any settings
				// or windows are created.
				if (ret != DialogResult.Yes) return false;
			}

			_settingsStat = new SettingsStat();
			_settingsStat.LoadConfiguration();
			// The language is fixed from the static settings before resources are fetched, because
			// the Polish check below reads LanguageHelper.CurrentLanguage.
			LanguageHelper.SetupLanguage(_settingsStat.AppLanguage);

			appDescription = new MapleXpAppDesc();
			Cedar.ApplicationCore.ApplicationName = appDescription.ApplicationName;
			appResources = Cedar.ApplicationCore.GetProviderOfResources().GetStorage(GetType());
			if (LanguageHelper.CurrentLanguage == CfgAppLanguage.Polish)
				appResources.Preprocessor = new PolishFormatsPreprocessor();

			_settingsEnvironment = new SettingsEnvironment();
			_settingsEnvironment.PrepareToLoadEx(this);
			_settingsEnvironment.LoadConfiguration();

			businessLoopback = new BusinessLoopbackObject(this.SettingsStat);
			// A factory builds the business layer from a loopback object that holds the static
			// settings. The database settings can only be created after it, since they wrap its
			// VxSettings.
			businessLayer = VxBusinessFactory.CreateInstance(businessLoopback);
			_settingsDb = new SettingsDb(businessLayer.VxSettings);
			_settingsDb.LoadConfiguration();

			ServiceControllerOfWindowManager.SetProvider(this);
        
			sysTrayNtf = new MapleNotify();
			sysTrayMgr = new SysTrayManager();
			notifyManager = new NotificationManager();
			// The form is created hidden; Application.Run below shows it once the tray, the
			// handlers and any restored database are in place.
			mainFrame = new MapleMDI(_settingsEnvironment.SettingsMain);
			mainFrame.Visible = false;

			mainFrame.Closing += new CancelEventHandler(mainFrame_Closing);
			mainFrame.Disposed += new EventHandler(mainFrame_Disposed);
			mainFrame.mnFileNewDb.Click += new EventHandler(mnFileNewDb_Click);
			mainFrame.mnFileOpenDb.Click += new EventHandler(mnFileOpenDb_Click);
			mainFrame.mnFileCloseDb.Click += new EventHandler(mnFileCloseDb_Click);

			notifyManager.Initialize(sysTrayNtf, _settingsStat);
			// The tray manager is initialized only after the main form exists, because it is
			// handed that form.
			sysTrayMgr.Initialize(mainFrame, sysTrayNtf, _settingsStat.SysTraySupport, _settingsEnvironment.SettingsMain);
			if (SettingsStat.RestoreEnvironment)
			{
				if (StringEx.IsProper(SettingsEnvironment.DatabaseLastUsed))
				{
					// If the reopen fails, the remembered path is cleared, so the failing database
					// stops being the last used one.
					if (ApplicationCore.ExecuteOperation(new FwkOpStartupBusinessLayer()).NotSuccessful)
					{
						SettingsEnvironment.DatabaseLastUsed = string.Empty;
					}
				}
				// Child windows are restored only when a database is open and
				// StartOnlyRestoreLastDb is off; ReflectBusinessLayerStatus runs either way.
				if (Business.IsOpen && !SettingsStat.StartOnlyRestoreLastDb)
				{
					RestoreWinChildren();
				}
			}
			mainFrame.ReflectBusinessLayerStatus();
			// Blocks until the main form closes; the method then returns true.
			Application.Run(mainFrame);
			return true;
		}
		/// <summary>
		/// Starts each of the five child windows in this fixed order, each only when its own
		/// settings have AutoRestore set.
		/// </summary>
		void RestoreWinChildren()
		{
			if (SettingsEnvironment.SettingsProjects.AutoRestore)
			{
				mainFrame.StartProjects(SettingsEnvironment.SettingsProjects);
			}
			if (SettingsEnvironment.SettingsProjectsTasks.AutoRestore)
			{
				mainFrame.StartProjectsTasks(SettingsEnvironment.SettingsProjectsTasks);
			}
			if (SettingsEnvironment.SettingsActivityRecord.AutoRestore)
			{
				mainFrame.StartActivityRecord(SettingsEnvironment.SettingsActivityRecord);
			}
			if (SettingsEnvironment.SettingsStatistics.AutoRestore)
			{
				mainFrame.StartStatistics(SettingsEnvironment.SettingsStatistics);
			}
			if (SettingsEnvironment.SettingsJobPad.AutoRestore)
			{
				mainFrame.StartJobPad(SettingsEnvironment.SettingsJobPad);
			}
		}
		private void mainFrame_Disposed(object sender, EventArgs e)
		{
			mainFrame = null;
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread; the exit code is
		/// whatever RunApplication returns.
		/// </summary>
		[STAThread]
		public static int Main(string[] cmdLine)
		{
			return Cedar.ApplicationFwk.RunApplication(typeof(MapleXpApp), cmdLine);
		}


		///////////

		private void mnFileNewDb_Click(object sender, EventArgs e)
		{
			ApplicationCore.ExecuteOperation(new FwkOpNewBusinessLayer());
		}

		/// <summary>
		/// Asks for a target file and returns Canceled if the dialog is dismissed. Otherwise it
		/// closes the current database, then creates and opens the new file.
		/// </summary>
		private sealed class FwkOpNewBusinessLayer : FwkOperation
		{
			protected override bool			ShowWaitCursor	{get {return true;}}

			public override INotification	Execute()
			{
				string mdbFileName;
				if (!OpenSaveDialogBox.QuerySave((SaveFileDescription)ApplicationCore.Singletons.GetSingleton(typeof(SaveMdbFile)), out mdbFileName))
				{
					return Cedar.Notification.Canceled;
				}
				MapleXpApp app = MapleXpApp.GetApp();
				// The running-task policy is applied on close unless
				// DbCloseApplyTaskActionOnlyWhenQuit limits it to quitting.
				app.CloseBusinessLayerCore(!app.SettingsStat.DbCloseApplyTaskActionOnlyWhenQuit);
				return app.NewBusinessLayerCore(mdbFileName);
			}
		}

		private void mnFileOpenDb_Click(object sender, EventArgs e)
		{
			ApplicationCore.ExecuteOperation(new FwkOpOpenBusinessLayer());
		}
		internal void OpenDbFromRecent(string path)
		{
			// Picking the database that is already open does nothing; PathEx.Compare decides
			// whether the two paths are equal.
			if (this.Business.IsOpen && PathEx.Compare(this.Business.Name, path)) return;

			ApplicationCore.ExecuteOperation(new FwkOpOpenBusinessLayer(path));
		}
		/// <summary>
		/// Without a path, or with a void one, Execute asks the user and stores the choice in
		/// mdbPath; given a path, it opens it directly. A successful open is followed by the
		/// running-task check.
		/// </summary>
		public sealed class FwkOpOpenBusinessLayer : Cedar.FwkOperation
		{
			private string mdbPath;

			protected override bool ShowWaitCursor { get { return true; } }

			public FwkOpOpenBusinessLayer()
			{
				this.mdbPath = null;
			}
			public FwkOpOpenBusinessLayer(string mdbPath)
			{
				this.mdbPath = mdbPath;
			}
			public override INotification Execute()
			{
				if (StringEx.IsVoid(this.mdbPath))
				{
					if (!OpenSaveDialogBox.QueryOpen((OpenFileDescription)ApplicationCore.Singletons.GetSingleton(typeof(OpenMdbFile)), out this.mdbPath))
					{
						return Notification.Canceled;
					}
				}
				MapleXpApp app = MapleXpApp.GetApp();
				app.CloseBusinessLayerCore(!app.SettingsStat.DbCloseApplyTaskActionOnlyWhenQuit);
				INotification ret = app.OpenBusinessLayerCore(this.mdbPath);
				if (ret.NotSuccessful) return ret;
				return app.CheckIfTaskRunning();
			}
		}
		/// <summary>
		/// Reopens DatabaseLastUsed at startup with no dialog and no prior close. Its
		/// ExceptionDescription formats DbStartupUnavailable with that path.
		/// </summary>
		public sealed class FwkOpStartupBusinessLayer : Cedar.FwkOperation
		{
			public override INotification Execute()
			{
				MapleXpApp app = MapleXpApp.GetApp();
				INotification ret = app.OpenBusinessLayerCore(app.SettingsEnvironment.DatabaseLastUsed);
				if (ret.NotSuccessful) return ret;
				return app.CheckIfTaskRunning();
			}
			public override string ExceptionDescription
			{
				get
				{
					MapleXpApp app = MapleXpApp.GetApp();
					return app.GetFormattedString(AppString.DbStartupUnavailable, app.SettingsEnvironment.DatabaseLastUsed);
				}
			}
			protected override bool ShowWaitCursor {get {return true;}}
		}

		private void mnFileCloseDb_Click(object sender, EventArgs e)
		{
			CloseBusinessLayerCore(!SettingsStat.DbCloseApplyTaskActionOnlyWhenQuit);
			// Clears DatabaseLastUsed, the value that startup restore reads to decide what to
			// reopen.
			SettingsEnvironment.DatabaseLastUsed = string.Empty;
		}

		private void mainFrame_Closing(object sender, CancelEventArgs e)
		{
			// PrepareToSave runs before CloseBusinessLayerCore closes the child windows, so it
			// still sees them open; this handler never cancels the close.
			_settingsEnvironment.PrepareToSave(this);
			CloseBusinessLayerCore(true);
			e.Cancel = false;
		}

		/// <summary>
		/// Closes the child windows before the business layer, and skips either step when its
		/// object is already gone.
		/// </summary>
		private void CloseBusinessLayerCore(bool applyRunningTaskPolicy)
		{
			if (mainFrame != null)
			{
				mainFrame.CloseAllWindows();
			}
			if (businessLayer != null)
			{
				businessLayer.Close(applyRunningTaskPolicy);
			}
		}
		private INotification NewBusinessLayerCore(string mdbFileName)
		{
			CreateMdbFile(mdbFileName);
			return OpenBusinessLayerCore(mdbFileName);
		}

		/// <summary>
		/// HasChanges is reset first, so it reflects only this call. A successful open records the
		/// path as DatabaseLastUsed and adds it to the recent list, while a failed open removes it;
		/// the menu is rebuilt only when the list reports a change.
		/// </summary>
		private INotification OpenBusinessLayerCore(string mdbFileName)
		{
			INotification ret = Business.OpenMsAccess(mdbFileName);
			SettingsEnvironment.RecentDbList.HasChanges = false;
			if (ret.Successful)
			{
				SettingsEnvironment.DatabaseLastUsed = mdbFileName;
				SettingsEnvironment.RecentDbList.AddPath(mdbFileName);
			}
			else
			{
				SettingsEnvironment.RecentDbList.RemovePath(mdbFileName);
			}
			if (SettingsEnvironment.RecentDbList.HasChanges)
			{
				mainFrame.RebuildRecentMenu();
			}
			return ret;
		}
		/// <summary>
		/// Writes the database template from DbResource to path; NewBusinessLayerCore then opens
		/// that copy.
		/// </summary>
		private void CreateMdbFile(string path)
		{
			CopyFacility copyFacility = new CopyFacility();
			copyFacility.CreateFileFromStream(DbResource.GetDbResource(), true, path);
		}

		// IWindowManager
		public Form GetModalDialogBoxOwner()
		{
			// Dialogs are parented to the topmost dialog on DialogBoxStack, or to the main form
			// when none is open, which is null once the form is disposed.
			Form ownerTop = DialogBoxStack.GetTopDialog();
			if (ownerTop == null) return this.mainFrame;
			return ownerTop;
		}
		public bool IsDialogLocked()
		{
			// Reports a lock while any dialog is on DialogBoxStack or while the active form is
			// shown modally.
			if (DialogBoxStack.Level > 0) return true;
			// Active form is modal 
			Form form = Form.ActiveForm;
			if (form != null && form.Modal) return true;
			return false;
		}

		#region Maple onWeb

		internal static void GotoWebsite()
		{
			OpenWebPage("http://www.product.example/");
		}

		internal static void GotoWebForum()
		{
			OpenWebPage("http://forum.product.example/");
		}

		internal static void GotoWebDonations()
		{
			OpenWebPage("http://www.product.example/donations/");
		}

		/// <summary>
		/// Mono's shell execution on Linux gives up on a web address once it has found xdg-open,
		/// so there the address is handed to xdg-open itself.
		/// </summary>
		private static void OpenWebPage(string url)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", url);
			else
				System.Diagnostics.Process.Start(url);
		}

		#endregion

		#region UI helper

		public static void Help(HelpEntry helpEntry)
		{
			MapleXpApp.GetApp().HelpSystem.ShowTopic(helpEntry);
		}

		#endregion
		/// <summary>
		/// Needs an open database and returns Success on every path, so the warning only informs
		/// the user. With DbOpenWarnIfRunning on and DbOpenWarnMinutes set to 30, a task started 45
		/// minutes ago triggers the warning, while one started exactly 30 minutes ago does not.
		/// </summary>
		private INotification CheckIfTaskRunning()
		{
			Dbg.ConditionNegative(Business.IsOpen, "Open Business Layer expected");

			if (!_settingsStat.DbOpenWarnIfRunning)
			{
				return Notification.Success;
			}
			using (IJobPad jobPad = Business.GetInstanceOfJobPad())
			{
				// Query loads the job pad's state before IsRunning and ActiveTask are read; the
				// using block disposes the job pad on every return.
				jobPad.Query();
				if (!jobPad.IsRunning)
					return Notification.Success;

				TimeSpan span = DateTime.Now - jobPad.ActiveTask.StartedOn.Native;
				if (span.TotalMinutes <= this._settingsStat.DbOpenWarnMinutes)
				{
					return Notification.Success;
				}
				ActivityDurationFormatter fmt = new ActivityDurationFormatter(this.SettingsStat);
				
				// The labels and values are passed in matching order: database, project, task,
				// duration.
				ShowTaskRunningNotification("MapleXp", GetFormattedString(AppString.DbOpenWarnRunningTask),
					BusinessLoopbackObject.GetLabel(BusinessLoopbackObject.BusinessLoopbackCode.PairDatabase),
					BusinessLoopbackObject.GetLabel(BusinessLoopbackObject.BusinessLoopbackCode.PairProject),
					BusinessLoopbackObject.GetLabel(BusinessLoopbackObject.BusinessLoopbackCode.PairTask),
					BusinessLoopbackObject.GetLabel(BusinessLoopbackObject.BusinessLoopbackCode.PairDuration),

					// Values
					Path.GetFileName(Business.Name), jobPad.ActiveTask.ProjectName.Native,
					jobPad.ActiveTask.TaskName.Native, fmt.FormatWithSecs(span));
			}
			return Notification.Success;
		}
		/// <summary>
		/// Shows a tray balloon when the notifier supports long text, and otherwise a modal dialog
		/// with four label/value rows. The balloon puts project and task on one line under the
		/// third label, as in "&lt;task label&gt; P • T", and leaves out the second label.
		/// </summary>
		private void ShowTaskRunningNotification(
			string title, string body,
			string group1, string group2, string group3, string group4,
			string value1, string value2, string value3, string value4)
		{
			if (MapleNotify.SupportsLongTooltipsAndBalloons)
			{
				StringBuilder longBody = new StringBuilder(body, 256);
				longBody.AppendFormat("\n\n{0} {1}", group1, value1);
				longBody.AppendFormat("\n{0} {1} • {2}", group3, value2, value3);
				longBody.AppendFormat("\n{0} {1}", group4, value4);
				sysTrayNtf.ShowBalloonWarning(title, longBody.ToString());
			}
			else
			{
				InformationDialog dialog = new InformationDialog();
				dialog.Text = title;
				dialog.lblBodyText.Text = body;
				dialog.IdiIcon = IdiIcon.Asterisk;
				dialog.AddOkButton();
				dialog.AddDetailsPair(group1, value1);
				dialog.AddDetailsPair(group2, value2);
				dialog.AddDetailsPair(group3, value3);
				dialog.AddDetailsPair(group4, value4);
				dialog.ShowDialog();
				// The dialog is disposed explicitly because a form shown with ShowDialog is not
				// disposed when it closes.
				dialog.Dispose();
			}
		}
	}
}
