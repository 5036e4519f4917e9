/*
 * Checks the tray icon during a real run: the tooltip, the right-click menu with its quick-task,
 * stop and edit items, how each tray mode shows the main window, and the balloons for a running
 * task and for reminders. The icon, menu items and managers are private, so the helpers reach them
 * by reflection. They call handlers such as OnPopup, Reconfigure and theTimer_Tick directly and do
 * not wait for the shell or a timer. Balloons are held in the icon's queue and read back from it.
 * Db prepares a database for these runs.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	using Cedar.Components;
	using Cedar.Data.Types;
	using Cedar.Win32;
	using Maple;
	using Xunit;

	/// <summary>
	/// The tray's jobs from the program's start, on the Windows stand-in (no icon is drawn): the
	/// menu's items and Popup, the minimise modes, the reminders through the timer's handler.
	/// </summary>
	[Collection("Program")]
	public class TrayTests
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		static MapleNotify Notify(MapleXpApp app) { return AppRun.Field<MapleNotify>(app, "sysTrayNtf"); }

		static SuperNotifyIcon Icon(MapleXpApp app) { return AppRun.Field<SuperNotifyIcon>(Notify(app), "trayIcon"); }

		static bool Running(MapleXpApp app)
		{
			// A fresh job pad queries the database, so the answer is the stored state.
			using (IJobPad jobPad = app.Business.GetInstanceOfJobPad()) { jobPad.Query(); return jobPad.IsRunning; }
		}

		static MenuItem Item(MapleXpApp app, string name) { return AppRun.Field<MenuItem>(Notify(app), name); }

		/// <summary>Raises the menu's Popup as the icon's right click does; gives the quick-task submenu.</summary>
		static MenuItem Popup(MapleXpApp app)
		{
			ContextMenu menu = Icon(app).ContextMenu;
			// OnPopup is protected; invoking it runs the same Popup handlers that fill the
			// quick-task submenu and enable the items.
			typeof(ContextMenu).GetMethod("OnPopup", Any).Invoke(menu, new object[] { EventArgs.Empty });
			// The quick-task submenu is the menu's third item.
			return menu.MenuItems[2];
		}

		static string Checked(MenuItem submenu)
		{
			foreach (MenuItem i in submenu.MenuItems) if (i.Checked) return i.Text;
			return null;
		}

		/// <summary>Balloons queue behind one taken as showing, so they can be read from the queue.</summary>
		static void HoldBalloons(MapleXpApp app) { typeof(SuperNotifyIcon).GetField("numberOfBalloons", Any).SetValue(Icon(app), 1); }

		static List<string> Balloons(MapleXpApp app)
		{
			object queue = AppRun.Field<object>(Icon(app), "balloonQueue");
			List<string> texts = new List<string>();
			// Each Remove call fills entry with the title, the text and a third value, and returns
			// false once the queue is empty, so reading the balloons also empties the queue.
			object[] entry = new object[3];
			while ((bool)queue.GetType().GetMethod("Remove", Any).Invoke(queue, entry)) texts.Add(entry[0] + ": " + entry[1]);
			return texts;
		}

		/// <summary>A database with the project Alpha and its quick tasks; the first one runs if asked.</summary>
		static string Db(bool running, params string[] quickTasks)
		{
			string path = AppRun.NewDb();
			// The data is written through a separate business instance, which is disposed before
			// the program opens the file.
			using (IxBusiness bs = VxBusinessFactory.CreateInstance(new TestLoopback()))
			{
				bs.OpenMsAccess(path);
				IListOfProjects projects = bs.GetInstanceOfProjectList();
				projects.QueryProjects(true);
				TpInt32 projectId = TpInt32.Null, taskId = TpInt32.Null, none;
				projects.ProjectAdded += (s, a) => projectId = a.Project.ProjectId;
				INewProject p = bs.GetInstanceOfNewProject();
				p.Name = "Alpha";
				p.Create();
				using (ITreeOfTasks tree = bs.GetInstanceOfTaskTree())
				{
					tree.QueryTasks(projectId);
					// Only the first added task's id is kept; it is the task started when running
					// is true.
					tree.TaskAdded += (s, a) => { if (taskId.IsNull) taskId = a.Task.TaskId; };
					foreach (string name in quickTasks)
					{
						INewTask t = bs.GetInstanceOfNewTask(tree.GetRootTask().TaskId);
						t.Name = name;
						t.QuickLink = true;
						t.Create();
					}
				}
				if (running) bs.JobStart(taskId, TpString.Null, TpString.Null, out none);
			}
			return path;
		}

		[Fact]
		public void TooltipMenuQuickTasksStopAndEdit()
		{
			string path = Db(false, "Build", "Design"), file = Path.GetFileName(path);
			List<string> reviews = new List<string>();
			AppRun.Run(new string[0],
				app =>
				{
					// Tray mode and review are switched on here and switched off again at the end
					// of the second callback.
					app.SettingsStat.SysTraySupport = CfgSysTraySupport.TrayAlwaysNoTaskBar;
					app.SettingsStat.ReviewActivityWhenFromSysTray = true;
					Assert.True(Icon(app).Visible);
					Assert.Equal("MapleXp - no database open", Icon(app).Tooltip);
					MenuItem quick = Popup(app);
					// With no database open, stop is disabled and exit is enabled, and the submenu
					// holds one disabled placeholder.
					Assert.Equal(new[] { false, true }, new[] { Item(app, "miStopTask").Enabled, Item(app, "miExitMapleXp").Enabled });
					Assert.Equal("no quick tasks available", quick.MenuItems[0].Text);
					Assert.False(quick.MenuItems[0].Enabled);

					app.OpenDbFromRecent(path);
					Assert.Equal("MapleXp - " + file + "\nNo task is running", Icon(app).Tooltip);
					quick = Popup(app);
					Assert.Equal(new[] { "Alpha - Build", "Alpha - Design" }, new[] { quick.MenuItems[0].Text, quick.MenuItems[1].Text });
					Assert.Null(Checked(quick));

					quick.MenuItems[0].PerformClick();			// nothing ran before: nothing to review
					// StartsWith because the running time advances; during the first ten seconds
					// it reads 0:00:0.
					Assert.StartsWith("MapleXp - " + file + "\nProject: Alpha\nTask: Build\nRunning for 0:00:0", Icon(app).Tooltip);
					quick = Popup(app);
					Assert.Equal("Alpha - Build", Checked(quick));
					Assert.True(Item(app, "miStopEditTask").Enabled);

					// Switching logs Build and reviews it; the tray menu is locked meanwhile.
					AppRun.WhenShown(f => f is FrmCreateChangeActivity, delegate(Form f)
					{
						Popup(app);
						reviews.Add(f.Text + " " + Item(app, "miOpenMapleXp").Enabled + Item(app, "miStopTask").Enabled + Item(app, "miExitMapleXp").Enabled);
						f.Close();
					});
					// The review form is modal and opens during this click; the WhenShown callback
					// reads the menu while the form is open, then closes it so the click returns.
					quick.MenuItems[1].PerformClick();
					Assert.Equal(new[] { "Edit activity FalseFalseFalse" }, reviews);
					Assert.Equal("Alpha - Design", Checked(Popup(app)));
					Assert.True(Item(app, "miOpenMapleXp").Enabled);
				},
				app =>
				{
					AppRun.WhenShown(f => f is FrmCreateChangeActivity, delegate(Form f) { reviews.Add(f.Text); f.Close(); });
					Item(app, "miStopEditTask").PerformClick();
					Assert.Equal("Edit activity", reviews[1]);
					Assert.False(Running(app));
					Assert.Null(Checked(Popup(app)));
					Assert.False(Item(app, "miStopTask").Enabled);
					Assert.Equal("MapleXp - " + file + "\nNo task is running", Icon(app).Tooltip);

					// Starting a task again and stopping it plainly must leave two reviews.
					Popup(app).MenuItems[0].PerformClick();
					Item(app, "miStopTask").PerformClick();
					Assert.False(Running(app));
					Assert.Equal(2, reviews.Count);				// a plain stop reviews nothing
					app.SettingsStat.SysTraySupport = CfgSysTraySupport.NoSysTraySupport;
					app.SettingsStat.ReviewActivityWhenFromSysTray = false;
				});
		}

		static string Shown(MapleXpApp app, bool icon)
		{
			return (app.MainForm.Visible ? "V" : "-") + (app.MainForm.ShowInTaskbar ? "T" : "-") + (!icon ? "" : Icon(app).Visible ? "I" : "-");
		}

		[Fact]
		public void MinimiseModesOpenAndQuit()
		{
			List<string> seen = new List<string>();
			AppRun.Run(new string[0], app =>
			{
				object manager = AppRun.Field<object>(app, "sysTrayMgr");
				System.Drawing.Point place = app.MainForm.Location;
				// Each row gives the mode, its state when open, after the minimise step and after
				// Open MapleXp, and the window state; for example, SysTrayOrTaskBar reads VT-,
				// then --, then VT- again.
				foreach (CfgSysTraySupport mode in Enum.GetValues(typeof(CfgSysTraySupport)))
				{
					app.SettingsStat.SysTraySupport = mode;
					string open = Shown(app, true);
					// Xvfb has no window manager to minimise a window: the step its Resize handler takes then.
					manager.GetType().GetMethod("Reconfigure", Any).Invoke(manager, new object[] { false });
					string minimised = Shown(app, false);
					Item(app, "miOpenMapleXp").PerformClick();
					seen.Add(mode + " " + open + " " + minimised + " " + Shown(app, true) + " " + app.MainForm.WindowState);
				}
				app.SettingsStat.SysTraySupport = CfgSysTraySupport.NoSysTraySupport;
				// Mono creates the window anew for a taskbar change: it stays where it was.
				Assert.Equal(place, app.MainForm.Location);
				Form frame = app.MainForm;
				Item(app, "miExitMapleXp").PerformClick();
				// The exit closes the window through the message loop, so events are pumped for up
				// to about 1 s until the window is hidden.
				for (int i = 0; i < 50 && frame.Visible; i++) { System.Threading.Thread.Sleep(20); Application.DoEvents(); }
				Assert.False(frame.Visible);
			});
			Assert.Equal(new[] {
				"NoSysTraySupport VT- VT VT- Normal", "SysTrayOrTaskBar VT- -- VT- Normal", "TrayAlwaysNoTaskBar V-I -- V-I Normal",
				"TrayAlwaysTaskBarMin VTI -- VTI Normal", "TrayAlwaysTaskBarAlways VTI VT VTI Normal" }, seen);
		}

		static void Tick(MapleXpApp app)
		{
			object manager = AppRun.Field<object>(app, "notifyManager");
			// Calling the reminder handler directly makes each check run exactly when the test
			// asks for it.
			manager.GetType().GetMethod("theTimer_Tick", Any).Invoke(manager, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void RunningTaskBalloonAfterOpenAndReminders()
		{
			string path = Db(true, "Build");
			List<string> opened = null, first = null, second = null;
			string setTime = null, now = null;
			AppRun.Run(new string[0], app =>
			{
				SettingsStat s = app.SettingsStat;
				TimeSpan tooLate = s.RemindTooLateTime;
				int everyMins = s.RemindEveryMinMins, tooLongMins = s.RemindTooLongMins, warnMins = s.DbOpenWarnMinutes;
				s.DbOpenWarnIfRunning = true;
				// With zero minutes, any running task counts as long-running, so opening the
				// database raises the warning balloon at once.
				s.DbOpenWarnMinutes = 0;
				HoldBalloons(app);
				app.OpenDbFromRecent(path);
				opened = Balloons(app);

				s.OpenSettings();
				s.RemindEveryMinCheck = s.RemindTooLongCheck = s.RemindTooLateCheck = true;
				s.RemindEveryMinMins = s.RemindTooLongMins = 0;
				// The finish time is one second ahead; the 1.1 s sleep puts the tick after it, and
				// now is read after the sleep so that it matches the message.
				s.RemindTooLateTime = DateTime.Now.AddSeconds(1).TimeOfDay;
				s.SettingsFinished();
				setTime = DateTime.Today.Add(s.RemindTooLateTime).ToShortTimeString();
				System.Threading.Thread.Sleep(1100);
				now = DateTime.Now.ToShortTimeString();
				Tick(app);
				first = Balloons(app);
				Tick(app);
				second = Balloons(app);

				// Reminder and warning settings are put back inside the run, before the program
				// closes.
				s.RemindEveryMinCheck = s.RemindTooLongCheck = s.RemindTooLateCheck = s.DbOpenWarnIfRunning = false;
				s.RemindTooLateTime = tooLate;
				s.RemindEveryMinMins = everyMins;
				s.RemindTooLongMins = tooLongMins;
				s.DbOpenWarnMinutes = warnMins;
			});
			Assert.Single(opened);
			Assert.StartsWith("MapleXp: A task has been running in this database for a long time.", opened[0]);
			Assert.Contains(Path.GetFileName(path), opened[0]);
			Assert.Contains("Alpha • Build", opened[0]);
			string everyMin = "MapleXp reminder: You are still working on the task \"Build\" of the project \"Alpha\". It has been running for 0 min.";
			Assert.Equal(new[] {
				everyMin,
				"MapleXp reminder: It is already " + now + ". You wanted to finish work at " + setTime + ".",
				"MapleXp reminder: The task \"Build\" of the project \"Alpha\" has been running for 0 min, longer than the 0 minutes you set." }, first);
			Assert.Equal(new[] { everyMin }, second);			// the too-long and too-late ones come once
		}

		[Fact]
		public void ABalloonTheShellReportsIsNotCountedAgainByTheFallbackTimer()
		{
			// An icon of its own, outside any program run, so no other code queues balloons on it.
			using (SuperNotifyIcon icon = new SuperNotifyIcon())
			{
				icon.Icon = SystemIcons.Application;
				icon.QueueBalloon("A", "a", NiifFlags.Info);
				object[] timeout = { Message.Create(IntPtr.Zero, 0x8000, IntPtr.Zero, (IntPtr)0x404) };	// NIN_BALLOONTIMEOUT
				typeof(SuperNotifyIcon).GetMethod("HandleWndProc", Any).Invoke(icon, timeout);
				icon.QueueBalloon("B", "b", NiifFlags.Info);
				// If the fallback timer is running, its tick is fired by hand, as if its time had
				// passed before the shell reports B's timeout; that later report must not count B
				// a second time.
				Timer fallback = AppRun.Field<Timer>(icon, "balloonTimer");
				if (fallback != null && fallback.Enabled)			// 25 s pass before the shell reports B
					typeof(SuperNotifyIcon).GetMethod("balloonTimer_Tick", Any).Invoke(icon, new object[] { null, EventArgs.Empty });
				typeof(SuperNotifyIcon).GetMethod("HandleWndProc", Any).Invoke(icon, timeout);
				icon.QueueBalloon("C", "c", NiifFlags.Info);
				icon.QueueBalloon("D", "d", NiifFlags.Info);
				Assert.True(icon.EffectiveVisibility);
				object queue = AppRun.Field<object>(icon, "balloonQueue");
				object[] entry = new object[3];
				Assert.True((bool)queue.GetType().GetMethod("Remove", Any).Invoke(queue, entry));
				// C takes the showing slot, so D is the only balloon left in the queue.
				Assert.Equal("D", entry[0]);							// C shows, D waits for it
			}
		}
	}
}
