/*
 * Runs the new-version check three times in one program run: with newer stable and development
 * versions, with none, and after the HTTP server process is killed. A Python server listens on a
 * free loopback port, and replacing the default proxy sends the program's web requests to it.
 * Check opens the dialog from the menu and collects the labels and change log from timer
 * callbacks. The assertions run only after Run returns.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Windows.Forms;

	using Xunit;

	/// <summary>
	/// Help > On the web > Check for new version from the program's start, against the version
	/// server stand-in (stubs/versionserver) on loopback, reached through the proxy setting.
	/// </summary>
	[Collection("Program")]
	public class NewVersionTests
	{
		/// <summary>Acts once the condition holds, polling on the UI thread (the dialog loads in the background).</summary>
		static void WhenTrue(Func<bool> condition, Action act)
		{
			// A Windows Forms timer ticks on the UI thread, so condition and act can touch
			// controls directly; disposing it inside the tick makes act run only once.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate { if (!condition()) return; timer.Dispose(); act(); };
			timer.Start();
		}

		/// <summary>Opens the dialog from the menu and gives the three versions and, from the change-log tab, the log.</summary>
		static List<string> Check(MapleXpApp app)
		{
			List<string> seen = new List<string>();
			AppRun.WhenShown(f => f is NewVersionDialog, delegate(Form d)
			{
				Label stable = AppRun.Field<Label>(d, "lblNewStable");
				RichTextBox log = AppRun.Field<RichTextBox>(d, "changeLog");
				// The stable label reads "-" until the background load fills it, so a change there
				// marks that the three labels are set.
				WhenTrue(() => stable.Text != "-", delegate
				{
					seen.Add(AppRun.Field<Label>(d, "lblCurrent").Text + " " + stable.Text + " " + AppRun.Field<Label>(d, "lblNewDevelopment").Text);
					AppRun.Field<TabControl>(d, "tbControl").SelectedIndex = 1;
					// The log is taken as complete when it ends in a newline or a full stop, which
					// are the endings of the two expected texts.
					WhenTrue(() => log.Text.EndsWith("\n") || log.Text.EndsWith("."), delegate { seen.Add(log.Text); d.Close(); });
				});
			});
			AppRun.Field<MenuItem>(app.MainForm, "menuItemCheckNewVersion").PerformClick();
			// The list is still empty here; it fills in later ticks and is read only after the run
			// is over.
			return seen;
		}

		[Fact]
		public void VersionsChangeLogMostRecentAndFailure()
		{
			string dir = AppRun.TempPath("");
			Directory.CreateDirectory(Path.Combine(dir, "auto"));
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(NewVersionTests).Assembly.Location), "../../../../../stubs/versionserver/server.py"), Path.Combine(dir, "server.py"));
			// Binding to port 0 makes the system choose a free port, which is then released for
			// the server to take.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			Process server = Process.Start("python3", Path.Combine(dir, "server.py") + " " + port);
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
			try
			{
				// Waits up to 100 × 50 ms, about 5 s, for the server to accept connections; if it
				// never does, the later checks fail.
				for (int i = 0; i < 100; i++) { try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { System.Threading.Thread.Sleep(50); } }
				Version now = Cedar.ApplicationCore.GetVersion(), stable = new Version(now.Major, now.Minor + 1, 0, 0), devel = new Version(now.Major, now.Minor + 2, 0, 1);
				File.WriteAllText(Path.Combine(dir, "auto/log-09-en.xml"), string.Format(
					"<root><version version='{0}'><line type='New'>Devel</line></version><version version='{1}'><line type='Fix'>Stable</line></version>"
					+ "<version version='{2}'><line type='New'>Installed</line></version></root>", devel, stable, now));
				List<string> newer = null, none = null, failure = null;
				AppRun.Run(new string[0],
					app =>
					{
						File.WriteAllText(Path.Combine(dir, "auto/versions-06.xml"), "<versions stable='" + stable + "' devel='" + devel + "'/>");
						newer = Check(app);
						File.WriteAllText(Path.Combine(dir, "auto/versions-06.xml"), "<versions stable='none' devel=''/>");
						none = Check(app);
						// Once the server is gone the next check fails, and CloseMessageBox
						// collects the text of the error box it raises.
						server.Kill();
						server.WaitForExit();
						failure = AppRun.CloseMessageBox();
						AppRun.Field<MenuItem>(app.MainForm, "menuItemCheckNewVersion").PerformClick();
						foreach (Form f in Application.OpenForms) Assert.IsNotType<NewVersionDialog>(f);
					});
				Assert.Equal(new[] { now + " " + stable + " " + devel,
					"Stable versions " + now + " - " + stable + "\n\n• Fix: Stable\n\nDevelopment versions " + stable + " - " + devel + "\n\n• New: Devel\n\n" }, newer);
				Assert.Equal(new[] { now + " none none", "You have the most recent version." }, none);
				Assert.Contains("Error loading http://www.product.example/auto/versions-06.xml", string.Join("\n", failure));
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				if (!server.HasExited) server.Kill();
				Directory.Delete(dir, true);
			}
		}
	}
}
