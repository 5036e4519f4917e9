/*
 * The main MDI frame: it opens the project, task, activity-record, statistics and job-pad windows
 * from menu items and toolbar buttons, and mirrors whether the business layer has a database open
 * in its menus, toolbar and status bar. The constructor subscribes to the business open/close
 * events and to the recent-databases limit change; Dispose removes those same three handlers.
 * Window state, position and size are copied into the shared settings object on every move, resize
 * and close while the form is visible. Close-type messages set a flag that IsAppClosing exposes
 * during shutdown. The File > recent submenu is rebuilt from the settings' recent list, capped by
 * the configured maximum.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Maple
{
	public partial class MapleMDI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 message ids; WndProc raises isHandlingClose only while the base class processes
		/// one of these three.
		/// </summary>
		private const int WM_CLOSE = 0x0010;
		private const int WM_QUERYENDSESSION = 0x0011;
		private const int WM_QUIT = 0x0012;

		/// <summary>
		/// winSettings is assigned before InitializeComponent, which sets Location and ClientSize
		/// and so can raise the move and resize overrides that read it.
		/// </summary>
		public MapleMDI(MapleXp.WinPrivSettingMain winSettings)
		{			
			this.winSettings = winSettings;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The frame lays out no controls of its own; scaling it to the font as it loads would
			// grow the restored size again at every start.
			this.AutoScale = false;

			// Preserve the database panel text as this appears
			//	to vary. We'll use this string to communicate
			//	that a database is not open.
			//
			noDbText = this.panelDatabase.Text;

			// Link to the Business Layer for controlling UI
			//
			mapleApp = MapleXp.MapleXpApp.GetApp();
			// Each subscription here has a matching removal in Dispose, so the frame is not kept
			// alive by the business object after it closes.
			mapleApp.Business.BusinessOpened += new EventHandler(Business_BusinessOpened);
			mapleApp.Business.BusinessClosed += new EventHandler(Business_BusinessClosed);

			mapleApp.SettingsStat.MaxRecentDatabasesChanged += new EventHandler(SettingsStat_MaxRecentDatabasesChanged);

			// Applies the initial visibility of the recent submenu and its separator and fills it
			// if the limit is above zero.
			SetupMenuAfterRecentStatusChanged();
		}


		/// <summary>
		/// The flag is true only for the duration of base processing of a close, end-session or
		/// quit message; the finally resets it even if a handler throws.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			bool isHandling = m.Msg == WM_CLOSE 
				|| m.Msg == WM_QUERYENDSESSION
				|| m.Msg == WM_QUIT;

			if (isHandling)
			{
				try
				{
					isHandlingClose = true;
					base.WndProc(ref m);
				}
				finally
				{
					isHandlingClose = false;
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			// Saved on every move, so the stored position is current even if the process ends
			// without a normal close.
			this.SaveWindowLocation();
			base.OnLocationChanged(e);			
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			this.SaveWindowLocation();
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Lets code running inside close processing, such as child windows' closing handlers, tell
		/// that the frame itself is shutting down.
		/// </summary>
		public bool IsAppClosing
		{
			get { return this.isHandlingClose; }
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			this.SaveWindowLocation();
			base.OnClosing(e);
		}

		/// <summary>
		/// Nothing is stored while hidden. The window state is always stored, but bounds only in
		/// Normal state: maximize at 800x600 and close, and the settings hold Maximized plus the
		/// 800x600 restored size.
		/// </summary>
		private void SaveWindowLocation()
		{
			if (this.Visible)
			{
				this.winSettings.state = this.WindowState;

				if (this.WindowState == FormWindowState.Normal)
				{
					this.winSettings.location = this.Location;
					this.winSettings.clientSize = this.ClientSize;
				}

				// Marks the settings record as holding usable values.
				this.winSettings.ValidCore = true; 
			}
		}

		private void menuItemExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			ShowAbout();
		}

		private void menuItemCascade_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.Cascade);
		}

		private void menuItemTileHorz_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}
    
		private void menuItemTileVert_Click(object sender, System.EventArgs e)
		{           
			LayoutMdi(MdiLayout.TileVertical);
		}


		private void menuItemArrangeIcons_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		/// <summary>
		/// Handles Popup for both the View and the Maple top menus (wired in InitializeComponent),
		/// syncing each check mark with what is actually shown.
		/// </summary>
		private void menuTopView_Popup(object sender, System.EventArgs e)
		{
			this.menuItemToolbar.Checked = this.appToolbar.Visible;
			this.menuItemStatusbar.Checked = this.appStatusBar.Visible;

			this.menuItemJopPad.Checked = JobPad.IsVisible;
			MapleXp.MapleForm.ShowMenuState(this.Menu, sender);
		}

		private void menuItemToolbar_Click(object sender, System.EventArgs e)
		{
			this.appToolbar.Visible = ! this.appToolbar.Visible;
		}

		private void menuItemStatusbar_Click(object sender, System.EventArgs e)
		{
			this.appStatusBar.Visible = ! this.appStatusBar.Visible;
		}

		private void menuItemProjects_Click(object sender, System.EventArgs e)
		{
			this.StartProjects(this.mapleApp.SettingsEnvironment.SettingsProjects);
		}

		private void menuItemProjectsTasks_Click(object sender, System.EventArgs e)
		{
			this.StartProjectsTasks(this.mapleApp.SettingsEnvironment.SettingsProjectsTasks);
		}

		/// <summary>
		/// Dispatches by button identity; separators and unlisted buttons fall through and do
		/// nothing.
		/// </summary>
		private void appToolbar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.tbbAbout)
			{
				this.ShowAbout();
			}
			else if (e.Button == this.tbbHelp)
			{
				this.mapleApp.HelpSystem.TableOfContents();
			}
			else if (e.Button == this.tbbProjects)
			{
				this.StartProjects(this.mapleApp.SettingsEnvironment.SettingsProjects);
			}
			else if (e.Button == this.tbbProjectsTasks)
			{
				this.StartProjectsTasks(this.mapleApp.SettingsEnvironment.SettingsProjectsTasks);
			}
			else if (e.Button == this.tbbTaskPad)
			{
				this.StartJobPad(this.mapleApp.SettingsEnvironment.SettingsJobPad);
			}
			else if (e.Button == this.tbbActivityRecords)
			{
				this.StartActivityRecord(mapleApp.SettingsEnvironment.SettingsActivityRecord);
			}
			else if (e.Button == this.tbbStatistics)
			{
				this.StartStatistics(mapleApp.SettingsEnvironment.SettingsStatistics);
			}
		}

		/// <summary>
		/// Toggles the job pad and reports success unconditionally, unlike the other Start methods.
		/// </summary>
		internal bool StartJobPad(MapleXp.WinPrivSettingJobPad sett)
		{
			// show/hide window
			//
			JobPad.ShowHide(this, this.tbbTaskPad, sett);

			return true;
		}

		/// <summary>
		/// Same pattern for each Start method: any exception from creating the window goes to the
		/// application's notification provider and the method returns false instead of rethrowing.
		/// </summary>
		internal bool StartStatistics(MapleXp.WinPrivSettingStats sett)
		{
			try
			{
				//	run dialog/window under application's control
				//
				FrmStatistics.Create(this, sett);

				// Ok
				//
				return true;
			}
			catch (Exception ex)
			{
				// Ups
				//
				Cedar.ApplicationCore.GetProviderOfNotification().Notify(Cedar.Notification.GetInstanceOfUnhandledOperEx(ex));

				// not Ok
				//
				return false;
			}
		} // func

		internal bool StartProjects(MapleXp.WinPrivSettingProject sett)
		{
			try
			{
				//	run window under application's control
				//
				FrmProjects.Create(this, sett);

				// Ok
				//
				return true;
			}
			catch (Exception ex)
			{
				// Ups
				//
				Cedar.ApplicationCore.GetProviderOfNotification().Notify(Cedar.Notification.GetInstanceOfUnhandledOperEx(ex));

				// not Ok
				//
				return false;
			}
		} // func

		internal bool StartProjectsTasks(MapleXp.WinPrivSettingProjectTasks sett)
		{
			try
			{
				//	run window under application's control
				//
				FrmProjectsTasks.Create(this, sett);

				// Ok
				//
				return true;
			}
			catch (Exception ex)
			{
				// Ups
				//
				Cedar.ApplicationCore.GetProviderOfNotification().Notify(Cedar.Notification.GetInstanceOfUnhandledOperEx(ex));

				// not Ok
				//
				return false;
			}
		} // func

		internal bool StartActivityRecord(MapleXp.WinPrivSettingActRecs sett)
		{
			try
			{
				//	run window under application's control
				//			
				FrmActivityRec.Create(this, sett);

				// Ok
				//
				return true;
			}
			catch (Exception ex)
			{
				// Ups
				//
				Cedar.ApplicationCore.GetProviderOfNotification().Notify(Cedar.Notification.GetInstanceOfUnhandledOperEx(ex));

				// not Ok
				//
				return false;
			}
		} // func

		/// <summary>
		/// The dialog is modal, so Dispose runs only after the user closes it.
		/// </summary>
		private void ShowAbout()
		{
			MapleXp.AboutContents aboutContents = new MapleXp.AboutContents();
			aboutContents.SetProductSpec(mapleApp.ApplicationDesc);

			Cedar.Forms.AboutDialog dlg = new Cedar.Forms.AboutDialog();
			dlg.SetAboutContents(aboutContents);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void menuItemJopPad_Click(object sender, System.EventArgs e)
		{
			JobPad.ShowHide(this, this.tbbTaskPad, mapleApp.SettingsEnvironment.SettingsJobPad);
		}

		private void menuItemActivityRecord_Click(object sender, System.EventArgs e)
		{
			this.StartActivityRecord(mapleApp.SettingsEnvironment.SettingsActivityRecord);
		}

		private void menuItemReports_Click(object sender, System.EventArgs e)
		{
			this.StartStatistics(mapleApp.SettingsEnvironment.SettingsStatistics);
		}

		/// <summary>
		/// Closes every child window type this frame can open.
		/// </summary>
		internal void CloseAllWindows()
		{
			JobPad.CloseWnd();
			FrmProjects.CloseWnd();
			FrmProjectsTasks.CloseWnd();
			FrmStatistics.CloseWnd();
			FrmActivityRec.CloseWnd();			
		}

		/// <summary>
		/// Changes are written only when the dialog returns OK: values go into both settings
		/// objects, the static settings are saved, then the database settings are told they changed
		/// before being saved.
		/// </summary>
		private void menuItemSettings_Click(object sender, System.EventArgs e)
		{
			MapleXp.SettingsStat settStat = mapleApp.SettingsStat;
			MapleXp.IxBusinessSettings settDb = mapleApp.Business.VxSettings;

			SettingsForm dlg = new SettingsForm();
			dlg.LoadSettings(settStat, settDb);
			if (Cedar.Forms.DialogBoxStack.ShowDialogBox(dlg, this) == DialogResult.OK)
			{
				dlg.SaveSettings(settStat, settDb);

				settStat.SaveConfiguration();
				mapleApp.SettingsDb.SettingsChanged();
				mapleApp.SettingsDb.SaveConfiguration();
			}
			dlg.Dispose();
		}

		private void menuItemEnvironment_Click(object sender, System.EventArgs e)
		{
			Cedar.Forms.AssemblyListDialog dlg = new Cedar.Forms.AssemblyListDialog();
			dlg.HelpButtonVisible = true;
			dlg.HelpClicked += new EventHandler( this.dlgEnvironment_HelpClicked );
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void menuItemMapleWebSite_Click(object sender, System.EventArgs e)
		{
			using(new Cedar.WaitCursor())
			{
				MapleXp.MapleXpApp.GotoWebsite();
			}
		}

		private void menuItemMapleForum_Click(object sender, System.EventArgs e)
		{
			using(new Cedar.WaitCursor())
			{
				MapleXp.MapleXpApp.GotoWebForum();
			}
		}

		/// <summary>
		/// The dialog stores any exception it caught; it is read before Dispose and reported after
		/// the dialog is gone.
		/// </summary>
		private void menuItemCheckNewVersion_Click(object sender, System.EventArgs e)
		{
			MapleXp.NewVersionDialog dlg = new MapleXp.NewVersionDialog();
			dlg.HelpButtonVisible = true;
			dlg.HelpClicked += new EventHandler(newVersionDialog_HelpClicked);
			dlg.ShowDialog(this);

			Exception caught = dlg.ExcCaught;
			dlg.Dispose();

			if (caught != null)
			{
				Cedar.ApplicationCore.GetProviderOfNotification().Notify(Cedar.Notification.GetInstanceOfUnhandledOperEx(caught));
			}
		}

		private void dlgEnvironment_HelpClicked(object sender, System.EventArgs e)
		{
			MapleXp.MapleXpApp.Help( MapleXp.HelpEntry.DialogBoxEnvironment );
		}

		private void newVersionDialog_HelpClicked(object sender, System.EventArgs e)
		{
			MapleXp.MapleXpApp.Help( MapleXp.HelpEntry.DialogBoxCheckWeb );
		}

		/// <summary>
		/// Context help comes from the active child when it is a MapleForm; with no such child, the
		/// table of contents opens.
		/// </summary>
		private void menuItemHelpTopics_Click(object sender, System.EventArgs e)
		{
			MapleXp.MapleForm activeChild = this.ActiveMdiChild as MapleXp.MapleForm;
			if (activeChild != null) 
			{
				activeChild.RequestHelp();
			} 
			else 
			{
				mapleApp.HelpSystem.TableOfContents();
			}
		}

		private void menuItemHelpContents_Click(object sender, System.EventArgs e)
		{
			mapleApp.HelpSystem.TableOfContents();
		}

		internal void ReflectBusinessLayerStatus()
		{
			this.ReflectBusinessLayerStatus(this.mapleApp.Business.IsOpen);
		}

		/// <summary>
		/// Enables or disables the Maple menu, Close Database and the data toolbar buttons
		/// together, and shows either the business name or the text saved at construction in the
		/// database panel.
		/// </summary>
		private void ReflectBusinessLayerStatus(bool isOpen)
		{
			// main menu wide
			//
			this.menuTopMaple.Enabled = isOpen;

			// menu item
			//
			this.mnFileCloseDb.Enabled = isOpen;

			// toolbar items
			//
			this.tbbActivityRecords.Enabled = isOpen;
			this.tbbProjects.Enabled = isOpen;
			this.tbbProjectsTasks.Enabled = isOpen;
			this.tbbTaskPad.Enabled = isOpen;
			this.tbbStatistics.Enabled = isOpen;

			// status bar
			//
			if (isOpen)
			{
				this.panelDatabase.Text = mapleApp.Business.Name;
			}
			else
			{
				this.panelDatabase.Text = noDbText;
			}
		}

		private void Business_BusinessOpened(object sender, EventArgs e)
		{
			this.ReflectBusinessLayerStatus(true);
		}

		private void Business_BusinessClosed(object sender, EventArgs e)
		{
			this.ReflectBusinessLayerStatus(false);
		}

		private void menuItemDonate_Click(object sender, System.EventArgs e)
		{
			using(new Cedar.WaitCursor())
			{
				MapleXp.MapleXpApp.GotoWebDonations();
			}
		}

		/// <summary>
		/// Closing is deferred to a later timer tick (200 ms interval) so the caller returns before
		/// the frame goes away.
		/// </summary>
		public void DelayedQuit()
		{
			this.quitTimer.Enabled = true;
		}

		private void quitTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so a second tick cannot call Close again.
			this.quitTimer.Enabled = false;
			base.Close();
		}

		private void menuItemExpWizard_Click(object sender, System.EventArgs e)
		{
			MapleXp.Export.ExportController.DoExport(this);
		}

		/// <summary>
		/// A maximum of zero hides both the submenu and its separator; the items are then not
		/// rebuilt.
		/// </summary>
		private void SetupMenuAfterRecentStatusChanged()
		{
			bool isRecentEnabled = mapleApp.SettingsStat.MaxRecentDatabases > 0;
			this.mnFileRecent.Visible = isRecentEnabled;
			this.sepFileRecent.Visible = isRecentEnabled;
			if (isRecentEnabled)
			{
				RebuildRecentMenu();
			}
		}

		//	Generate submenu for recent items.
		//
		internal void RebuildRecentMenu()
		{
			// Items are numbered from 1 and limited to the smaller of the list count and the
			// maximum: seven paths with a maximum of four give items 1 to 4.
			MapleXp.RecentDbList lst = mapleApp.SettingsEnvironment.RecentDbList;
			this.mnFileRecent.MenuItems.Clear();

			if (lst.Count > 0)
			{
				for (int i=0; (i<lst.Count) && (i < mapleApp.SettingsStat.MaxRecentDatabases); i++)
				{
					MapleXp.MenuItemPath mip = new MapleXp.MenuItemPath(i+1, lst[i]);
					mip.Click += new EventHandler(mip_Click);
					this.mnFileRecent.MenuItems.Add(mip);
				}
			}
			else
			{			
				// An empty placeholder keeps mnFileRecent a submenu while the list is empty; the
				// File popup disables it in that case.
				this.mnFileRecent.MenuItems.Add(new MenuItem());
			}
		}

		private void SettingsStat_MaxRecentDatabasesChanged(object sender, EventArgs e)
		{
			this.SetupMenuAfterRecentStatusChanged();
		}

		private void menuTopFile_Popup(object sender, System.EventArgs e)
		{
			this.OnMenuFilePopup();
			MapleXp.MapleForm.ShowMenuState(this.Menu, sender);
		}

		private void OnMenuFilePopup()
		{
			// With the feature off the submenu is hidden, so its enabled state is left alone.
			if (mapleApp.SettingsStat.MaxRecentDatabases > 0)
			{
				this.mnFileRecent.Enabled = mapleApp.SettingsEnvironment.RecentDbList.Count > 0;
			}
		}

		private void mnFileRecent_Popup(object sender, System.EventArgs e)
		{
			// Null when no database is open, which leaves every item unchecked.
			string currBase = 
				(mapleApp.Business.IsOpen) ? mapleApp.Business.Name : null;

			foreach (MenuItem mi in this.mnFileRecent.MenuItems)
			{
				// Paths are compared with PathEx.Compare rather than plain string equality.
				mi.Checked = currBase != null 
					&& Cedar.IO.PathEx.Compare( currBase, ((MapleXp.MenuItemPath) mi).Path );
			}
			MapleXp.MapleForm.ShowMenuState(this.menuTopFile, sender);
		}

		private void mip_Click(object sender, System.EventArgs e)
		{
			// A child window's merged menu (Mono) shows a copy: the entry of the same text is the one.
			MenuItem shown = (MenuItem)sender;
			foreach (MenuItem mi in this.mnFileRecent.MenuItems)
				if (mi.Text == shown.Text) shown = mi;
			// The item found by text is cast to MenuItemPath to obtain the database path to open.
			MapleXp.MenuItemPath mip = (MapleXp.MenuItemPath)shown;
			mapleApp.OpenDbFromRecent(mip.Path);
		}

		/// <summary>
		/// Set only inside WndProc's close-message handling; read through IsAppClosing.
		/// </summary>
		bool isHandlingClose = false;
		MapleXp.MapleXpApp mapleApp = null;
		/// <summary>
		/// Window placement settings, written by SaveWindowLocation.
		/// </summary>
		MapleXp.WinPrivSettingMain winSettings;
		/// <summary>
		/// Database panel text captured after InitializeComponent, shown whenever no database is
		/// open.
		/// </summary>
		string noDbText = null;


	} // class
} // namespace
