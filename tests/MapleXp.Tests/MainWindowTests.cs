/*
 * Runs the whole program through AppRun.Run, which starts MapleXpApp and executes each given step
 * against the live app and its main frame. The tests check how the main window handles databases,
 * settings, help and menus. Tests in the "Program" collection share the application's static
 * state, so xUnit runs them one at a time. Menu items, bars and status panels are private fields
 * reached by name through AppRun.Field. Dialogs and message boxes are answered by callbacks
 * registered beforehand with AppRun.WhenShown or AppRun.CloseMessageBox. Steps of one run share
 * the app, so a later step sees what an earlier one left.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	using Cedar.Data.Types;
	using Cedar.Forms;
	using Maple;
	using Xunit;

	/// <summary>
	/// The main window's jobs from the program's start: MapleXpApp with its main frame, under Xvfb.
	/// </summary>
	[Collection("Program")]
	public class MainWindowTests
	{
		static MapleMDI Frame(MapleXpApp app) { return (MapleMDI)app.MainForm; }

		static MenuItem Menu(MapleXpApp app, string name) { return AppRun.Field<MenuItem>(app.MainForm, name); }

		static string SettingsFile(string name)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brasator Software Mill/MapleXp/" + name + ".v07.xml");
		}

		[Fact]
		public void SafeModeAsksFirstAndNoEndsTheStart()
		{
			// Answering No to the safe-mode question ends Main before an app is made, so GetApp
			// stays null.
			AppRun.WhenShown(f => f is SafeModeDialog, f => f.DialogResult = DialogResult.No);
			bool ran = false;
			MapleXpApp.Main(new string[] { "/SafeMode" });
			Assert.Null(MapleXpApp.GetApp());

			AppRun.WhenShown(f => f is SafeModeDialog, f => f.DialogResult = DialogResult.Yes);
			// The lower-case switch also asks the question. With Yes, the app starts with no
			// database open and the Maple menu disabled.
			AppRun.Run(new string[] { "/safemode" }, app =>
			{
				ran = true;
				Assert.False(app.Business.IsOpen);
				Assert.Equal("No database open", AppRun.Field<StatusBarPanel>(app.MainForm, "panelDatabase").Text);
				Assert.False(Menu(app, "menuTopMaple").Enabled);
			});
			Assert.True(ran);
		}

		[Fact]
		public void NewCloseRecentAndFailedOpenOfADatabase()
		{
			string path = AppRun.TempPath(".mdb");
			AppRun.Run(new string[0],
				app =>
				{
					// Registered before the New item opens the dialog.
					AppRun.WhenShown(f => f.Text == "Create a new MapleXp database", delegate(Form f)
					{
						foreach (Control c in AllControls(f))
							if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
						f.AcceptButton.PerformClick();
					});
					Frame(app).mnFileNewDb.PerformClick();
					Assert.True(app.Business.IsOpen);
					Assert.Equal(path, app.Business.Name);
					Assert.Equal(path, AppRun.Field<StatusBarPanel>(app.MainForm, "panelDatabase").Text);
					Assert.True(Menu(app, "menuTopMaple").Enabled);
				},
				app =>
				{
					Frame(app).mnFileCloseDb.PerformClick();
					Assert.False(app.Business.IsOpen);
					// Closing clears the last-used database, while the path stays in the recent
					// list and its first entry reopens it.
					Assert.Equal("", app.SettingsEnvironment.DatabaseLastUsed);
					Assert.False(Menu(app, "menuTopMaple").Enabled);
					Menu(app, "mnFileRecent").MenuItems[0].PerformClick();
					Assert.True(app.Business.IsOpen);
					Assert.Equal(path, app.SettingsEnvironment.DatabaseLastUsed);
				},
				app =>
				{
					Frame(app).mnFileCloseDb.PerformClick();
					File.Delete(path);
					// Replacing the file with text makes the open fail. The error box is closed by
					// the watcher set just before, and the path leaves the recent list.
					File.WriteAllText(path, "not a database");
					List<string> message = AppRun.CloseMessageBox();
					app.OpenDbFromRecent(path);
					Assert.NotEmpty(message);
					Assert.False(app.Business.IsOpen);
					Assert.DoesNotContain(path, System.Linq.Enumerable.Cast<string>(app.SettingsEnvironment.RecentDbList));
				});
		}

		[Fact]
		public void ExitWritesTheSettingsAndTheNextStartRestoresTheDatabaseAndItsWindows()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				// With RestoreEnvironment on, exiting saves the open windows. The next start
				// reopens the database and the projects window.
				app.SettingsStat.RestoreEnvironment = true;
				app.OpenDbFromRecent(path);
				Assert.True(Frame(app).StartProjects(app.SettingsEnvironment.SettingsProjects));
			});
			foreach (string name in new string[] { "config_stat", "config_env", "config_db" })
				Assert.True(File.Exists(SettingsFile(name)), name);

			bool ran = false;
			AppRun.Run(new string[0], app =>
			{
				ran = true;
				Assert.Equal(path, app.Business.Name);
				Assert.True(FrmProjects.IsOpen);
				// Turned off again so the next exit does not keep the windows, and the projects
				// window ends up closed.
				app.SettingsStat.RestoreEnvironment = false;
			});
			Assert.True(ran);
			Assert.False(FrmProjects.IsOpen);
		}

		[Fact]
		public void ExitAppliesTheRunningTaskPolicy()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				app.OpenDbFromRecent(path);
				IxBusiness bs = app.Business;
				// With StopAndLog and always logging short activities, the job still running at
				// exit is stopped and logged although it is short.
				bs.VxSettings.PolicyRunningTask = PolicyRunningTask.StopAndLog;
				bs.VxSettings.PolicyShortActivity = PolicyShortActivity.AlwaysLogShortActivities;
				INewProject p = bs.GetInstanceOfNewProject();
				p.Name = "Garden";
				Assert.True(p.Create().Successful);
				TpInt32 rootId;
				using (IStaticListOfProjects list = bs.GetInstanceOfStaticProjectList())
				using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
				{
					list.QueryProjects(true);
					// The tree is queried for each project. Garden is the only project here, so
					// the root found is Garden's.
					foreach (IBrowseProject bp in list) tree.QueryTasks(bp.ProjectId);
					rootId = tree.GetRootTask().TaskId;
				}
				TpInt32 added;
				Assert.True(bs.JobStart(rootId, new TpString(null), new TpString("digging"), out added).Successful);
			});

			// The database is reopened outside the program, and it must show no job running and
			// one logged activity.
			using (IxBusiness bs = VxBusinessFactory.CreateInstance(new TestLoopback()))
			{
				Assert.True(bs.OpenMsAccess(path).Successful);
				using (IJobPad pad = bs.GetInstanceOfJobPad())
				using (IListOfActivities list = bs.GetInstanceOfActivityList())
				{
					pad.Query();
					Assert.False(pad.IsRunning);
					list.QueryActivities();
					Assert.Equal(1, list.RecordCount);
				}
			}
		}

		[Fact]
		public void HelpMenuShowsEnvironmentHelpAndTheWebSite()
		{
			AppRun.Run(new string[0], app =>
			{
				bool help = false;
				List<string> f1 = null;
				AppRun.WhenShown(f => f is AssemblyListDialog, delegate(Form f)
				{
					// The dialog shows its help button. With no help installed, F1 on the list
					// brings up a message saying so.
					help = f.Controls["btnHelp"].Visible;
					// F1 with the focus on the dialog's list, as the message loop hands the key on.
					Control list = f.Controls["lvAssemblies"];
					list.Focus();
					// The message is built for the list's handle with Keys.F1 as its parameter.
					// PreProcessMessage passes it to the dialog's key handling as the loop would.
					Message key = Message.Create(list.Handle, 0x100, (IntPtr)Keys.F1, IntPtr.Zero);
					// Registered before the key is sent, so the help message box is caught and
					// closed.
					f1 = AppRun.CloseMessageBox();
					list.PreProcessMessage(ref key);
					f.Close();
				});
				Menu(app, "menuItemEnvironment").PerformClick();
				Assert.True(help);
				Assert.Contains(f1, t => t != null && t.Contains("help is not installed"));

				List<string> message = AppRun.CloseMessageBox();
				Menu(app, "menuItemHelpTopics").PerformClick();
				Assert.Contains(message, t => t != null && t.Contains("help is not installed"));

				// The web-site item is only clicked; no outcome is checked.
				Menu(app, "menuItemMapleWebSite").PerformClick();
			});
		}

		[Fact]
		public void WindowAndViewMenusArrangeWindowsAndToggleBars()
		{
			string path = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				app.OpenDbFromRecent(path);
				Frame(app).StartProjects(app.SettingsEnvironment.SettingsProjects);
				Frame(app).StartProjectsTasks(app.SettingsEnvironment.SettingsProjectsTasks);
				Form[] children = app.MainForm.MdiChildren;
				Assert.Equal(2, children.Length);

				Menu(app, "menuItemTileVert").PerformClick();
				// Vertical tiling leaves equal tops and different lefts, and horizontal tiling the
				// reverse.
				Assert.Equal(children[0].Top, children[1].Top);
				Assert.NotEqual(children[0].Left, children[1].Left);
				Menu(app, "menuItemTileHorz").PerformClick();
				Assert.Equal(children[0].Left, children[1].Left);
				Assert.NotEqual(children[0].Top, children[1].Top);

				ToolBar toolbar = AppRun.Field<ToolBar>(app.MainForm, "appToolbar");
				Menu(app, "menuItemToolbar").PerformClick();
				Assert.False(toolbar.Visible);
				Menu(app, "menuItemStatusbar").PerformClick();
				Assert.False(AppRun.Field<StatusBar>(app.MainForm, "appStatusBar").Visible);
				// OnPopup is invoked by reflection, as opening the menu would, so the check marks
				// are refreshed from the bars' state.
				typeof(MenuItem).GetMethod("OnPopup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(Menu(app, "menuTopView"), new object[] { EventArgs.Empty });
				Assert.False(Menu(app, "menuItemToolbar").Checked);
				Menu(app, "menuItemToolbar").PerformClick();
				Assert.True(toolbar.Visible);
			});
		}

		[Fact]
		public void RecentEntryOfTheMergedMenuOpensItsDatabaseWhileAChildWindowIsActive()
		{
			string first = AppRun.NewDb(), second = AppRun.NewDb();
			AppRun.Run(new string[0], app =>
			{
				// second is opened last, so it is the first recent entry and is checked, while
				// first is the second entry.
				app.OpenDbFromRecent(first);
				app.OpenDbFromRecent(second);
				Frame(app).StartProjects(app.SettingsEnvironment.SettingsProjects);
				// Mono shows the main menu merged with the child's menu as copies of the items.
				MenuItem file = Shown(app.MainForm.ActiveMdiChild.MergedMenu.MenuItems, Menu(app, "menuTopFile"));
				MenuItem recent = Shown(file.MenuItems, Menu(app, "mnFileRecent"));
				Assert.True(recent.MenuItems[0].Checked);
				Assert.False(recent.MenuItems[1].Checked);
				recent.MenuItems[1].PerformClick();
				Assert.Equal(first, app.Business.Name);
			});
		}

		/// <summary>The copy of an item in a merged menu, after its Popup.</summary>
		static MenuItem Shown(Menu.MenuItemCollection items, MenuItem own)
		{
			foreach (MenuItem shown in items)
				if (shown != own && shown.Text == own.Text)
				{
					typeof(MenuItem).GetMethod("OnPopup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(shown, new object[] { EventArgs.Empty });
					return shown;
				}
			throw new Exception("no copy of " + own.Text);
		}

		static List<Control> AllControls(Control parent)
		{
			List<Control> all = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				all.Add(c);
				all.AddRange(AllControls(c));
			}
			return all;
		}
	}
}
