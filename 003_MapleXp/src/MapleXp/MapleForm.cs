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
				WindowState = winSettings.state;
			}
			if (Menu != null)
				foreach (MenuItem item in Menu.MenuItems)
					item.Popup += new EventHandler(MenuItem_Popup);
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

		/// <summary>
		/// A window that never showed (its Create failed) keeps the settings it had. Location and
		/// size are taken in the Normal state only, like the main window's.
		/// </summary>
		private void SaveSettings()
		{
			if (!Visible) return;

			RememberSettings();
			winSettings.state = WindowState;
			if (WindowState == FormWindowState.Normal)
			{
				winSettings.location = Location;
				winSettings.clientSize = ClientSize;
			}
			winSettings.ValidCore = true;
			winSettings.ValidData = true;
		}
	}
}
