namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	using Cedar.Data.Types;
	using Maple;
	using Xunit;

	/// <summary>
	/// The job pad from the program's start, on a database with one project of two tasks.
	/// </summary>
	[Collection("Program")]
	public class JobPadTests
	{
		static JobPad Pad()
		{
			return (JobPad)typeof(JobPad).GetField("gSingleton", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}

		static T Ctl<T>(string name) { return AppRun.Field<T>(Pad(), name); }

		static void Click(string name) { Ctl<Button>(name).PerformClick(); }

		static MapleMDI Frame(MapleXpApp app) { return (MapleMDI)app.MainForm; }

		/// <summary>Opens the database, adds a project with the tasks Coding and Testing and shows the pad.</summary>
		static void OpenWithPad(MapleXpApp app, string path)
		{
			app.OpenDbFromRecent(path);
			IxBusiness bs = app.Business;
			bs.VxSettings.PolicyShortActivity = PolicyShortActivity.AlwaysLogShortActivities;
			INewProject p = bs.GetInstanceOfNewProject();
			p.Name = "Maple";
			Assert.True(p.Create().Successful);
			using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
			using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
			{
				list.QueryProjects(true);
				foreach (IBrowseProject bp in list) tree.QueryTasks(bp.ProjectId);
				foreach (string name in new string[] { "Coding", "Testing" })
				{
					INewTask t = bs.GetInstanceOfNewTask(tree.GetRootTask().TaskId);
					t.Name = name;
					Assert.True(t.Create().Successful);
				}
			}
			Frame(app).StartJobPad(app.SettingsEnvironment.SettingsJobPad);
		}

		/// <summary>Picks the task at index in the chooser that Start opens.</summary>
		static void ChooseTask(int index)
		{
			AppRun.WhenShown(f => f is TaskChooser, delegate(Form f)
			{
				TreeView tv = AppRun.Field<TreeView>(f, "tvTasks");
				tv.SelectedNode = tv.Nodes[0].Nodes[index];
				AppRun.Field<Button>(f, "btnOk").PerformClick();
			});
		}

		static List<IBrowseActivity> Activities(IxBusiness bs)
		{
			List<IBrowseActivity> all = new List<IBrowseActivity>();
			using (IListOfActivities list = bs.GetInstanceOfActivityList())
			{
				list.QueryActivities();
				foreach (IBrowseActivity a in list) all.Add(a);
			}
			return all;
		}

		[Fact]
		public void PadStartsStopsRestartsCancelsAndFollowsTheJob()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				OpenWithPad(app, path);
				IxBusiness bs = app.Business;
				ToolBarButton button = AppRun.Field<ToolBarButton>(app.MainForm, "tbbTaskPad");
				Assert.True(JobPad.IsVisible);
				Assert.True(button.Pushed);
				Assert.Equal("No task is running.", Ctl<Label>("lblElapsedValue").Text);
				Assert.False(Ctl<Button>("btnStop").Enabled);
				Assert.False(Ctl<Button>("btnRestart").Enabled);

				ChooseTask(0);
				Click("btnStart");
				Assert.Equal("Coding", Ctl<Label>("lblTaskValue").Text);
				Assert.Equal("Maple", Ctl<Label>("lblProjectValue").Text);
				Assert.True(Ctl<Button>("btnStop").Enabled);

				// The description: too long is refused with its text, else it goes to the job.
				TextBox desc = Ctl<TextBox>("txtDescription");
				desc.Text = new string('x', 256);
				Click("btnDescription");
				Assert.Equal("The description can have at most 255 characters.", Ctl<ErrorProvider>("errorProvider").GetError(desc));
				Assert.True(AppRun.MarkShows(desc));
				desc.Text = "reading";
				Click("btnDescription");
				using (IJobPad job = bs.GetInstanceOfJobPad())
				{
					job.Query();
					Assert.Equal("reading", job.ActiveTask.Description.Native);
				}

				// Stop logs the work with the description as typed.
				desc.Text = "reading docs";
				Click("btnStop");
				List<IBrowseActivity> logged = Activities(bs);
				Assert.Single(logged);
				Assert.Equal("reading docs", logged[0].Description.Native);
				Assert.Equal("No task is running.", Ctl<Label>("lblElapsedValue").Text);

				// Restart, then cancel: nothing more is logged.
				Click("btnRestart");
				Assert.True(Ctl<Button>("btnCancel").Enabled);
				Click("btnCancel");
				Assert.False(Ctl<Button>("btnStop").Enabled);
				Assert.Single(Activities(bs));

				// A job started elsewhere shows at once.
				using (ITreeOfAllTasks all = bs.GetInstanceOfAllTaskTree())
				{
					all.QueryTasks(true);
					TpInt32 added;
					foreach (IBrowseTask root in all.GetRootTasks())
						foreach (IBrowseTask t in root.SubTasks)
							if (t.Name.Native == "Testing")
								Assert.True(bs.JobStart(t.TaskId, TpString.Null, TpString.Empty, out added).Successful);
				}
				Assert.Equal("Testing", Ctl<Label>("lblTaskValue").Text);

				// The menu hides the pad and unpushes the toolbar button; the database closes it.
				AppRun.Field<MenuItem>(app.MainForm, "menuItemJopPad").PerformClick();
				Assert.False(JobPad.IsVisible);
				Assert.False(button.Pushed);
				Frame(app).mnFileCloseDb.PerformClick();
				Assert.Null(Pad());
			});
		}

		[Fact]
		public void CancelIsAskedStartReviewsAndThePadComesBackWithItsPlaceAndView()
		{
			string path = AppRun.NewDb();
			Point place = new Point(120, 210);
			Size size = Size.Empty;
			AppRun.Run(new string[0], app =>
			{
				app.SettingsStat.RestoreEnvironment = true;
				OpenWithPad(app, path);
				IxBusiness bs = app.Business;
				ChooseTask(0);
				Click("btnStart");

				// Asked and not confirmed: the job runs on.
				bs.VxSettings.PolicyCancelJob = PolicyCancelJob.AskBeforeCancel;
				List<string> message = AppRun.CloseMessageBox();
				Click("btnCancel");
				Assert.Contains(message, t => t != null && t.Contains("Coding"));
				Assert.True(Ctl<Button>("btnStop").Enabled);

				// Another task started from the pad logs the running one, which is shown for review.
				app.SettingsStat.ReviewActivityWhenFromJobPad = true;
				bool reviewed = false;
				AppRun.WhenShown(f => f is FrmCreateChangeActivity, delegate(Form f) { reviewed = true; f.Close(); });
				ChooseTask(1);
				Click("btnStart");
				Assert.True(reviewed);
				Assert.Single(Activities(bs));
				Assert.Equal("Testing", Ctl<Label>("lblTaskValue").Text);

				// The compact view, moved and widened: so it comes back.
				app.SettingsStat.WindowJobPadRegular = false;
				Assert.False(Ctl<Panel>("pnlDetails").Visible);
				Assert.Contains("Testing", Ctl<Label>("lblCompact").Text);
				Pad().Location = place;
				Pad().ClientSize = size = Pad().ClientSize + new Size(60, 0);
			});

			AppRun.Run(new string[0], app =>
			{
				Assert.True(JobPad.IsVisible);
				Assert.Equal(place, Pad().Location);
				Assert.Equal(size, Pad().ClientSize);
				Assert.True(Ctl<Label>("lblCompact").Visible);
				app.SettingsStat.WindowJobPadRegular = true;
				Assert.True(Ctl<Panel>("pnlDetails").Visible);
				app.SettingsStat.RestoreEnvironment = false;
			});
		}
	}
}
