namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// Runs the program as MapleXpApp.Main does, under Xvfb, and acts on it from a timer: each step
	/// runs once the main window shows, then the main window is closed as File > Exit does.
	/// Settings go to a folder of the tests' own, and stubs/bin (the browser stand-in) is on PATH.
	/// </summary>
	static class AppRun
	{
		static AppRun()
		{
			if (Environment.GetEnvironmentVariable("XDG_DATA_HOME") == null)
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", TempPath(""));
			string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(AppRun).Assembly.Location), "../../../../../stubs/bin"));
			Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		public static string TempPath(string extension)
		{
			return Path.Combine(Path.GetTempPath(), "maplexp-app-" + Guid.NewGuid().ToString("N") + extension);
		}

		/// <summary>A copy of the bundled empty database.</summary>
		public static string NewDb()
		{
			string path = TempPath(".mdb");
			using (Stream s = DbResource.GetDbResource())
			using (FileStream f = File.Create(path))
				s.CopyTo(f);
			return path;
		}

		public static int Run(string[] args, params Action<MapleXpApp>[] steps)
		{
			int next = 0;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				MapleXpApp app = MapleXpApp.GetApp();
				if (app == null || app.MainForm == null || !app.MainForm.Visible) return;
				timer.Stop();
				try
				{
					if (next < steps.Length)
					{
						steps[next++](app);
						timer.Start();
						return;
					}
				}
				catch (Exception e)
				{
					failure = e;
				}
				timer.Dispose();
				Field<MenuItem>(app.MainForm, "menuItemExit").PerformClick();
			};
			timer.Start();
			int result = MapleXpApp.Main(args);
			timer.Dispose();
			if (failure != null) throw new Exception("A step failed", failure);
			Assert(next == steps.Length, "the program ended before every step ran");
			return result;
		}

		/// <summary>Acts on the first shown form (a dialog or message box) that fits.</summary>
		public static void WhenShown(Predicate<Form> which, Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			int ticks = 0;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!f.Visible || !which(f) || !FolderListed(f, ref ticks)) continue;
					timer.Dispose();
					act(f);
					return;
				}
			};
			timer.Start();
		}

		/// <summary>Mono's file dialog lists its folder on a thread that fails once the dialog is gone: half a second for it.</summary>
		static bool FolderListed(Form f, ref int ticks)
		{
			return f.GetType().Name != "DialogForm" || ++ticks >= 10;
		}

		/// <summary>Closes the next message box and gives its text.</summary>
		public static List<string> CloseMessageBox()
		{
			List<string> texts = new List<string>();
			WhenShown(f => f.GetType().Name == "MessageBoxForm", delegate(Form f)
			{
				texts.Add(f.Text);
				foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					if (fi.FieldType == typeof(string)) texts.Add((string)fi.GetValue(f));
				f.Close();
			});
			return texts;
		}

		/// <summary>
		/// Whether the error mark beside a control shows: Mono draws it as a child of the
		/// control's parent, which must hold it whole, with no control in front of it (those
		/// before it in the parent's list).
		/// </summary>
		public static bool MarkShows(Control control)
		{
			Control.ControlCollection all = control.Parent.Controls;
			foreach (Control mark in all)
			{
				if (mark.GetType().Name != "ErrorWindow" || !mark.Visible) continue;
				for (int i = 0; i < all.GetChildIndex(mark); i++)
					if (all[i].Visible && all[i].Bounds.IntersectsWith(mark.Bounds)) return false;
				return control.Parent.ClientRectangle.Contains(mark.Bounds);
			}
			return false;
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		static void Assert(bool condition, string message)
		{
			if (!condition) throw new Exception(message);
		}
	}
}
