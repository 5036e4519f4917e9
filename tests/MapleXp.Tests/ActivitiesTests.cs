/*
 * Drives the running application through its menus, windows and dialogs to check the
 * activity-record list and the statistics window. WithData makes a fresh database, seeds it
 * through the business interfaces in a first step, then runs the test's steps inside the same
 * program run. Dialogs that a click opens are handled by OnDialog callbacks registered before that
 * click, which report a failure through a shared array. Controls are reached by their field names
 * through reflection, so renaming a form's field breaks these tests.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	using Cedar.Data.Types;
	using Maple;
	using Xunit;

	/// <summary>
	/// Activity records and Statistics from the program's start, on a database with Alpha (task
	/// Design, its subtask Review), Beta and the archived Gamma, and their activities of one day.
	/// </summary>
	[Collection("Program")]
	public class ActivitiesTests
	{
		/// <summary>
		/// Every seeded activity starts on this day except Beta's, which falls on the day after, so
		/// single-day mode on this day leaves Beta's out.
		/// </summary>
		static readonly DateTime Day = new DateTime(2024, 3, 4);

		static void WithData(params Action<MapleXpApp>[] steps)
		{
			string path = AppRun.NewDb();
			// The seeding step is put first, so it runs before the given steps in the same program
			// run.
			Action<MapleXpApp>[] all = new Action<MapleXpApp>[steps.Length + 1];
			all[0] = delegate(MapleXpApp app)
			{
				app.OpenDbFromRecent(path);
				IxBusiness bs = app.Business;
				// Project gives root task ids, so the Beta and Gamma activities below are booked
				// on their roots and are listed with the project's name as the task.
				TpInt32 alpha = Project(bs, "Alpha"), beta = Project(bs, "Beta"), gamma = Project(bs, "Gamma");
				TpInt32 design = NewTask(bs, alpha, "Design"), review = NewTask(bs, design, "Review");
				Activity(bs, design, Day.AddHours(9), 427, "Sketch");			// 7:07
				Activity(bs, review, Day.AddHours(11), 600, "Check");
				Activity(bs, beta, Day.AddDays(1).AddHours(9), 3600, "Call");
				Activity(bs, gamma, Day.AddHours(14), 60, null);
				// Gamma is archived only after its activity was created.
				IModifyProject g = bs.GetInstanceOfModifyProject(ProjectId(bs, "Gamma"));
				g.Archival = new TpBoolean(true);
				Assert.True(g.Save().Successful);
				// A one-second quantum with instantaneous update keeps the quantised times equal
				// to the raw ones until a test sets another quantum.
				bs.VxSettings.PolicyTimeQuantum = PolicyTimeQuantum._1Sec;
				bs.VxSettings.PolicyQuantumFormula = PolicyQuantumFormula.AlwaysInstantaneousUpdate;
				// Seconds are shown in both windows and no day part, so durations read as h:mm:ss,
				// e.g. 427 seconds as 0:07:07.
				app.SettingsStat.FmtActivitySeconds = app.SettingsStat.FmtStatisticsSeconds = true;
				app.SettingsStat.FmtStatisticsDays = false;
			};
			steps.CopyTo(all, 1);
			AppRun.Run(new string[0], all);
			System.IO.File.Delete(path);
		}

		/// <summary>Creates the project and gives the id of its root task.</summary>
		static TpInt32 Project(IxBusiness bs, string name)
		{
			INewProject p = bs.GetInstanceOfNewProject();
			p.Name = name;
			Assert.True(p.Create().Successful);
			// The id is read back by name, since Create gives none.
			return Root(bs, name);
		}

		static TpInt32 Root(IxBusiness bs, string name)
		{
			using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
			{
				tree.QueryTasks(ProjectId(bs, name));
				return tree.GetRootTask().TaskId;
			}
		}

		static TpInt32 ProjectId(IxBusiness bs, string name)
		{
			using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
			{
				// The first project of that exact, case-sensitive name is returned; when none
				// matches, the method throws.
				list.QueryProjects(true);
				foreach (IBrowseProject p in list)
					if (p.Name.Native == name) return p.ProjectId;
			}
			throw new Exception("no project " + name);
		}

		static TpInt32 NewTask(IxBusiness bs, TpInt32 parentId, string name)
		{
			INewTask t = bs.GetInstanceOfNewTask(parentId);
			t.Name = name;
			Assert.True(t.Create().Successful);
			using (ITreeOfAllTasks tree = bs.GetInstanceOfAllTaskTree())
			{
				tree.QueryTasks(true);
				// Searched over all trees depth first, so the fixture's task names must be unique.
				return Find(tree.GetRootTasks(), name).TaskId;
			}
		}

		static IBrowseTask Find(IListOfTasks tasks, string name)
		{
			foreach (IBrowseTask t in tasks)
			{
				// A node's own name is checked before its subtasks.
				IBrowseTask f = (t.Name.Native == name) ? t : Find(t.SubTasks, name);
				if (f != null) return f;
			}
			return null;
		}

		static void Activity(IxBusiness bs, TpInt32 taskId, DateTime start, int seconds, string comment)
		{
			INewActivity a = bs.GetInstanceOfNewActivity(taskId);
			a.StartedOn = start;
			a.FinishedOn = start.AddSeconds(seconds);
			a.Description = new TpString(comment);
			Assert.True(a.Create().Successful);
		}

		static T Window<T>() where T : Form
		{
			// Reads the open window from the form's private static field gSingleton; for a form
			// without that field GetField gives null and the call throws a NullReferenceException.
			return (T)typeof(T).GetField("gSingleton", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}

		static T Ctl<T>(object owner, string name) { return AppRun.Field<T>(owner, name); }

		static void Click(object owner, string name) { Ctl<MenuItem>(owner, name).PerformClick(); }

		/// <summary>Acts on the next dialog of that type; a failure there closes it and fails the step.</summary>
		static void OnDialog<T>(Action<T> act, Exception[] failure) where T : Form
		{
			AppRun.WhenShown(f => f is T, delegate(Form f)
			{
				// Closing the failed dialog ends it, so the click that opened it returns and the
				// step can check failure[0].
				try { act((T)f); }
				catch (Exception e) { failure[0] = e; f.Close(); }
			});
		}

		/// <summary>Chooses the task in the chooser and confirms.</summary>
		static void Choose(TaskChooser chooser, string task)
		{
			TreeView tv = Ctl<TreeView>(chooser, "tvTasks");
			// Selects the first node with that text, depth first; the accept button then confirms.
			tv.SelectedNode = Find(tv.Nodes, task);
			chooser.AcceptButton.PerformClick();
		}

		static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Text == text) return n;
				TreeNode sub = Find(n.Nodes, text);
				if (sub != null) return sub;
			}
			return null;
		}

		/// <summary>Each row as "project|task|duration|comment".</summary>
		static string Rows(FrmActivityRec w)
		{
			string s = "";
			foreach (ListViewItem i in Ctl<ListView>(w, "lvActivities").Items)
				s += i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[4].Text + "|" + i.SubItems[5].Text + ";";
			return s;
		}

		static void Select(FrmActivityRec w, string comment)
		{
			foreach (ListViewItem i in Ctl<ListView>(w, "lvActivities").Items)
				i.Selected = (i.SubItems[5].Text == comment);
		}

		[Fact]
		public void ActivityRecordsListCreateChangeAndDelete()
		{
			Exception[] failure = new Exception[1];
			WithData(app =>
			{
				Click(app.MainForm, "menuItemActivityRecord");
				FrmActivityRec w = Window<FrmActivityRec>();
				ComboBox combo = Ctl<ComboBox>(w, "comboProjects");
				// The neutral entry comes first, then the projects sorted by name, the archived
				// Gamma among them.
				Assert.Equal("(All projects)|Alpha|Beta|Gamma", string.Join("|", new object[] { combo.Items[0], combo.Items[1], combo.Items[2], combo.Items[3] }));

				// All projects, two days; then Beta only; then single-day mode on the first day
				Ctl<DateTimePicker>(w, "dateTimePickerFrom").Value = Day;
				Ctl<DateTimePicker>(w, "dateTimePickerTo").Value = Day.AddDays(1);
				// Two days, all projects: the day's three activities come before Beta's of the
				// next day, and Gamma's comment is empty.
				Assert.Equal("Alpha|Design|0:07:07|Sketch;Alpha|Review|0:10:00|Check;Gamma|Gamma|0:01:00|;Beta|Beta|1:00:00|Call;", Rows(w));
				combo.SelectedIndex = 2;
				Assert.Equal("Beta|Beta|1:00:00|Call;", Rows(w));
				combo.SelectedIndex = 0;
				Ctl<CheckBox>(w, "chkSingleDayMode").Checked = true;
				Assert.False(Ctl<DateTimePicker>(w, "dateTimePickerTo").Enabled);
				// Single-day mode keeps only the day's three activities and disables the end
				// picker.
				Assert.Equal(3, Ctl<ListView>(w, "lvActivities").Items.Count);

				// the quantum set elsewhere, then the list's own choice to honour it
				app.Business.VxSettings.PolicyTimeQuantum = PolicyTimeQuantum._5Min;
				app.Business.VxSettings.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
				// Five minutes rounded up turn 7:07 into 10:00 at once, without reopening the
				// list.
				Assert.StartsWith("Alpha|Design|0:10:00|", Rows(w));
				Ctl<CheckBox>(w, "chkHonorQuantum").Checked = false;
				Assert.StartsWith("Alpha|Design|0:07:07|", Rows(w));

				// a new activity: its task chosen first, then its period and comment
				OnDialog<TaskChooser>(c => Choose(c, "Beta"), failure);
				OnDialog<FrmCreateChangeActivity>(d =>
				{
					Ctl<DateTimePicker>(d, "dtpStarted").Value = Day.AddHours(16);
					Ctl<DateTimePicker>(d, "dtpFinished").Value = Day.AddHours(15);
					d.AcceptButton.PerformClick();			// finishes before it starts: stays open
					Assert.True(d.Visible);
					Assert.Equal("The activity cannot finish before it starts.", Ctl<ErrorProvider>(d, "errorProvider").GetError(Ctl<Control>(d, "dtpFinished")));
					Ctl<DateTimePicker>(d, "dtpFinished").Value = Day.AddHours(17);
					Ctl<TextBox>(d, "txtDescription").Text = "Planning";
					d.AcceptButton.PerformClick();
				}, failure);
				// Both dialogs were registered before this click: the chooser opens first, then
				// the activity dialog.
				Click(w, "menuItemCreateActivity");
				Assert.Null(failure[0]);
				// Booked from 16:00 to 17:00 on Beta's root, so one hour is listed after Gamma's
				// 14:00 entry.
				Assert.EndsWith("Beta|Beta|1:00:00|Planning;", Rows(w));

				// its task changed through the chooser, its comment too
				Select(w, "Planning");
				OnDialog<FrmCreateChangeActivity>(d =>
				{
					Assert.Equal("Beta", Ctl<Label>(d, "lblTask").Text);
					OnDialog<TaskChooser>(c => Choose(c, "Review"), failure);
					// The chooser registered just above opens from this button, and the project
					// label follows the chosen task.
					Ctl<Button>(d, "btnChangeTask").PerformClick();
					Assert.Equal("Alpha", Ctl<Label>(d, "lblProject").Text);
					Ctl<TextBox>(d, "txtDescription").Text = "Plan review";
					d.AcceptButton.PerformClick();
				}, failure);
				Click(w, "menuItemChangeActivity");
				Assert.Null(failure[0]);
				Assert.EndsWith("Alpha|Review|1:00:00|Plan review;", Rows(w));
				// The changed row stays selected after the list refreshes.
				Assert.True(Ctl<ListView>(w, "lvActivities").SelectedItems[0].SubItems[5].Text == "Plan review");

				// deleted without asking, as the policy says
				app.Business.VxSettings.PolicyActivityDelete = PolicyActivityDelete.AlwaysDelete;
				// With AlwaysDelete no confirmation is asked, so no dialog is registered.
				Click(w, "menuItemDeleteActivity");
				Assert.DoesNotContain("Plan review", Rows(w));

				// changes made elsewhere: a project renamed and one added keep their sorted place
				// below the neutral entry, which stays selected; a new activity is listed
				IModifyProject beta = app.Business.GetInstanceOfModifyProject(ProjectId(app.Business, "Beta"));
				beta.Name = new TpString("Aardvark");
				Assert.True(beta.Save().Successful);
				Project(app.Business, "(Aardvark)");
				// '(' sorts before letters, so "(Aardvark)" comes before "Aardvark".
				Assert.Equal("(All projects)|(Aardvark)|Aardvark|Alpha|Gamma", string.Join("|", new object[] { combo.Items[0], combo.Items[1], combo.Items[2], combo.Items[3], combo.Items[4] }));
				Assert.Equal(0, combo.SelectedIndex);
				Activity(app.Business, NewTask(app.Business, Root(app.Business, "Alpha"), "Test"), Day.AddHours(20), 60, "Late");
				// A task created after the list was filled still appears with its activity, last
				// at 20:00.
				Assert.EndsWith("Alpha|Test|0:01:00|Late;", Rows(w));

				// the selected project deleted elsewhere: back to all projects
				combo.SelectedIndex = 4;
				// After the renames, index 4 is Gamma, with only its one-minute activity.
				Assert.Equal("Gamma|Gamma|0:01:00|;", Rows(w));
				app.Business.VxSettings.PolicyProjectDelete = PolicyProjectDelete.AlwaysDelete;
				using (IListOfProjects list = app.Business.GetInstanceOfProjectList())
				{
					list.QueryProjects(true);
					IBrowseProject gamma = null;
					foreach (IBrowseProject p in list)
						if (p.Name.Native == "Gamma") gamma = p;
					Assert.True(gamma.Delete().Successful);
				}
				// Deleting the selected project through another list falls back to the neutral
				// entry; the three remaining rows are Sketch, Check and Late.
				Assert.Equal("(All projects)", combo.SelectedItem.ToString());
				Assert.Equal(3, Ctl<ListView>(w, "lvActivities").Items.Count);
			});
		}

		/// <summary>"sessions this/time this/sessions with subtasks/time with subtasks".</summary>
		static string Summary(FrmStatistics w)
		{
			return Ctl<TextBox>(w, "tbSessionsThis").Text + "/" + Ctl<TextBox>(w, "tbTotalTimeThis").Text + "/"
				+ Ctl<TextBox>(w, "tbSessionsGlobal").Text + "/" + Ctl<TextBox>(w, "tbTotalTimeGlobal").Text;
		}

		/// <summary>
		/// Asserts that the node exists, so a missing task fails here rather than in a later check.
		/// </summary>
		static void Select(FrmStatistics w, string task)
		{
			TreeView tv = Ctl<TreeView>(w, "tvTasks");
			tv.SelectedNode = Find(tv.Nodes, task);
			Assert.NotNull(tv.SelectedNode);
		}

		/// <summary>A click on the picker (its box), which Mono follows with no ValueChanged.</summary>
		static void ClickBox(DateTimePicker p, bool check)
		{
			p.Checked = check;
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
		}

		/// <summary>Fills the name in a project or task dialog and confirms.</summary>
		static void Name(Form d, string name)
		{
			Ctl<TextBox>(d, "txtName").Text = name;
			d.AcceptButton.PerformClick();
		}

		[Fact]
		public void StatisticsOfAllTasksProjectsAndTasksAndTheirMenus()
		{
			Exception[] failure = new Exception[1];
			WithData(app =>
			{
				Click(app.MainForm, "menuItemReports");
				FrmStatistics w = Window<FrmStatistics>();
				TreeView tv = Ctl<TreeView>(w, "tvTasks");
				Assert.Equal("(All tasks)", tv.SelectedNode.Text);
				// With no task selected the this-task figures are none; the three non-archival
				// activities total 427 + 600 + 3600 = 4627 seconds, shown as 1:17:07.
				Assert.Equal("none/none/3/1:17:07", Summary(w));
				// OnPopup is invoked by reflection to run the menu's enabling; with the neutral
				// node selected no project can be changed.
				Ctl<MenuItem>(w, "menuTopProjects").GetType().GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ctl<MenuItem>(w, "menuTopProjects"), new object[] { EventArgs.Empty });
				Assert.False(Ctl<MenuItem>(w, "menuItemChangeProject").Enabled);

				// archived projects shown, then hidden again
				Click(w, "menuItemArchival");
				// Gamma's 60 seconds added: four sessions, 1:18:07.
				Assert.Equal("none/none/4/1:18:07", Summary(w));
				Assert.NotNull(Find(tv.Nodes, "Gamma"));
				Click(w, "menuItemArchival");
				Assert.Null(Find(tv.Nodes, "Gamma"));

				// a project, a task with its subtask
				Select(w, "Alpha");
				// Alpha as a project has no task time of its own: 427 + 600 = 1027 seconds over
				// Design and Review.
				Assert.Equal("none/none/2/0:17:07", Summary(w));
				Select(w, "Design");
				// Design itself has Sketch only; with its subtask Review the totals are Alpha's.
				Assert.Equal("1/0:07:07/2/0:17:07", Summary(w));

				// a period from today (nothing), then from the day of the work
				DateTimePicker from = Ctl<DateTimePicker>(w, "dtRangeFrom");
				ClickBox(from, true);
				// Checking the box starts the period at the picker's current value, which leaves
				// out all seeded work.
				Assert.Equal("none/none/none/none", Summary(w));
				from.Value = Day;
				Assert.Equal("1/0:07:07/2/0:17:07", Summary(w));
				ClickBox(from, false);

				// the quantum set elsewhere, then the window's own choice to honour it
				app.Business.VxSettings.PolicyTimeQuantum = PolicyTimeQuantum._5Min;
				app.Business.VxSettings.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
				// Rounded up to five minutes, 427 seconds become 600 and Review's 600 stay, 1200
				// seconds in all.
				Assert.Equal("1/0:10:00/2/0:20:00", Summary(w));
				Ctl<CheckBox>(w, "chkHonorQuantum").Checked = false;
				Assert.Equal("1/0:07:07/2/0:17:07", Summary(w));

				// the menu's commands on the selected task and project
				OnDialog<FrmCreateChangeActivity>(d =>
				{
					Ctl<DateTimePicker>(d, "dtpStarted").Value = Day.AddHours(12);
					Ctl<DateTimePicker>(d, "dtpFinished").Value = Day.AddHours(12).AddMinutes(30);
					d.AcceptButton.PerformClick();
				}, failure);
				Click(w, "menuItemCreateActivity");
				// A 30-minute activity on Design: 427 + 1800 = 2227 seconds for the task, and 2827
				// with Review, shown as 0:47:07.
				Assert.Equal("2/0:37:07/3/0:47:07", Summary(w));
				OnDialog<FrmCreateTask>(d => Name(d, "Draft"), failure);
				Click(w, "menuItemCreateTask");
				// The new task is created under the selected Design.
				Assert.Equal("Design", Find(tv.Nodes, "Draft").Parent.Text);
				OnDialog<FrmTaskInfo>(d => Name(d, "Drawing"), failure);
				Click(w, "menuItemChangeTask");
				// Renaming through the task dialog keeps the node selected.
				Assert.Equal("Drawing", tv.SelectedNode.Text);
				Select(w, "Alpha");
				OnDialog<FrmProjectInfo>(d => Name(d, "Alpha 2"), failure);
				Click(w, "menuItemChangeProject");
				Assert.Equal("Alpha 2", tv.SelectedNode.Text);
				Assert.Equal("Alpha 2", Ctl<TextBox>(w, "tbProjectName").Text);
				OnDialog<FrmCreateProject>(d => Name(d, "Delta"), failure);
				Click(w, "menuItemCreateProject");
				Assert.NotNull(Find(tv.Nodes, "Delta"));
				// Checked at the end, since every dialog writes into the same array.
				Assert.Null(failure[0]);
			});
		}
	}
}
