namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	using Cedar.Data.Types;
	using Maple;
	using Xunit;

	/// <summary>
	/// The Projects and the Projects &amp; tasks windows with their project and task dialogs, from
	/// the program's start; the dialogs are filled in and confirmed as they show.
	/// </summary>
	[Collection("Program")]
	public class ProjectsTests
	{
		static T Window<T>()
		{
			return (T)typeof(T).GetField("gSingleton", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}

		static T F<T>(object owner, string name) { return AppRun.Field<T>(owner, name); }

		static void Click(object window, string item) { F<MenuItem>(window, item).PerformClick(); }

		static void Ok(Form dialog) { F<Button>(dialog, "btnOk").PerformClick(); }

		/// <summary>Acts on the next dialog of type T; the act's findings are checked once it closed.</summary>
		static void InDialog<T>(Action<T> act) where T : Form
		{
			AppRun.WhenShown(f => f is T, f => act((T)f));
		}

		/// <summary>Answers the next message box and gives its texts.</summary>
		static List<string> Answer(DialogResult answer)
		{
			List<string> texts = new List<string>();
			AppRun.WhenShown(f => f.GetType().Name == "MessageBoxForm", delegate(Form f)
			{
				foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					if (fi.FieldType == typeof(string)) texts.Add((string)fi.GetValue(f));
				f.DialogResult = answer;
			});
			return texts;
		}

		static TpInt32 RootTask(IxBusiness bs, IBrowseProject project)
		{
			using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
			{
				tree.QueryTasks(project.ProjectId);
				return tree.GetRootTask().TaskId;
			}
		}

		static int TaskListeners(IxBusiness bs)
		{
			Delegate d = (Delegate)typeof(VxBusiness).GetField("TaskAdded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bs);
			return d == null ? 0 : d.GetInvocationList().Length;
		}

		[Fact]
		public void ProjectsWindowCreatesChangesArchivesAndDeletesProjects()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				app.OpenDbFromRecent(path);
				IxBusiness bs = app.Business;
				app.SettingsStat.HiddenProjVisProjects = false;
				WinPrivSettingProject sett = app.SettingsEnvironment.SettingsProjects;
				sett.ValidCore = true;
				sett.ValidData = false;
				sett.clientSize = new Size(500, 260);
				Assert.True(((MapleMDI)app.MainForm).StartProjects(sett));
				FrmProjects w = Window<FrmProjects>();
				Assert.Equal(new Size(500, 260), w.ClientSize);		// the saved size is not scaled again
				ListView lv = F<ListView>(w, "lvProjects");

				// The merged copy of the Projects menu shows what the window's Popup handler set.
				MenuItem shown = F<MenuItem>(w, "menuTopProjects").CloneMenu();
				typeof(MenuItem).GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(shown, new object[] { EventArgs.Empty });
				Assert.False(shown.MenuItems[1].Enabled);

				// Create: an empty name is refused by the validator, a used one by the business layer.
				bool keptEmpty = false, keptUsed = false, okInside = false;
				string error = null;
				List<string> refusal = null;
				InDialog<FrmCreateProject>(d =>
				{
					okInside = F<Button>(d, "btnOk").Bottom <= d.ClientSize.Height;
					Ok(d);
					keptEmpty = d.Visible;
					error = F<ErrorProvider>(d, "errorProvider").GetError(F<TextBox>(d, "txtName"));
					F<TextBox>(d, "txtName").Text = " Alpha ";
					F<TextBox>(d, "txtDescription").Text = "First";
					Ok(d);
				});
				Click(w, "menuItemCreateProject");
				Assert.True(okInside);
				Assert.True(keptEmpty);
				Assert.NotEmpty(error);
				ListViewItem row = Assert.Single(lv.Items.Cast<ListViewItem>());
				Assert.Equal(new[] { "Alpha", "First" }, new[] { row.SubItems[0].Text, row.SubItems[1].Text });
				Assert.NotEmpty(row.SubItems[2].Text);

				InDialog<FrmCreateProject>(d =>
				{
					refusal = AppRun.CloseMessageBox();
					F<TextBox>(d, "txtName").Text = "alpha";
					Ok(d);
					keptUsed = d.Visible;
					d.Close();
				});
				Click(w, "menuItemCreateProject");
				Assert.True(keptUsed);
				Assert.Contains(refusal, s => s != null && s.Contains("\"alpha\""));
				Assert.Single(lv.Items);

				// Change: description and archived; the archived view shows it or leaves it out.
				lv.Items[0].Selected = true;
				InDialog<FrmProjectInfo>(d =>
				{
					F<TextBox>(d, "txtDescription").Text = "Done";
					F<CheckBox>(d, "chkArchival").Checked = true;
					Ok(d);
				});
				Click(w, "menuItemChangeProject");
				Assert.Equal("Done", lv.Items[0].SubItems[1].Text);
				Assert.Equal(1, lv.Items[0].ImageIndex);
				Click(w, "menuItemArchival");
				Assert.Single(lv.Items);
				Click(w, "menuItemArchival");
				Assert.Empty(lv.Items);
				Click(w, "menuItemArchival");

				// Delete: refused while its task runs; the policy's question, No keeps it, Yes deletes.
				bs.VxSettings.PolicyProjectDelete = PolicyProjectDelete.AlwaysDisable;
				IBrowseProject alpha = (IBrowseProject)lv.Items[0].Tag;
				TpInt32 added;
				Assert.True(bs.JobStart(RootTask(bs, alpha), TpString.Null, TpString.Empty, out added).Successful);
				lv.Items[0].Selected = true;
				refusal = AppRun.CloseMessageBox();
				Click(w, "menuItemDeleteProject");
				Assert.Contains(refusal, s => s != null && s.Contains("running"));
				bs.VxSettings.PolicyCancelJob = PolicyCancelJob.AlwaysManageExpiryAtOnce;
				Assert.True(bs.JobCancel().Successful);
				List<string> question = Answer(DialogResult.No);
				Click(w, "menuItemDeleteProject");
				Assert.Contains(question, s => s != null && s.Contains("Alpha"));
				Assert.Single(lv.Items);
				Answer(DialogResult.Yes);
				Click(w, "menuItemDeleteProject");
				Assert.Empty(lv.Items);
			});
		}

		[Fact]
		public void ProjectsTasksWindowShowsTheTreeAndCreatesChangesStartsAndDeletesTasks()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				app.OpenDbFromRecent(path);
				IxBusiness bs = app.Business;
				foreach (string name in new string[] { "Beta", "Alpha" })
				{
					INewProject p = bs.GetInstanceOfNewProject();
					p.Name = name;
					p.Description = name + " work";
					Assert.True(p.Create().Successful);
				}
				WinPrivSettingProjectTasks sett = app.SettingsEnvironment.SettingsProjectsTasks;
				sett.ValidData = true;
				sett.ProjectId = TpInt32.Null;
				sett.ArchivalProjects = false;
				sett.SplitterPosition = 150;
				int listeners = TaskListeners(bs);
				Assert.True(((MapleMDI)app.MainForm).StartProjectsTasks(sett));
				FrmProjectsTasks w = Window<FrmProjectsTasks>();
				ListView lv = F<ListView>(w, "lvProjects");
				TreeView tv = F<TreeView>(w, "tvTasks");
				Assert.Equal(150, F<Splitter>(w, "vertSplitter").SplitPosition);
				Assert.Contains("Alpha work", F<StatusBar>(w, "statusBar").Text);	// the first project
				Assert.Equal("Alpha", tv.Nodes[0].Text);

				// The root is never deleted: its Delete task command stays disabled.
				tv.SelectedNode = tv.Nodes[0];
				typeof(FrmProjectsTasks).GetMethod("menuTopProjects_Popup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w, new object[] { null, EventArgs.Empty });
				Assert.False(F<MenuItem>(w, "menuItemDeleteTask").Enabled);
				Assert.True(F<MenuItem>(w, "menuItemCreateTask").Enabled);

				// Create under the selected task, then make it a quick task.
				string parent = null;
				InDialog<FrmCreateTask>(d =>
				{
					parent = F<Label>(d, "lblParentName").Text;
					F<TextBox>(d, "txtName").Text = "Design";
					Ok(d);
				});
				Click(w, "menuItemCreateTask");
				Assert.Equal("Alpha", parent);
				TreeNode design = Assert.Single(tv.Nodes[0].Nodes.Cast<TreeNode>());
				Assert.Equal(new object[] { "Design", 0 }, new object[] { design.Text, design.ImageIndex });
				tv.SelectedNode = design;
				InDialog<FrmTaskInfo>(d =>
				{
					F<CheckBox>(d, "chkQuickLink").Checked = true;
					Ok(d);
				});
				Click(w, "menuItemChangeTask");
				Assert.Equal(1, tv.Nodes[0].Nodes[0].ImageIndex);

				// Start Design, then the root: Design's activity is shown for review, as the setting asks.
				app.SettingsStat.ReviewActivityWhenFromTaskTree = true;
				bs.VxSettings.PolicyShortActivity = PolicyShortActivity.AlwaysLogShortActivities;
				Click(w, "menuItemStartTask");
				Form review = null;
				AppRun.WhenShown(f => f is FrmCreateChangeActivity, f => { review = f; f.Close(); });
				tv.SelectedNode = tv.Nodes[0];
				Click(w, "menuItemStartTask");
				Assert.NotNull(review);
				using (IJobPad pad = bs.GetInstanceOfJobPad())
				{
					pad.Query();
					Assert.Equal("Alpha", pad.ActiveTask.TaskName.Native);
				}

				bs.VxSettings.PolicyTaskDelete = PolicyTaskDelete.AlwaysDelete;
				tv.SelectedNode = tv.Nodes[0].Nodes[0];
				Click(w, "menuItemDeleteTask");
				Assert.Empty(tv.Nodes[0].Nodes);

				// Changes made elsewhere: a project deleted there empties the tree that shows it.
				bs.VxSettings.PolicyProjectDelete = PolicyProjectDelete.AlwaysDelete;
				ListViewItem beta = lv.Items.Cast<ListViewItem>().Single(i => i.Text == "Beta");
				beta.Selected = true;
				Assert.Equal("Beta", tv.Nodes[0].Text);
				Assert.True(((IBrowseProject)beta.Tag).Delete().Successful);
				Assert.Single(lv.Items);
				Assert.Empty(tv.Nodes);

				// A closed window no longer follows the tasks: its task tree is let go.
				FrmProjectsTasks.CloseWnd();
				Assert.Equal(listeners, TaskListeners(bs));
				bs.VxSettings.PolicyCancelJob = PolicyCancelJob.AlwaysManageExpiryAtOnce;
				Assert.True(bs.JobCancel().Successful);
			});
		}
	}
}
