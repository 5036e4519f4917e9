/*
 * Exercises the export wizard from end to end. WithData creates a new database and fills it
 * through the business layer. AppRun.Run then starts the program and runs each export step against
 * the live app before the database file is deleted. Export registers callbacks that make the
 * wizard's choices, answer the file dialog with a temporary path and click Finish, and then opens
 * the wizard from the main menu, which blocks until the callback closes it. Any exception inside
 * the callback is held and rethrown once the wizard has returned. Expected CSV lines are built
 * with H and D, so hours follow the current culture and dates follow the app's date format.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	using Cedar.Data.Types;
	using MapleXp.Export;
	using Xunit;

	/// <summary>
	/// The export wizard from the program's start, on a database with Alpha (tasks Design and
	/// Design\Review), Beta and the archived Gamma; each export is read back from its CSV file.
	/// </summary>
	[Collection("Program")]
	public class ExportTests
	{
		/// <summary>
		/// Today is fixed when the class loads. LastYear is a January day of the previous year,
		/// which puts it outside every current period.
		/// </summary>
		static readonly DateTime Today = DateTime.Today;
		static readonly DateTime LastYear = new DateTime(Today.Year - 1, 1, 10);
		static readonly IFormatProvider Fmt = LanguageHelper.DateFormatProvider();

		/// <summary>
		/// Alpha gets 90 minutes of Design today, 60 minutes of Design last year and 15 minutes of
		/// Review today. Beta gets 60 minutes today, and the archived Gamma gets 30 minutes today.
		/// The setup step runs first and the given exports follow in order, all in one program run.
		/// </summary>
		static void WithData(params Action<MapleXpApp>[] exports)
		{
			string path = AppRun.NewDb();
			List<Action<MapleXpApp>> steps = new List<Action<MapleXpApp>>();
			steps.Add(delegate(MapleXpApp app)
			{
				app.OpenDbFromRecent(path);
				IxBusiness bs = app.Business;
				foreach (string name in new string[] { "Alpha", "Beta", "Gamma" })
				{
					INewProject p = bs.GetInstanceOfNewProject();
					p.Name = name;
					Assert.True(p.Create().Successful);
				}
				// Gamma is archived after it is created, which keeps it out of exports that cover
				// all projects.
				IModifyProject gamma = bs.GetInstanceOfModifyProject(ProjectId(bs, "Gamma"));
				gamma.Archival = new TpBoolean(true);
				Assert.True(gamma.Save().Successful);
				// A project's root task has the project's name as its path. Design goes under
				// Alpha's root, and Review goes under Design.
				NewTask(bs, TaskId(bs, "Alpha", "Alpha"), "Design");
				NewTask(bs, TaskId(bs, "Alpha", "Alpha\\Design"), "Review");
				Activity(bs, TaskId(bs, "Alpha", "Alpha\\Design"), Today.AddHours(9), 90, "Sketch, \"first\"");
				Activity(bs, TaskId(bs, "Alpha", "Alpha\\Design"), LastYear.AddHours(8), 60, "Old work");
				// A null comment becomes a Null TpString.
				Activity(bs, TaskId(bs, "Alpha", "Alpha\\Design\\Review"), Today.AddHours(11), 15, null);
				Activity(bs, TaskId(bs, "Beta", "Beta"), Today.AddHours(13), 60, "Beta call");
				Activity(bs, TaskId(bs, "Gamma", "Gamma"), Today.AddHours(15), 30, null);
			});
			steps.AddRange(exports);
			AppRun.Run(new string[0], steps.ToArray());
			File.Delete(path);
		}

		/// <summary>
		/// Queries the project list with true and returns the first id whose name matches. The
		/// lookup for Gamma made after archival relies on that list still holding it. Throws when
		/// no project matches, so a missing fixture fails loudly.
		/// </summary>
		static TpInt32 ProjectId(IxBusiness bs, string name)
		{
			using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
			{
				list.QueryProjects(true);
				foreach (IBrowseProject p in list)
					if (p.Name.Native == name) return p.ProjectId;
			}
			throw new Exception("no project " + name);
		}

		/// <summary>
		/// Walks the project's whole task tree and matches the backslash-joined path, such as
		/// "Alpha\Design".
		/// </summary>
		static TpInt32 TaskId(IxBusiness bs, string project, string path)
		{
			using (IStaticTreeOfTasks tree = bs.GetInstanceOfStaticTaskTree())
			{
				tree.QueryAll(ProjectId(bs, project));
				foreach (IBrowseTaskWithPath t in tree.GetFlatIterator())
					if (t.Path == path) return t.TaskId;
			}
			throw new Exception("no task " + path);
		}

		static void NewTask(IxBusiness bs, TpInt32 parentId, string name)
		{
			INewTask t = bs.GetInstanceOfNewTask(parentId);
			t.Name = name;
			Assert.True(t.Create().Successful);
		}

		/// <summary>
		/// The finish time is the start plus the minutes given, so 90 minutes from 9:00 ends at
		/// 10:30.
		/// </summary>
		static void Activity(IxBusiness bs, TpInt32 taskId, DateTime start, int minutes, string comment)
		{
			INewActivity a = bs.GetInstanceOfNewActivity(taskId);
			a.StartedOn = start;
			a.FinishedOn = start.AddMinutes(minutes);
			a.Description = new TpString(comment);
			Assert.True(a.Create().Successful);
		}

		/// <summary>
		/// Reads a private field of the wizard by name through AppRun.Field.
		/// </summary>
		static T Ctl<T>(ExportWizard w, string name) { return AppRun.Field<T>(w, name); }

		static void Check(ExportWizard w, string name) { Ctl<CheckBox>(w, name).Checked = true; }

		static void Choose(ExportWizard w, string name) { Ctl<RadioButton>(w, name).Checked = true; }

		/// <summary>
		/// Asserting Enabled first makes a disabled button fail the test with its name in the
		/// message.
		/// </summary>
		static void Click(ExportWizard w, string name)
		{
			Button b = Ctl<Button>(w, name);
			Assert.True(b.Enabled, name + " enabled");
			b.PerformClick();
		}

		/// <summary>
		/// Opens the wizard from the menu, makes the choices, finishes into a new file (the file
		/// dialog answered with it; prepare may act on its folder then) and gives the file's lines
		/// (null when none was written) and the message shown.
		/// </summary>
		static string[] Export(MapleXpApp app, Action<ExportWizard> choose, List<string> message = null, Action<string> prepare = null)
		{
			string csv = Path.Combine(AppRun.TempPath(""), "out.csv");
			// The folder of out.csv is created first, so the file dialog can accept a path inside
			// it.
			Directory.CreateDirectory(Path.GetDirectoryName(csv));
			Exception failure = null;
			AppRun.WhenShown(f => f is ExportWizard, delegate(Form f)
			{
				ExportWizard w = (ExportWizard)f;
				try
				{
					choose(w);
					// Registered from inside the wizard's callback, before Finish opens the file
					// dialog.
					AppRun.WhenShown(d => d.Text == "Export to file", delegate(Form d)
					{
						foreach (Control c in All(d))
							if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = csv;
						d.AcceptButton.PerformClick();
						// prepare runs after the name is accepted and before the wizard writes,
						// which lets a test remove the folder.
						if (prepare != null) prepare(csv);
					});
					// Registered before Finish, so the result box that Finish shows is closed and
					// its texts are collected.
					List<string> shown = AppRun.CloseMessageBox();
					Click(w, "btnFinish");
					// A successful export closes the wizard and a failed write leaves it open;
					// this records which happened.
					if (message != null) { message.AddRange(shown); message.Add(w.Visible ? "open" : "closed"); }
				}
				catch (Exception e)
				{
					failure = e;
				}
				// A wizard left open is closed here, so the menu call returns even after a
				// failure.
				if (w.Visible) w.Close();
			});
			AppRun.Field<MenuItem>(app.MainForm, "menuItemExpWizard").PerformClick();
			// The failure is rethrown on the test's own path after the modal wizard has returned.
			if (failure != null) throw new Exception("The wizard failed", failure);
			return File.Exists(csv) ? File.ReadAllLines(csv) : null;
		}

		static List<Control> All(Control parent)
		{
			List<Control> all = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				all.Add(c);
				all.AddRange(All(c));
			}
			return all;
		}

		static string H(double hours) { return "\"" + hours.ToString() + "\""; }

		static string D(DateTime t) { return "\"" + t.ToString(Fmt) + "\""; }

		[Fact]
		public void AllProjectsWithASummaryPerTask()
		{
			List<string> message = new List<string>();
			// With the default semicolons and header, Design has 90 + 60 = 150 minutes, which is
			// 2.5 h over 2 sessions. Review has 15 minutes, which is 0.25 h. Alpha's root has 0,
			// and the archived Gamma is absent.
			WithData(app => Assert.Equal(new string[] {
				"\"Project\";\"Task\";\"Task path\";\"Total duration\";\"Sessions\"",
				"\"Alpha\";\"Alpha\";\"Alpha\";" + H(0) + ";0",
				"\"Alpha\";\"Design\";\"Alpha\\Design\";" + H(2.5) + ";2",
				"\"Alpha\";\"Review\";\"Alpha\\Design\\Review\";" + H(0.25) + ";1",
				"\"Beta\";\"Beta\";\"Beta\";" + H(1) + ";1" },
				Export(app, w => Check(w, "chk2ExportTaskPaths"), message)));
			// The filter keeps only the success message and the wizard's final state.
			Assert.Equal(new string[] { "The data has been exported.", "closed" }, message.FindAll(t => t != null && (t == "closed" || t.Contains("exported"))));
		}

		[Fact]
		public void SelectedProjectsWithTheirActivitiesAndComments()
		{
			// With commas and readable durations, Beta's 60-minute call reads "1h 0m 0s". Gamma's
			// null comment becomes empty quotes.
			WithData(app => Assert.Equal(new string[] {
				"\"Project\",\"Started\",\"Finished\",\"Duration\",\"Comment\"",
				"\"Beta\"," + D(Today.AddHours(13)) + "," + D(Today.AddHours(14)) + ",\"1h 0m 0s\",\"Beta call\"",
				"\"Gamma\"," + D(Today.AddHours(15)) + "," + D(Today.AddHours(15.5)) + ",\"0h 30m 0s\",\"\"" },
				Export(app, delegate(ExportWizard w)
				{
					Choose(w, "rbg1Selected");
					Choose(w, "rgb2None");
					Choose(w, "rbg3Individual");
					Check(w, "chk3ExportComments");
					Choose(w, "rbg4Comma");
					Choose(w, "rbg5Readable");
					// Finish stays disabled until projects are picked on the next page.
					Assert.False(Ctl<Button>(w, "btnFinish").Enabled);
					Click(w, "btnNext");
					ListView list = Ctl<ListView>(w, "projectList");
					Assert.Equal(new string[] { "Alpha", "Beta", "Gamma" }, Texts(list.Items));
					Assert.False(Ctl<Button>(w, "btnFinish").Enabled);
					list.Items[1].Selected = true;
					list.Items[2].Selected = true;
				})));
		}

		[Fact]
		public void OneProjectsSelectedTasksWithActivities()
		{
			// Only the checked Review task is exported, with its 15 minutes shown as 0.25 hours.
			WithData(app => Assert.Equal(new string[] {
				"\"Project\";\"Task\";\"Started\";\"Finished\";\"Duration\"",
				"\"Alpha\";\"Review\";" + D(Today.AddHours(11)) + ";" + D(Today.AddHours(11.25)) + ";\"0.25\"" },
				Export(app, delegate(ExportWizard w)
				{
					// Selecting tasks is disabled until the one-project option is chosen.
					Assert.False(Ctl<RadioButton>(w, "rgb2Selected").Enabled);
					Choose(w, "rbg1OneProject");
					Choose(w, "rgb2Selected");
					Choose(w, "rbg3Individual");
					Click(w, "btnNext");
					Assert.False(Ctl<Button>(w, "btnFinish").Enabled);
					Ctl<ListView>(w, "projectListForTasks").Items[0].Selected = true;
					CheckedListBox tasks = Ctl<CheckedListBox>(w, "chosenTasks");
					Assert.Equal(new string[] { "Alpha", "Alpha\\Design", "Alpha\\Design\\Review" }, Texts(tasks.Items));
					Assert.False(Ctl<Button>(w, "btnFinish").Enabled);
					tasks.SetItemChecked(2, true);
				})));
		}

		/// <summary>Minutes and sessions per project (no header) for the period chosen by act.</summary>
		static string[] Period(MapleXpApp app, Action<ExportWizard> act)
		{
			// Sets no task split, durations in minutes and no header; act then picks the period.
			return Export(app, delegate(ExportWizard w)
			{
				Choose(w, "rgb2None");
				Choose(w, "rbg5Minutes");
				Ctl<CheckBox>(w, "chk4HeaderRow").Checked = false;
				act(w);
			});
		}

		[Fact]
		public void EachPeriodShowsItsDaysAndRestrictsTheActivitiesByTheirStart()
		{
			// All data gives Alpha 90 + 60 + 15 = 165 minutes in 3 sessions. Leaving out last
			// year's 60 minutes gives 105 minutes in 2 sessions. Beta has 60 minutes in both.
			string[] all = { "\"Alpha\";\"165\";3", "\"Beta\";\"60\";1" };
			string[] current = { "\"Alpha\";\"105\";2", "\"Beta\";\"60\";1" };
			DateTime month = new DateTime(Today.Year, Today.Month, 1);
			WithData(
				app => Assert.Equal(all, Period(app, w => Choose(w, "rdg6AllData"))),
				app => Assert.Equal(current, Period(app, delegate(ExportWizard w)
				{
					Choose(w, "rdg6LastYear");
					// The year option spans January 1 to December 31 of the year that holds today.
					Assert.Equal(new DateTime(Today.Year, 1, 1), Ctl<DateTimePicker>(w, "dtp6From").Value.Date);
					Assert.Equal(new DateTime(Today.Year, 12, 31), Ctl<DateTimePicker>(w, "dtp6To").Value.Date);
				})),
				app => Assert.Equal(current, Period(app, delegate(ExportWizard w)
				{
					// Days set by hand check the period they make.
					Ctl<DateTimePicker>(w, "dtp6From").Value = month;
					Ctl<DateTimePicker>(w, "dtp6To").Value = month.AddMonths(1).AddDays(-1);
					// Setting the pickers to the first and last day of the current month selects
					// the month option.
					Assert.True(Ctl<RadioButton>(w, "rdg6LastMonth").Checked);
				})),
				app => Assert.Equal(current, Period(app, delegate(ExportWizard w)
				{
					Choose(w, "rdg6LastWeek");
					DateTime from = Ctl<DateTimePicker>(w, "dtp6From").Value.Date;
					// The week range holds today and spans exactly seven days.
					Assert.True(from <= Today && Today < from.AddDays(7) && from.AddDays(6) == Ctl<DateTimePicker>(w, "dtp6To").Value.Date);
				})),
				app => Assert.Equal(current, Period(app, w => Choose(w, "rdg6LastDay"))),
				app => Assert.Equal(new string[] { "\"Alpha\";\"60\";1", "\"Beta\";\"0\";0" }, Period(app, delegate(ExportWizard w)
				{
					// This custom range ends on LastYear's day and still takes Alpha's old
					// activity, which starts at 8:00 that day. Beta shows 0 minutes in 0 sessions.
					Ctl<DateTimePicker>(w, "dtp6From").Value = LastYear.AddDays(-1);
					Ctl<DateTimePicker>(w, "dtp6To").Value = LastYear;
					Assert.True(Ctl<RadioButton>(w, "rdg6Custom").Checked);
				})));
		}

		[Fact]
		public void ReadableDurationsInWorkingDaysOfACheckedLength()
		{
			// With 2-hour days, Alpha's 165 minutes become 1 day, 0 hours and 45 minutes. Beta's
			// 60 minutes stay 1h 0m, and seconds are left out.
			WithData(app => Assert.Equal(new string[] { "\"Alpha\";\"1d 0h 45m\"", "\"Beta\";\"1h 0m\"" },
				Export(app, delegate(ExportWizard w)
				{
					Choose(w, "rgb2None");
					Ctl<CheckBox>(w, "chk3ExportSessions").Checked = false;
					Ctl<CheckBox>(w, "chk4HeaderRow").Checked = false;
					Choose(w, "rbg5Readable");
					Ctl<CheckBox>(w, "chk5UseSeconds").Checked = false;
					Check(w, "chk5UseDays");
					ComboBox hours = Ctl<ComboBox>(w, "cmb5Hours");
					hours.Text = "1";
					Click(w, "btnFinish");
					// A day length of 1 hour is refused: Finish marks the box with an error
					// instead of exporting, and the length is then set to 2.
					Assert.NotEqual("", Ctl<ErrorProvider>(w, "exportErrorProvider").GetError(hours));
					Assert.True(AppRun.MarkShows(hours));
					hours.Text = "2";
				})));
		}

		[Fact]
		public void AFailedWriteIsReportedAndTheWizardStaysOpen()
		{
			List<string> message = new List<string>();
			// Deleting the folder once the file dialog has answered makes the write fail, so no
			// file exists and the wizard stays open.
			WithData(app => Assert.Null(Export(app, w => { }, message, csv => Directory.Delete(Path.GetDirectoryName(csv)))));
			Assert.Contains("The data could not be exported.", message);
			Assert.Equal("open", message[message.Count - 1]);
		}

		static string[] Texts(System.Collections.IEnumerable items)
		{
			List<string> texts = new List<string>();
			// ListView items give their Text, and anything else, such as CheckedListBox entries,
			// gives ToString.
			foreach (object item in items) texts.Add(item is ListViewItem ? ((ListViewItem)item).Text : item.ToString());
			return texts.ToArray();
		}
	}
}
