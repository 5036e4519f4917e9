/*
 * Tests the settings files, the recent database list, Polish plural forms, duration formats,
 * resource texts, the settings dialog's validators, the interface and date cultures, and the
 * business layer's questions shown as message boxes. Some tests build the settings objects
 * directly, and others start the program through AppRun and act inside its callback. Tests that
 * start the program more than once carry state from one run to the next through the settings
 * files. The static and database settings files are deleted at the end of the tests that change
 * them.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Resources;
	using System.Threading;
	using System.Windows.Forms;
	using Cedar.Data.Types;
	using Maple;
	using Xunit;

	/// <summary>
	/// Settings files, recent list, Polish plurals and durations. The settings files go to a
	/// folder of their own: LocalApplicationData is $XDG_DATA_HOME under Mono. The tests that
	/// need MapleXpApp run the program (AppRun).
	/// </summary>
	[Collection("Program")]
	public class FoundationTests
	{
		/// <summary>
		/// Runs before any test in this class. The folder name gets a new Guid in "N" form (32 hex
		/// digits, no hyphens), so each test process starts with an empty settings folder rather
		/// than files left by earlier runs.
		/// </summary>
		static FoundationTests()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "maplexp-tests-" + Guid.NewGuid().ToString("N")));
		}

		/// <summary>
		/// Builds the path of the static settings file on every call, inside the data folder set
		/// above.
		/// </summary>
		static string StatFile()
		{
			return SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnStatic);
		}

		[Fact]
		public void StaticSettingsRoundTripAndDefaults()
		{
			// Starting with no file makes LoadConfiguration report false, and the defaults stand.
			File.Delete(StatFile());				// written by the program's runs
			SettingsStat missing = new SettingsStat();
			Assert.False(missing.LoadConfiguration());
			Assert.Equal(SettingsStat.DefaultMaxRecentDatabases, missing.MaxRecentDatabases);

			// A fresh object that is saved with no property changed must leave no file behind.
			SettingsStat s = new SettingsStat();
			s.SaveConfiguration();
			Assert.False(File.Exists(StatFile()));		// nothing changed, nothing written

			// Sets one property of each stored kind, so the round trip covers every conversion:
			// bool, int, ushort, two enums, string and TimeSpan.
			s.RestoreEnvironment = true;								// bool
			s.DbOpenWarnMinutes = 45;									// int
			s.FmtStatisticsDayLength = 7;								// ushort
			s.AppLanguage = CfgAppLanguage.Polish;				// enum
			s.SysTraySupport = CfgSysTraySupport.TrayAlwaysTaskBarMin;
			s.DateTimeFormatter = "pl-PL";								// string
			s.RemindTooLateTime = new TimeSpan(22, 30, 0);				// TimeSpan
			s.MaxRecentDatabases = 12;									// clamped to 9
			s.SaveConfiguration();

			SettingsStat r = new SettingsStat();
			Assert.True(r.LoadConfiguration());
			Assert.True(r.RestoreEnvironment);
			Assert.Equal(45, r.DbOpenWarnMinutes);
			Assert.Equal((ushort)7, r.FmtStatisticsDayLength);
			Assert.Equal(CfgAppLanguage.Polish, r.AppLanguage);
			Assert.Equal(CfgSysTraySupport.TrayAlwaysTaskBarMin, r.SysTraySupport);
			Assert.Equal("pl-PL", r.DateTimeFormatter);
			Assert.Equal(new TimeSpan(22, 30, 0), r.RemindTooLateTime);
			// The 12 that was set comes back as 9.
			Assert.Equal(9, r.MaxRecentDatabases);

			// One unreadable value keeps its default, the others still load.
			string xml = File.ReadAllText(StatFile());
			// The stored values are written as element text, so ">Polish<" and ">45<" can be
			// swapped for text that cannot be parsed. LoadConfiguration then reports false: the
			// language falls back to English and the minutes to 0, while the date format still
			// loads.
			File.WriteAllText(StatFile(), xml.Replace(">Polish<", ">Klingon<").Replace(">45<", ">many<"));
			r = new SettingsStat();
			Assert.False(r.LoadConfiguration());
			Assert.Equal(CfgAppLanguage.English, r.AppLanguage);
			Assert.Equal(0, r.DbOpenWarnMinutes);
			Assert.Equal("pl-PL", r.DateTimeFormatter);

			// A broken file keeps every default.
			File.WriteAllText(StatFile(), xml.Substring(0, xml.Length / 2));
			r = new SettingsStat();
			Assert.False(r.LoadConfiguration());
			Assert.False(r.RestoreEnvironment);
			Assert.Equal(string.Empty, r.DateTimeFormatter);
		}

		[Fact]
		public void RecentDbListKeepsNineMostRecentFirst()
		{
			RecentDbList list = new RecentDbList();
			// Adds 1.mdb to 10.mdb. Only nine are kept, newest first, so 1.mdb drops out, 10.mdb
			// is at index 0 and 2.mdb at index 8.
			for (int i = 1; i <= 10; i++) list.AddPath(@"C:\db\" + i + ".mdb");
			Assert.Equal(9, list.Count);
			Assert.Equal(@"C:\db\10.mdb", list[0]);
			Assert.Equal(@"C:\db\2.mdb", list[8]);

			list.HasChanges = false;
			// The path differs from the stored one only in case. It is taken as the same file and
			// moved to the front in its new spelling, so the count stays 9.
			list.AddPath(@"c:\DB\5.MDB");					// the same file moves up, nothing drops out
			Assert.True(list.HasChanges);
			Assert.Equal(9, list.Count);
			Assert.Equal(@"c:\DB\5.MDB", list[0]);

			list.HasChanges = false;
			// Removing a path that is not in the list leaves HasChanges false.
			list.RemovePath(@"C:\db\none.mdb");
			Assert.False(list.HasChanges);
			list.RemovePath(@"C:\db\10.mdb");
			Assert.True(list.HasChanges);
			Assert.Equal(8, list.Count);

			RecentDbList loaded = new RecentDbList();
			// Loads 1, 1, 3, 4 … 10. The repeated 1 is skipped, so the list holds nine entries in
			// the order given, with 3.mdb at index 1.
			for (int i = 1; i <= 10; i++) loaded.AddInitialize(@"C:\db\" + (i == 2 ? 1 : i) + ".mdb");
			Assert.Equal(9, loaded.Count);
			Assert.Equal(@"C:\db\3.mdb", loaded[1]);		// saved order, duplicate left out
		}

		[Fact]
		public void PolishPluralForms()
		{
			PolishFormatsPreprocessor pp = new PolishFormatsPreprocessor();
			// Each case's number picks the form: 1 takes the first form, numbers ending in 2 to 4
			// take the second (22), and the rest, including 12 and 112, take the third.
			foreach (string c in new string[] { "1 zadanie", "3 zadania", "5 zadań", "12 zadań", "22 zadania", "112 zadań" })
			{
				int n = int.Parse(c.Split(' ')[0]);
				// PreprocessFormatter replaces only the {#0/…} part and leaves {0} in place, which
				// string.Format then fills.
				Assert.Equal("Usunięto " + c + " (" + n + ")",
					string.Format(pp.PreprocessFormatter("Usunięto {0} {#0/zadanie/zadania/zadań} ({0})", n), n));
			}
			// Each {#k} picks its form by argument k: 2 gives "dni" and 1 gives "godzina". With no
			// {n} left, the result is already the final text.
			Assert.Equal("2 dni, 1 godzina", pp.PreprocessFormatter("2 {#0/dzień/dni/dni}, 1 {#1/godzina/godziny/godzin}", 2, 1));
		}

		[Fact]
		public void DurationFormats()
		{
			SettingsStat s = new SettingsStat();
			ActivityDurationFormatter fmt = new ActivityDurationFormatter(s);
			// 1 day 2 h 5 min 7 s, which is 26 hours in all. FormatWithSecs shows the total hours
			// and does not split off days.
			TimeSpan span = new TimeSpan(1, 2, 5, 7);
			Assert.Equal("26:05:07", fmt.FormatWithSecs(span));

			// Turning off the activity seconds drops them only from FormatForActivity; statistics
			// still show them.
			s.FmtActivitySeconds = false;
			Assert.Equal("26:05", fmt.FormatForActivity(span));
			Assert.Equal("26:05:07", fmt.FormatForStatistics(span));

			s.FmtStatisticsSeconds = false;
			s.FmtStatisticsDays = true;
			s.FmtStatisticsDayLength = 8;
			// With 8-hour days, 26:05 becomes 3 days (24 h) plus 2:05.
			Assert.Equal("3d 2:05", fmt.FormatForStatistics(span));
			// Shorter than one day, so no day part is shown. The 59 seconds are cut off, not
			// rounded up to 8:00.
			Assert.Equal("7:59", fmt.FormatForStatistics(new TimeSpan(7, 59, 59)));
		}

		/// <summary>
		/// Every text the program looks up by an enum name exists and formats.
		/// </summary>
		[Fact]
		public void TextsForEveryCode()
		{
			// The program uses each enum name as a resource key, so every name must have a text.
			Check("MapleXp.MapleXpApp", Enum.GetNames(typeof(AppString)));
			Check("MapleXp.BusinessLoopbackObject", Enum.GetNames(typeof(BusinessMessageCode)));
			Check("MapleXp.HelpSystem", new string[] { "HelpNotInstalled_English", "HelpNotInstalled_Polish", "FileNotFound", "HelpError" });
			Check("MapleXp.SaveMdbFile", new string[] { "$this.Filter", "$this.Title" });
		}

		/// <summary>
		/// Loads the named resource from the assembly of AppString. string.Format with four
		/// arguments throws if a text has malformed braces or a placeholder above {3}, so any such
		/// text fails the test.
		/// </summary>
		static void Check(string storage, string[] keys)
		{
			ResourceManager rm = new ResourceManager(storage, typeof(AppString).Assembly);
			foreach (string key in keys)
			{
				string text = rm.GetString(key);
				Assert.False(string.IsNullOrEmpty(text), storage + ": " + key);
				string.Format(text, "a", "b", "c", "d");
			}
		}

		/// <summary>
		/// Level 0 turns restore off. Level 1 turns it on with only the last database. Level 2
		/// turns it on in full.
		/// </summary>
		static void SetLevel(SettingsStat s, int level)
		{
			s.RestoreEnvironment = level > 0;
			s.StartOnlyRestoreLastDb = level == 1;
		}

		/// <summary>
		/// Restore environment off keeps the recent list only, on with "only the database" also the
		/// last database, on also the windows; checked for the save level (read in full) and for
		/// the read level (saved in full).
		/// </summary>
		[Fact]
		public void EnvironmentFileLevels()
		{
			// For each level, pass 0 saves at that level and reads at level 2, and pass 1 saves at
			// level 2 and reads at that level. The lower of the two levels decides what comes
			// back.
			AppRun.Run(new string[0], app =>
			{
				for (int level = 0; level < 3; level++)
					for (int pass = 0; pass < 2; pass++)
					{
						SetLevel(app.SettingsStat, pass == 0 ? level : 2);
						SettingsEnvironment saved = new SettingsEnvironment();
						saved.RecentDbList.AddPath("/db/a.mdb");
						saved.DatabaseLastUsed = "/db/a.mdb";
						saved.SettingsProjects.ValidCore = true;
						saved.PrepareToSave(app);
						saved.SaveConfiguration(true);

						SetLevel(app.SettingsStat, pass == 0 ? 2 : level);
						SettingsEnvironment read = new SettingsEnvironment();
						read.PrepareToLoadEx(app);
						read.LoadConfiguration();
						// The recent list comes back at every level.
						Assert.Equal(1, read.RecentDbList.Count);
						Assert.Equal(level >= 1 ? "/db/a.mdb" : "", read.DatabaseLastUsed);
						Assert.Equal(level == 2, read.SettingsProjects.ValidCore);
						// IsOpen is true only when the main window's state was read back at level
						// 2.
						Assert.Equal(level == 2, read.SettingsMain.IsOpen);		// the main window's state at save
					}
				// Leaves restore environment off after the loop.
				SetLevel(app.SettingsStat, 0);
			});
		}

		/// <summary>
		/// A child window opens where its settings say, not scaled again by the form's autoscaling,
		/// and its place and size on closing go back into the settings.
		/// </summary>
		[Fact]
		public void ChildWindowGeometryRestoredAndRemembered()
		{
			string db = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				// The Projects window needs an open database.
				app.OpenDbFromRecent(db);
				WinPrivSettingProject sett = app.SettingsEnvironment.SettingsProjects;
				// ValidCore set makes StartProjects take the location and client size from these
				// settings.
				sett.ValidCore = true;
				sett.location = new Point(40, 30);
				sett.clientSize = new Size(500, 200);
				Assert.True(((MapleMDI)app.MainForm).StartProjects(sett));
				Form f = app.MainForm.MdiChildren[0];
				// The position and size match exactly, so the form's autoscaling did not change
				// them.
				Assert.Equal(new Point(40, 30), f.Location);
				Assert.Equal(new Size(500, 200), f.ClientSize);

				f.Location = new Point(60, 50);
				f.ClientSize = new Size(450, 180);
				// Closing the window writes its place and size back into the same settings object
				// and sets ValidData.
				f.Close();
				Assert.Equal(new Point(60, 50), sett.location);
				Assert.Equal(new Size(450, 180), sett.clientSize);
				Assert.True(sett.ValidData);
			});
		}

		/// <summary>
		/// A child window minimised at exit comes back minimised, and restored it takes its last
		/// normal place and size.
		/// </summary>
		[Fact]
		public void ChildWindowMinimisedAtExitComesBackMinimised()
		{
			string db = AppRun.NewDb();
			// Declared outside the callbacks so the second run's two actions share the child
			// window they found.
			Form f = null;
			AppRun.Run(new string[0], app =>
			{
				// With restore environment on, the first run saves the open window, including its
				// minimised state, for the next run.
				app.SettingsStat.RestoreEnvironment = true;
				app.OpenDbFromRecent(db);
				Assert.True(((MapleMDI)app.MainForm).StartProjects(app.SettingsEnvironment.SettingsProjects));
				f = app.MainForm.MdiChildren[0];
				f.Location = new Point(70, 40);
				f.ClientSize = new Size(430, 170);
				f.WindowState = FormWindowState.Minimized;
			});
			AppRun.Run(new string[0], app =>
			{
				app.SettingsStat.RestoreEnvironment = false;
				f = app.MainForm.MdiChildren[0];
				Assert.Equal(FormWindowState.Minimized, f.WindowState);
			}, app =>
			{
				// Restored from minimised, the window must take the place and size it had before
				// it was minimised.
				f.WindowState = FormWindowState.Normal;
				Assert.Equal(new Point(70, 40), f.Location);
				Assert.Equal(new Size(430, 170), f.ClientSize);
			});
		}

		/// <summary>
		/// The eight policies and the short-activity threshold go through the business settings to
		/// the file and back; an unreadable one keeps the business's value, the others still load.
		/// </summary>
		[Fact]
		public void DatabasePoliciesRoundTrip()
		{
			// The first instance writes the file. Each instance in the passes below starts from
			// the business's own values and takes whatever the file supplies.
			using (IxBusiness bs = VxBusinessFactory.CreateInstance(new TestLoopback()))
			{
				IxBusinessSettings v = bs.VxSettings;
				v.PolicyProjectDelete = PolicyProjectDelete.AskIfActivities;
				v.PolicyTaskDelete = PolicyTaskDelete.AlwaysDelete;
				v.PolicyActivityDelete = PolicyActivityDelete.AlwaysDelete;
				v.PolicyCancelJob = PolicyCancelJob.AskBeforeCancel;
				v.PolicyRunningTask = PolicyRunningTask.Ask;
				v.PolicyShortActivity = PolicyShortActivity.AskBeforeDiscarding;
				v.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
				v.PolicyTimeQuantum = PolicyTimeQuantum._15Min;
				v.ShortActivityThreshold = 40000;
				SettingsDb s = new SettingsDb(v);
				s.SettingsChanged();
				s.SaveConfiguration();
			}
			string file = SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnDatabase);
			// Pass 0 reads the intact file, so LoadConfiguration reports true. At the end of pass
			// 0 the RoundUp text is replaced, so pass 1 reports false. In pass 1 the quantum
			// formula keeps the fresh business's AlwaysInstantaneousUpdate, while every other
			// value still loads.
			for (int pass = 0; pass < 2; pass++)
				using (IxBusiness bs = VxBusinessFactory.CreateInstance(new TestLoopback()))
				{
					IxBusinessSettings v = bs.VxSettings;
					Assert.Equal(pass == 0, new SettingsDb(v).LoadConfiguration());
					Assert.Equal(PolicyProjectDelete.AskIfActivities, v.PolicyProjectDelete);
					Assert.Equal(PolicyTaskDelete.AlwaysDelete, v.PolicyTaskDelete);
					Assert.Equal(PolicyActivityDelete.AlwaysDelete, v.PolicyActivityDelete);
					Assert.Equal(PolicyCancelJob.AskBeforeCancel, v.PolicyCancelJob);
					Assert.Equal(PolicyRunningTask.Ask, v.PolicyRunningTask);
					Assert.Equal(PolicyShortActivity.AskBeforeDiscarding, v.PolicyShortActivity);
					Assert.Equal(pass == 0 ? PolicyQuantumFormula.RoundUp : PolicyQuantumFormula.AlwaysInstantaneousUpdate, v.PolicyQuantumFormula);
					Assert.Equal(PolicyTimeQuantum._15Min, v.PolicyTimeQuantum);
					// 40000 fits in a ushort, whose largest value is 65535.
					Assert.Equal((ushort)40000, v.ShortActivityThreshold);
					// Runs in both passes. In the second pass nothing is left to replace.
					File.WriteAllText(file, File.ReadAllText(file).Replace(">RoundUp<", ">Sideways<"));
				}
			File.Delete(file);		// the program's next start keeps the default policies
		}

		/// <summary>
		/// The limits of the settings dialog's numbers and of names and descriptions; a disabled
		/// box passes and is set to a valid value.
		/// </summary>
		[Fact]
		public void ValidatorLimits()
		{
			AppRun.Run(new string[0], app =>
			{
				ErrorProvider err = new ErrorProvider();
				Label label = new Label();
				TextBox box = new TextBox();
				ComboBox combo = new ComboBox();
				// Writes the same text into both the box and the combo, then runs the rule, so one
				// helper serves rules that read either control.
				Func<Func<bool>, string, bool> check = delegate(Func<bool> rule, string text) { box.Text = combo.Text = text; return rule(); };

				Func<bool> recent = () => UiValidator.SettingMaxRecentDatabases(err, box, label);
				// The recent list count accepts 1 to 9. On a refusal the error is set on the
				// label, with the limits 1 and 9 formatted into the text.
				Assert.False(check(recent, "0"));
				Assert.Equal(app.GetFormattedString(AppString.ValMaxRecentDatabases, 1, 9), err.GetError(label));
				Assert.True(check(recent, "1"));
				Assert.Equal("", err.GetError(label));
				// "09" passes and the box is rewritten as "9".
				Assert.True(check(recent, "09"));
				Assert.Equal("9", box.Text);
				Assert.False(check(recent, "10"));

				Func<bool> day = () => UiValidator.SettingDayLength(err, combo);
				// The day length accepts 2 to 24 hours.
				Assert.False(check(day, "1"));
				Assert.True(check(day, "2"));
				Assert.True(check(day, "24"));
				Assert.False(check(day, "25"));

				Func<bool> every = () => UiValidator.SettingReminderEveryMins(err, box, label);
				Func<bool> tooLong = () => UiValidator.SettingReminderTooLong(err, box, label);
				// Both reminder settings take at least 5 minutes.
				Assert.False(check(every, "4"));
				Assert.True(check(every, "5"));
				Assert.False(check(tooLong, "4"));
				Assert.True(check(tooLong, "5"));

				// With the controls disabled, any text passes and is replaced by a valid value: 4
				// for the recent list, 8 for the day length and 5 for the reminder.
				box.Enabled = combo.Enabled = false;
				Assert.True(check(recent, "x"));
				Assert.Equal("4", box.Text);
				Assert.True(check(day, "25"));
				Assert.Equal("8", combo.Text);
				Assert.True(check(every, "0"));
				Assert.Equal("5", box.Text);
				box.Enabled = true;

				IConstraints c = app.Business.Constraints;
				Func<TextBox, bool>[] rules = {
					t => UiValidator.ProjectName(err, t), t => UiValidator.TaskName(err, t),
					t => UiValidator.ProjectDescription(err, t), t => UiValidator.TaskDescription(err, t),
					t => UiValidator.ActivityDescription(err, t), t => UiValidator.JobDescription(err, t) };
				int[] max = { c.ProjectNameMaxLength, c.TaskNameMaxLength, c.ProjectDescriptionMaxLength,
					c.TaskDescriptionMaxLength, c.ActivityDescriptionMaxLength, c.JobDescriptionMaxLength };
				// Each rule is tried against its own maximum length from the business constraints.
				for (int i = 0; i < rules.Length; i++)
				{
					// The text is the maximum length plus two spaces. It passes only because the
					// rule trims it first.
					box.Text = " " + new string('a', max[i]) + " ";
					Assert.True(rules[i](box));
					Assert.Equal(max[i], box.Text.Length);		// trimmed
					box.Text += "a";
					// One character over the maximum fails, and the error text names the maximum.
					Assert.False(rules[i](box));
					Assert.Contains(max[i].ToString(), err.GetError(box));
					box.Text = "  ";
					Assert.Equal(i >= 2, rules[i](box));		// a name is required, a description not
				}
			});
		}

		/// <summary>
		/// The language setting picks the interface culture at the start; the date format setting
		/// picks the culture of dates, "" the system's, and a change takes effect at once.
		/// </summary>
		[Fact]
		public void LanguageAndDateFormat()
		{
			// The program's start sets the thread's interface culture from the language setting,
			// so the original is put back in finally.
			CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
			try
			{
				AppRun.Run(new string[0], app =>
				{
					Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
					app.SettingsStat.AppLanguage = CfgAppLanguage.Polish;
					// These settings take effect at the next start: the second run below finds
					// them in force.
					app.SettingsStat.DateTimeFormatter = "pl-PL";
				});
				AppRun.Run(new string[0], app =>
				{
					Assert.Equal("pl-PL", Thread.CurrentThread.CurrentUICulture.Name);
					Assert.Equal("pl", LanguageHelper.GetCurrentLanguageCode());
					// The Polish culture's short date pattern, used both by the format provider
					// and by the picker's custom format.
					Assert.Equal("dd.MM.yyyy", LanguageHelper.DateTimeFormatProvider().ShortDatePattern);
					DateTimePicker picker = new DateTimePicker();
					LanguageHelper.SetupDateTimePickers(picker);
					Assert.Equal("dd.MM.yyyy", picker.CustomFormat);

					// An empty date format means the system's culture. DateFormatProvider gives
					// null, DateTimeFormatProvider gives the current culture's info, and pickers
					// switch to the Short format.
					app.SettingsStat.DateTimeFormatter = "";
					Assert.Null(LanguageHelper.DateFormatProvider());
					Assert.Same(DateTimeFormatInfo.CurrentInfo, LanguageHelper.DateTimeFormatProvider());
					LanguageHelper.SetupDateTimePickers(picker);
					Assert.Equal(DateTimePickerFormat.Short, picker.Format);
					app.SettingsStat.AppLanguage = CfgAppLanguage.English;
				});
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = ui;
				File.Delete(StatFile());
			}
		}

		/// <summary>
		/// The business layer's questions as message boxes: the running task at closing (Yes
		/// stops and records it, No cancels it, Cancel leaves it running) and the deletion of a
		/// project with recorded work.
		/// </summary>
		[Fact]
		public void BusinessQuestionsAsMessageBoxes()
		{
			string db = AppRun.NewDb();
			// Collects the texts of every message box shown, across all three answers and the
			// deletion.
			List<string> texts = new List<string>();
			AppRun.Run(new string[0], app =>
			{
				app.OpenDbFromRecent(db);
				IxBusiness bs = app.Business;
				bs.VxSettings.PolicyRunningTask = PolicyRunningTask.Ask;
				bs.VxSettings.PolicyProjectDelete = PolicyProjectDelete.AskIfActivities;
				INewProject p = bs.GetInstanceOfNewProject();
				p.Name = "Garden";
				Assert.True(p.Create().Successful);
				IBrowseProject project = null;
				TpInt32 rootId;
				using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
				using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
				{
					list.QueryProjects(true);
					foreach (IBrowseProject bp in list) project = bp;
					tree.QueryTasks(project.ProjectId);
					rootId = tree.GetRootTask().TaskId;
				}
				// For each answer, the test starts a job on the project's root task and closes the
				// database, which asks about the running job. It then reopens the database and
				// checks the job and the activity log.
				foreach (DialogResult answer in new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel })
				{
					TpInt32 added;
					Assert.True(bs.JobStart(rootId, new TpString(null), new TpString("digging"), out added).Successful);
					AppRun.WhenShown(f => f.GetType().Name == "MessageBoxForm", delegate(Form f) { texts.Add(Text(f)); f.DialogResult = answer; });
					((MapleMDI)app.MainForm).mnFileCloseDb.PerformClick();
					app.OpenDbFromRecent(db);
					using (IJobPad pad = bs.GetInstanceOfJobPad())
					using (IListOfActivities list = bs.GetInstanceOfActivityList())
					{
						pad.Query();
						list.QueryActivities();
						Assert.Equal(answer == DialogResult.Cancel, pad.IsRunning);
						// Only Yes logs an activity, and later answers add none, so the count is 1
						// after each of the three answers.
						Assert.Equal(1, list.RecordCount);		// from Yes only
					}
				}
				// The job that Cancel left running is cancelled here, so the deletion below meets
				// only the recorded work.
				bs.JobCancel();
				Assert.Contains("The task \"Garden\" of the project \"Garden\" is still running", texts[0]);

				AppRun.WhenShown(f => f.GetType().Name == "MessageBoxForm", delegate(Form f) { texts.Add(Text(f)); f.DialogResult = DialogResult.No; });
				// AskIfActivities asks because Yes recorded an activity. The No answer makes
				// Delete report failure.
				Assert.False(project.Delete().Successful);
				Assert.Contains("Work has been recorded for the project \"Garden\"", texts[3]);
			});
			// Three questions on closing plus one on deletion.
			Assert.Equal(4, texts.Count);
			File.Delete(SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnDatabase));
		}

		/// <summary>
		/// Joins the caption and every private string field of the message box, separated by "|",
		/// so callers can search for the message without knowing which field holds it. A null field
		/// adds nothing after its separator.
		/// </summary>
		static string Text(Form messageBox)
		{
			string all = messageBox.Text;
			foreach (System.Reflection.FieldInfo fi in messageBox.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				if (fi.FieldType == typeof(string)) all += "|" + fi.GetValue(messageBox);
			return all;
		}
	}
}
