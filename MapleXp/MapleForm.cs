using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MapleXp
{
	/// <summary>
	/// Base of the MDI child windows. It puts the window back where its settings say, records the
	/// geometry and the window's own settings (RememberSettings) when the window closes, and marks
	/// them valid so the window comes back at the next start. F1 and RequestHelp open the window's
	/// help topic.
	/// </summary>
	public abstract class MapleForm : Form
	{
		private WinSetting winSettings;
		private System.Drawing.Point normalLocation;
		private System.Drawing.Size normalClientSize;
		private FormWindowState lastState;

		protected MapleForm(WinSetting sett)
		{
			Cedar.Dbg.ParameterIsNull(sett, "sett");
			winSettings = sett;
		}

		protected abstract HelpEntry WndHelpEntry { get; }

		/// <summary>
		/// Copies the window's own state (selection, filters, columns) into its settings object.
		/// </summary>
		internal abstract void RememberSettings();

		/// <summary>
		/// Called right after InitializeComponent: valid settings give the saved place, size and
		/// state.
		/// </summary>
		protected void InitializeComponentMaple()
		{
			if (winSettings.ValidCore)
			{
				StartPosition = FormStartPosition.Manual;
			}
		}

		/// <summary>
		/// The saved geometry is applied after Form.OnLoad, whose autoscaling (the font wider
		/// than AutoScaleBaseSize) would otherwise scale the size, already scaled once, again.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (winSettings.ValidCore)
			{
				Location = winSettings.location;
				ClientSize = winSettings.clientSize;
			}
			if (Menu != null)
				foreach (MenuItem item in Menu.MenuItems)
					item.Popup += new EventHandler(MenuItem_Popup);
		}

		/// <summary>
		/// Mono hands the state to the MDI window manager only after Shown; set before, a
		/// minimized window would be no icon, and restored it would take its first place and size.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (winSettings.ValidCore)
				BeginInvoke(new MethodInvoker(delegate { WindowState = winSettings.state; }));
		}

		private void MenuItem_Popup(object sender, EventArgs e)
		{
			ShowMenuState(Menu, sender);
		}

		/// <summary>
		/// Mono shows a child window's menu merged into the main menu as copies of the items of
		/// both, so what a Popup handler sets on the own items (Enabled, Checked) would not reach
		/// the items shown. Run after that handler, this copies the state over, item by text.
		/// </summary>
		internal static void ShowMenuState(Menu ownMenu, object sender)
		{
			MenuItem shown = (MenuItem)sender;
			foreach (MenuItem own in ownMenu.MenuItems)
			{
				if (own == shown || own.Text != shown.Text) continue;
				foreach (MenuItem shownSub in shown.MenuItems)
					foreach (MenuItem ownSub in own.MenuItems)
						if (ownSub.Text == shownSub.Text)
						{
							shownSub.Enabled = ownSub.Enabled;
							shownSub.Checked = ownSub.Checked;
						}
			}
		}

		public void RequestHelp()
		{
			MapleXpApp.Help(WndHelpEntry);
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			RequestHelp();
			hevent.Handled = true;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (!e.Cancel) SaveSettings();
		}

		/// <summary>
		/// The windows' CloseWnd (database closed) disposes them without Closing; this records the
		/// settings first, while the window's lists still exist.
		/// </summary>
		public new void Dispose()
		{
			SaveSettings();
			base.Dispose();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			KeepNormalBounds();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			KeepNormalBounds();
		}

		/// <summary>
		/// Location and size are taken in the Normal state only, like the main window's, so a
		/// window closed minimized or maximized records its last normal ones. Mono restores a
		/// minimized MDI child to the place and size of its icon; it gets its normal ones back.
		/// </summary>
		private void KeepNormalBounds()
		{
			if (WindowState != FormWindowState.Normal)
			{
				lastState = WindowState;
				return;
			}
			if (lastState == FormWindowState.Minimized)
			{
				System.Drawing.Point location = normalLocation;
				System.Drawing.Size clientSize = normalClientSize;
				lastState = FormWindowState.Normal;
				Location = location;
				ClientSize = clientSize;
				return;
			}
			normalLocation = Location;
			normalClientSize = ClientSize;
		}

		/// <summary>
		/// A window that never showed (its Create failed) keeps the settings it had.
		/// </summary>
		private void SaveSettings()
		{
			if (!Visible) return;

			RememberSettings();
			KeepNormalBounds();
			winSettings.state = WindowState;
			winSettings.location = normalLocation;
			winSettings.clientSize = normalClientSize;
			winSettings.ValidCore = true;
			winSettings.ValidData = true;
		}
	}
}
