/*
 * Runs the real program on the test's thread and plays a user through the settings dialog with a
 * queue of steps driven by a timer. RunApp gives each run its own settings folder through
 * XDG_DATA_HOME and appends a last step that closes the main window so that Main returns. It then
 * rethrows the first failed step. One test edits, saves and cancels through the menu and checks
 * the saved files. The other loads every setting into a form, saves it into fresh objects and
 * compares them property by property.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using Cedar.Forms;
	using Maple;
	using Xunit;

	/// <summary>
	/// The settings dialog in the running program: MapleXpApp.Main runs on the test's thread with
	/// its settings in a folder of its own, and a timer plays the user, one step a tick (a step
	/// that opens a modal window returns only when a later step has closed it).
	/// </summary>
	public class SettingsFormTests
	{
		/// <summary>
		/// Step exceptions are caught on the UI thread and kept here, so that a failing step ends
		/// the run in order and does not escape into the message loop.
		/// </summary>
		readonly List<Exception> faults = new List<Exception>();

		void RunApp(params Action[] steps)
		{
			string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			// A unique folder for each run keeps saved settings apart from other runs and from the
			// user's own; the old value is put back after Main returns.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "maplexp-settings-" + Guid.NewGuid().ToString("N")));
			Queue<Action> queue = new Queue<Action>(steps);
			queue.Enqueue(delegate { MapleXpApp.GetApp().MainForm.Close(); });
			Timer timer = new Timer();
			// 300 ms between steps gives the windows a step opens time to appear before the next
			// step looks for them.
			timer.Interval = 300;
			timer.Tick += delegate
			{
				if (queue.Count == 0) { timer.Stop(); return; }
				// Main pumps messages before the program and its main window are up.
				MapleXpApp app = MapleXpApp.GetApp();
				// Steps wait until the main window is shown; earlier ticks simply return and try
				// again.
				if (app == null || app.MainForm == null || !app.MainForm.Visible) return;
				Action step = queue.Dequeue();
				// Posted, so that the tick ends at once and the timer goes on inside a modal loop.
				app.MainForm.BeginInvoke((MethodInvoker)delegate
				{
					try { step(); }
					catch (Exception e)
					{
						faults.Add(e);
						// After a failure the remaining steps are dropped, the open dialog is
						// closed so that its modal loop ends, and only the closing step is queued
						// again.
						queue.Clear();
						if (DialogBoxStack.GetTopDialog() != null) DialogBoxStack.GetTopDialog().Close();
						queue.Enqueue(delegate { MapleXpApp.GetApp().MainForm.Close(); });
					}
				});
			};
			timer.Start();
			MapleXpApp.Main(new string[0]);
			timer.Dispose();
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
			// The first fault is kept as the inner exception so its stack trace survives.
			if (faults.Count > 0) throw new Exception("Step failed", faults[0]);
		}

		static T Get<T>(object form, string field)
		{
			// Reads only non-public instance fields; an unknown name gives a null FieldInfo and so
			// a NullReferenceException.
			return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		static SettingsForm Dialog()
		{
			return (SettingsForm)DialogBoxStack.GetTopDialog();
		}

		static void OpenFromMenu()
		{
			// Searches the second menu level by its English text, so this works only with the
			// English interface.
			foreach (MenuItem top in MapleXpApp.GetApp().MainForm.Menu.MenuItems)
				foreach (MenuItem item in top.MenuItems)
					if (item.Text == "&Settings...") { item.PerformClick(); return; }
			throw new InvalidOperationException("No Edit > Settings");
		}

		static string Files()
		{
			// Both settings files are joined into one string, so a single comparison covers
			// everything saved.
			return File.ReadAllText(SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnStatic))
				+ File.ReadAllText(SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnDatabase));
		}

		[Fact]
		public void EditSettingsRefusesInvalidInputSavesOnOkAndNotOnCancel()
		{
			string saved = null;
			bool helpShown = false;
			RunApp(
				OpenFromMenu,
				delegate
				{
					SettingsForm d = Dialog();
					ErrorProvider err = Get<ErrorProvider>(d, "settingsError");
					// 10 and 30 are refused: the OK click must leave the dialog open on the
					// General tab with an error on both fields.
					Get<TextBox>(d, "tbMaxRecentDatabases").Text = "10";
					Get<CheckBox>(d, "chkUseDaysForHours").Checked = true;
					Get<ComboBox>(d, "cmbHoursForDay").Text = "30";
					Get<Button>(d, "btnOk").PerformClick();
					Assert.True(d.Visible);
					Assert.Same(Get<TabPage>(d, "tabGeneral"), Get<TabControl>(d, "tabControl").SelectedTab);
					Assert.NotEqual("", err.GetError(Get<Label>(d, "lblMaxRecentDatabases")));
					Assert.NotEqual("", err.GetError(Get<ComboBox>(d, "cmbHoursForDay")));

					// One change on every tab.
					Get<TextBox>(d, "tbMaxRecentDatabases").Text = "6";
					Get<ComboBox>(d, "cmbHoursForDay").Text = "7";
					Get<CheckBox>(d, "chkArchVisTasks").Checked = true;
					Get<CheckBox>(d, "chkReviewAfterJobPad").Checked = true;
					Get<RadioButton>(d, "radioFmtActHHMM").Checked = true;
					Get<ComboBox>(d, "cmbAskDelProject").SelectedIndex = 2;
					Get<ComboBox>(d, "cmbTimeQuantum").SelectedIndex = 6;
					Get<RadioButton>(d, "stSupportAlways").Checked = true;
					Get<TabControl>(d, "tabControl").SelectedTab = Get<TabPage>(d, "tabQuantum");
					Get<Button>(d, "btnHelp").PerformClick();		// no help here: a warning box
				},
				delegate
				{
					// This runs as its own step because the warning box is modal: the previous
					// step returns only once this one has closed the box.
					foreach (Form f in Application.OpenForms)
						if (f.GetType().Name == "MessageBoxForm") { helpShown = true; f.Close(); break; }
				},
				delegate { Get<Button>(Dialog(), "btnOk").PerformClick(); },
				delegate
				{
					// Read right after OK, so that the cancelled edit below can be compared
					// against it.
					saved = Files();
					OpenFromMenu();
				},
				delegate
				{
					Assert.Equal("7", Get<ComboBox>(Dialog(), "cmbHoursForDay").Text);
					// Changed and then cancelled: neither the files nor the live setting may keep
					// it.
					Get<CheckBox>(Dialog(), "chkJobPadRegular").Checked = false;
					Get<Button>(Dialog(), "btnCancel").PerformClick();
				},
				delegate
				{
					Assert.Equal(saved, Files());
					Assert.True(MapleXpApp.GetApp().SettingsStat.WindowJobPadRegular);
				});
			Assert.True(helpShown);
			// Each entry matches one change made before OK; the closing "<" stops a value such as
			// 6 from matching 60.
			foreach (string s in new string[] { "<genmaxrecentdb>6<", "<fmtstatisticsdays>true<", "<fmtstatisticsdaylength>7<",
				"<hiddenprojvistasks>true<", "<reviewactivityjobpad>true<", "<fmtactivitysecs>false<",
				"<systraysupport>TrayAlwaysTaskBarAlways<", "<dbpolicydelproject>AlwaysDelete<", "<dbpolicytimequantum>_1Min<" })
				Assert.Contains(s, saved);
		}
	
		/// <summary>
		/// Compares every public property of type, reading through the interface when an interface
		/// is given, and reports the name of the property that differs.
		/// </summary>
		static void AssertSame(object expected, object actual, Type type)
		{
			foreach (PropertyInfo p in type.GetProperties())
				Assert.True(Equals(p.GetValue(expected, null), p.GetValue(actual, null)), p.Name);
		}

		[Fact]
		public void EveryControlMapsBothWaysAndSavingBatchesTheEvents()
		{
			RunApp(delegate
			{
				SettingsStat a = new SettingsStat(), b = new SettingsStat();
				IxBusinessSettings pa = new VxConfiguration(), pb = new VxConfiguration();
				a.RestoreEnvironment = true; a.StartOnlyRestoreLastDb = true;
				a.AppLanguage = CfgAppLanguage.Polish; a.HelpLanguage = CfgAppLanguage.Polish;
				a.DateTimeFormatter = "pl-PL"; a.MaxRecentDatabases = -3;
				a.WindowJobPadRegular = false; a.HiddenProjVisProjects = true; a.HiddenProjVisTasks = true;
				a.HiddenProjVisStatistics = true; a.ActivitySingleDayMode = true;
				a.ActivityDropDownCalendar = false; a.StatisticsDropDownCalendar = false;
				a.DbOpenWarnIfRunning = true; a.DbOpenWarnMinutes = 45; a.DbCloseApplyTaskActionOnlyWhenQuit = true;
				a.ReviewActivityWhenFromJobPad = true; a.ReviewActivityWhenFromSysTray = true; a.ReviewActivityWhenFromTaskTree = true;
				a.FmtActivitySeconds = false; a.FmtStatisticsSeconds = false; a.FmtStatisticsDays = true; a.FmtStatisticsDayLength = 6;
				a.SysTraySupport = CfgSysTraySupport.TrayAlwaysTaskBarMin;
				a.RemindEveryMinCheck = true; a.RemindEveryMinMins = 15; a.RemindTooLongCheck = true; a.RemindTooLongMins = 90;
				a.RemindTooLateCheck = true; a.RemindTooLateTime = new TimeSpan(18, 30, 0);
				pa.PolicyProjectDelete = PolicyProjectDelete.AskIfActivities; pa.PolicyTaskDelete = PolicyTaskDelete.AlwaysDelete;
				pa.PolicyActivityDelete = PolicyActivityDelete.AlwaysDelete; pa.PolicyCancelJob = PolicyCancelJob.AskBeforeCancel;
				pa.PolicyRunningTask = PolicyRunningTask.Ask; pa.PolicyShortActivity = PolicyShortActivity.AskBeforeDiscarding;
				pa.ShortActivityThreshold = 30; pa.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
				pa.PolicyTimeQuantum = PolicyTimeQuantum._6Min;

				SettingsForm d = new SettingsForm();
				d.LoadSettings(a, pa);
				d.Show();
				// Choosing another language shows the start-up notice; index 1 is chosen again so
				// that the saved language matches a's.
				Assert.False(Get<Label>(d, "lblLangChangeAtStartUp").Visible);
				Assert.True(Get<Label>(d, "lblHelpNotAvailable").Visible);		// no help installed here
				Get<ComboBox>(d, "comboLanguage").SelectedIndex = 0;
				Assert.True(Get<Label>(d, "lblLangChangeAtStartUp").Visible);
				Get<ComboBox>(d, "comboLanguage").SelectedIndex = 1;

				// Handlers run once, after every value is in.
				CfgSysTraySupport seen = CfgSysTraySupport.NoSysTraySupport;
				int quantumEvents = 0;
				// The handler reads SysTraySupport, so finding a's value there shows it ran only
				// after every value was set.
				b.JobPadRegularChanged += delegate { seen = b.SysTraySupport; };
				pb.TimeQuantumOrFormulaChanged += delegate { quantumEvents++; };
				d.SaveSettings(b, pb);
				AssertSame(a, b, typeof(SettingsStat));
				AssertSame(pa, pb, typeof(IxBusinessSettings));
				Assert.Equal(CfgSysTraySupport.TrayAlwaysTaskBarMin, seen);
				// Time quantum and formula both change, yet the event fires only once.
				Assert.Equal(1, quantumEvents);

				Get<TextBox>(d, "tbShortest").Text = "70000";		// the threshold is a ushort
				d.SaveSettings(b, pb);
				// 70000 exceeds 65535, so the saved value is capped at ushort.MaxValue and does
				// not wrap.
				Assert.Equal(ushort.MaxValue, pb.ShortActivityThreshold);
				d.Close();
			});
		}
	}
}
