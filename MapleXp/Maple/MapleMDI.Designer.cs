using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Maple
{
	public partial class MapleMDI : System.Windows.Forms.Form
	{

		#region "Main Menu Bar"
		private System.Windows.Forms.MainMenu appMenu;
		private System.Windows.Forms.MenuItem menuTopFile;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuTopMaple;
		private System.Windows.Forms.MenuItem menuTopHelp;
		private System.Windows.Forms.MenuItem menuTopWindow;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemCascade;
		private System.Windows.Forms.MenuItem menuItemTileHorz;
		private System.Windows.Forms.MenuItem menuItemTileVert;
		private System.Windows.Forms.MenuItem menuItemArrangeIcons;
		private System.Windows.Forms.MenuItem menuTopView;
		private System.Windows.Forms.MenuItem menuItemToolbar;
		private System.Windows.Forms.MenuItem menuItemStatusbar;
		#endregion "Main Menu Bar"
		private System.Windows.Forms.StatusBar appStatusBar;
		private System.Windows.Forms.ToolBar appToolbar;
		private System.Windows.Forms.MenuItem menuItemProjects;
		private System.Windows.Forms.MenuItem menuItemProjectsTasks;
		private System.Windows.Forms.ToolBarButton tbbAbout;
		private System.Windows.Forms.ImageList toolbarImages;
		private System.Windows.Forms.ToolBarButton tbbProjects;
		private System.Windows.Forms.ToolBarButton tbbProjectsTasks;
		private System.Windows.Forms.ToolBarButton tbbSep01;
		private System.Windows.Forms.MenuItem menuItemJopPad;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ToolBarButton tbbTaskPad;
		private System.Windows.Forms.ToolBarButton tbbSep02;
		private System.Windows.Forms.MenuItem menuItemActivityRecord;
		private System.Windows.Forms.MenuItem menuItemSep04;
		private System.Windows.Forms.ToolBarButton tbbSep03;
		private System.Windows.Forms.ToolBarButton tbbActivityRecords;
		private System.Windows.Forms.MenuItem menuItemReports;
		private System.Windows.Forms.ToolBarButton tbbStatistics;
		private System.Windows.Forms.ToolBarButton tbbHelp;
		public System.Windows.Forms.MenuItem mnFileNewDb;
		public System.Windows.Forms.MenuItem mnFileOpenDb;
		public System.Windows.Forms.MenuItem mnFileCloseDb;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.StatusBarPanel panelDatabase;
		private System.Windows.Forms.StatusBarPanel panelFill;
		private System.Windows.Forms.StatusBarPanel panelTrailer;
		private System.Windows.Forms.MenuItem menuTopEdit;
		private System.Windows.Forms.MenuItem menuItemSettings;
		private System.Windows.Forms.MenuItem menuItemEnvironment;
		private System.Windows.Forms.MenuItem menuItemSep10;
		private System.Windows.Forms.MenuItem menuItemMapleWebSite;
		private System.Windows.Forms.MenuItem menuItemCheckNewVersion;
		private System.Windows.Forms.MenuItem menuItemHelpTopics;
		private System.Windows.Forms.MenuItem menuItemSep11;
		private System.Windows.Forms.MenuItem menuItemHelpContents;
		private System.Windows.Forms.MenuItem menuItemOnWeb;
		private System.Windows.Forms.MenuItem menuItemMapleForum;
		private System.Windows.Forms.MenuItem menuItemSep30;
		private System.Windows.Forms.MenuItem menuItemSep31;
		private System.Windows.Forms.MenuItem menuItemDonate;
		private System.Windows.Forms.Timer quitTimer;
		private System.Windows.Forms.MenuItem menuItemSep50;
		private System.Windows.Forms.MenuItem menuItemExpWizard;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem mnFileRecent;
		private System.Windows.Forms.MenuItem sepFileRecent;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				mapleApp.Business.BusinessOpened -= new EventHandler(Business_BusinessOpened);
				mapleApp.Business.BusinessClosed -= new EventHandler(Business_BusinessClosed);

				mapleApp.SettingsStat.MaxRecentDatabasesChanged -= new EventHandler(SettingsStat_MaxRecentDatabasesChanged);
				
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MapleMDI));
			this.appMenu = new System.Windows.Forms.MainMenu();
			this.menuTopFile = new System.Windows.Forms.MenuItem();
			this.mnFileNewDb = new System.Windows.Forms.MenuItem();
			this.mnFileOpenDb = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnFileCloseDb = new System.Windows.Forms.MenuItem();
			this.sepFileRecent = new System.Windows.Forms.MenuItem();
			this.mnFileRecent = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuTopEdit = new System.Windows.Forms.MenuItem();
			this.menuItemSettings = new System.Windows.Forms.MenuItem();
			this.menuTopView = new System.Windows.Forms.MenuItem();
			this.menuItemToolbar = new System.Windows.Forms.MenuItem();
			this.menuItemStatusbar = new System.Windows.Forms.MenuItem();
			this.menuTopMaple = new System.Windows.Forms.MenuItem();
			this.menuItemJopPad = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemProjects = new System.Windows.Forms.MenuItem();
			this.menuItemProjectsTasks = new System.Windows.Forms.MenuItem();
			this.menuItemSep04 = new System.Windows.Forms.MenuItem();
			this.menuItemActivityRecord = new System.Windows.Forms.MenuItem();
			this.menuItemReports = new System.Windows.Forms.MenuItem();
			this.menuItemSep50 = new System.Windows.Forms.MenuItem();
			this.menuItemExpWizard = new System.Windows.Forms.MenuItem();
			this.menuTopWindow = new System.Windows.Forms.MenuItem();
			this.menuItemCascade = new System.Windows.Forms.MenuItem();
			this.menuItemTileHorz = new System.Windows.Forms.MenuItem();
			this.menuItemTileVert = new System.Windows.Forms.MenuItem();
			this.menuItemArrangeIcons = new System.Windows.Forms.MenuItem();
			this.menuTopHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpTopics = new System.Windows.Forms.MenuItem();
			this.menuItemHelpContents = new System.Windows.Forms.MenuItem();
			this.menuItemSep10 = new System.Windows.Forms.MenuItem();
			this.menuItemOnWeb = new System.Windows.Forms.MenuItem();
			this.menuItemMapleWebSite = new System.Windows.Forms.MenuItem();
			this.menuItemMapleForum = new System.Windows.Forms.MenuItem();
			this.menuItemSep30 = new System.Windows.Forms.MenuItem();
			this.menuItemDonate = new System.Windows.Forms.MenuItem();
			this.menuItemSep31 = new System.Windows.Forms.MenuItem();
			this.menuItemCheckNewVersion = new System.Windows.Forms.MenuItem();
			this.menuItemSep11 = new System.Windows.Forms.MenuItem();
			this.menuItemEnvironment = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.appStatusBar = new System.Windows.Forms.StatusBar();
			this.panelFill = new System.Windows.Forms.StatusBarPanel();
			this.panelDatabase = new System.Windows.Forms.StatusBarPanel();
			this.panelTrailer = new System.Windows.Forms.StatusBarPanel();
			this.appToolbar = new System.Windows.Forms.ToolBar();
			this.tbbTaskPad = new System.Windows.Forms.ToolBarButton();
			this.tbbSep02 = new System.Windows.Forms.ToolBarButton();
			this.tbbProjects = new System.Windows.Forms.ToolBarButton();
			this.tbbProjectsTasks = new System.Windows.Forms.ToolBarButton();
			this.tbbSep01 = new System.Windows.Forms.ToolBarButton();
			this.tbbActivityRecords = new System.Windows.Forms.ToolBarButton();
			this.tbbStatistics = new System.Windows.Forms.ToolBarButton();
			this.tbbSep03 = new System.Windows.Forms.ToolBarButton();
			this.tbbAbout = new System.Windows.Forms.ToolBarButton();
			this.tbbHelp = new System.Windows.Forms.ToolBarButton();
			this.toolbarImages = new System.Windows.Forms.ImageList(this.components);
			this.quitTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDatabase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTrailer)).BeginInit();
			this.SuspendLayout();
			// 
			// appMenu
			// 
			this.appMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuTopFile,
            this.menuTopEdit,
            this.menuTopView,
            this.menuTopMaple,
            this.menuTopWindow,
            this.menuTopHelp});
			this.appMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("appMenu.RightToLeft")));
			// 
			// menuTopFile
			// 
			this.menuTopFile.Enabled = ((bool)(resources.GetObject("menuTopFile.Enabled")));
			this.menuTopFile.Index = 0;
			this.menuTopFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnFileNewDb,
            this.mnFileOpenDb,
            this.menuItem2,
            this.mnFileCloseDb,
            this.sepFileRecent,
            this.mnFileRecent,
            this.menuItem3,
            this.menuItemExit});
			this.menuTopFile.MergeOrder = 50;
			this.menuTopFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopFile.Shortcut")));
			this.menuTopFile.ShowShortcut = ((bool)(resources.GetObject("menuTopFile.ShowShortcut")));
			this.menuTopFile.Text = resources.GetString("menuTopFile.Text");
			this.menuTopFile.Visible = ((bool)(resources.GetObject("menuTopFile.Visible")));
			this.menuTopFile.Popup += new System.EventHandler(this.menuTopFile_Popup);
			// 
			// mnFileNewDb
			// 
			this.mnFileNewDb.Enabled = ((bool)(resources.GetObject("mnFileNewDb.Enabled")));
			this.mnFileNewDb.Index = 0;
			this.mnFileNewDb.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnFileNewDb.Shortcut")));
			this.mnFileNewDb.ShowShortcut = ((bool)(resources.GetObject("mnFileNewDb.ShowShortcut")));
			this.mnFileNewDb.Text = resources.GetString("mnFileNewDb.Text");
			this.mnFileNewDb.Visible = ((bool)(resources.GetObject("mnFileNewDb.Visible")));
			// 
			// mnFileOpenDb
			// 
			this.mnFileOpenDb.Enabled = ((bool)(resources.GetObject("mnFileOpenDb.Enabled")));
			this.mnFileOpenDb.Index = 1;
			this.mnFileOpenDb.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnFileOpenDb.Shortcut")));
			this.mnFileOpenDb.ShowShortcut = ((bool)(resources.GetObject("mnFileOpenDb.ShowShortcut")));
			this.mnFileOpenDb.Text = resources.GetString("mnFileOpenDb.Text");
			this.mnFileOpenDb.Visible = ((bool)(resources.GetObject("mnFileOpenDb.Visible")));
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 2;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// mnFileCloseDb
			// 
			this.mnFileCloseDb.Enabled = ((bool)(resources.GetObject("mnFileCloseDb.Enabled")));
			this.mnFileCloseDb.Index = 3;
			this.mnFileCloseDb.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnFileCloseDb.Shortcut")));
			this.mnFileCloseDb.ShowShortcut = ((bool)(resources.GetObject("mnFileCloseDb.ShowShortcut")));
			this.mnFileCloseDb.Text = resources.GetString("mnFileCloseDb.Text");
			this.mnFileCloseDb.Visible = ((bool)(resources.GetObject("mnFileCloseDb.Visible")));
			// 
			// sepFileRecent
			// 
			this.sepFileRecent.Enabled = ((bool)(resources.GetObject("sepFileRecent.Enabled")));
			this.sepFileRecent.Index = 4;
			this.sepFileRecent.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("sepFileRecent.Shortcut")));
			this.sepFileRecent.ShowShortcut = ((bool)(resources.GetObject("sepFileRecent.ShowShortcut")));
			this.sepFileRecent.Text = resources.GetString("sepFileRecent.Text");
			this.sepFileRecent.Visible = ((bool)(resources.GetObject("sepFileRecent.Visible")));
			// 
			// mnFileRecent
			// 
			this.mnFileRecent.Enabled = ((bool)(resources.GetObject("mnFileRecent.Enabled")));
			this.mnFileRecent.Index = 5;
			this.mnFileRecent.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnFileRecent.Shortcut")));
			this.mnFileRecent.ShowShortcut = ((bool)(resources.GetObject("mnFileRecent.ShowShortcut")));
			this.mnFileRecent.Text = resources.GetString("mnFileRecent.Text");
			this.mnFileRecent.Visible = ((bool)(resources.GetObject("mnFileRecent.Visible")));
			this.mnFileRecent.Popup += new System.EventHandler(this.mnFileRecent_Popup);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 6;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
			// 
			// menuItemExit
			// 
			this.menuItemExit.Enabled = ((bool)(resources.GetObject("menuItemExit.Enabled")));
			this.menuItemExit.Index = 7;
			this.menuItemExit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExit.Shortcut")));
			this.menuItemExit.ShowShortcut = ((bool)(resources.GetObject("menuItemExit.ShowShortcut")));
			this.menuItemExit.Text = resources.GetString("menuItemExit.Text");
			this.menuItemExit.Visible = ((bool)(resources.GetObject("menuItemExit.Visible")));
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuTopEdit
			// 
			this.menuTopEdit.Enabled = ((bool)(resources.GetObject("menuTopEdit.Enabled")));
			this.menuTopEdit.Index = 1;
			this.menuTopEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSettings});
			this.menuTopEdit.MergeOrder = 70;
			this.menuTopEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopEdit.Shortcut")));
			this.menuTopEdit.ShowShortcut = ((bool)(resources.GetObject("menuTopEdit.ShowShortcut")));
			this.menuTopEdit.Text = resources.GetString("menuTopEdit.Text");
			this.menuTopEdit.Visible = ((bool)(resources.GetObject("menuTopEdit.Visible")));
			// 
			// menuItemSettings
			// 
			this.menuItemSettings.Enabled = ((bool)(resources.GetObject("menuItemSettings.Enabled")));
			this.menuItemSettings.Index = 0;
			this.menuItemSettings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSettings.Shortcut")));
			this.menuItemSettings.ShowShortcut = ((bool)(resources.GetObject("menuItemSettings.ShowShortcut")));
			this.menuItemSettings.Text = resources.GetString("menuItemSettings.Text");
			this.menuItemSettings.Visible = ((bool)(resources.GetObject("menuItemSettings.Visible")));
			this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
			// 
			// menuTopView
			// 
			this.menuTopView.Enabled = ((bool)(resources.GetObject("menuTopView.Enabled")));
			this.menuTopView.Index = 2;
			this.menuTopView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemToolbar,
            this.menuItemStatusbar});
			this.menuTopView.MergeOrder = 100;
			this.menuTopView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopView.Shortcut")));
			this.menuTopView.ShowShortcut = ((bool)(resources.GetObject("menuTopView.ShowShortcut")));
			this.menuTopView.Text = resources.GetString("menuTopView.Text");
			this.menuTopView.Visible = ((bool)(resources.GetObject("menuTopView.Visible")));
			this.menuTopView.Popup += new System.EventHandler(this.menuTopView_Popup);
			this.menuTopMaple.Popup += new System.EventHandler(this.menuTopView_Popup);
			// 
			// menuItemToolbar
			// 
			this.menuItemToolbar.Enabled = ((bool)(resources.GetObject("menuItemToolbar.Enabled")));
			this.menuItemToolbar.Index = 0;
			this.menuItemToolbar.MergeOrder = 1000;
			this.menuItemToolbar.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemToolbar.Shortcut")));
			this.menuItemToolbar.ShowShortcut = ((bool)(resources.GetObject("menuItemToolbar.ShowShortcut")));
			this.menuItemToolbar.Text = resources.GetString("menuItemToolbar.Text");
			this.menuItemToolbar.Visible = ((bool)(resources.GetObject("menuItemToolbar.Visible")));
			this.menuItemToolbar.Click += new System.EventHandler(this.menuItemToolbar_Click);
			// 
			// menuItemStatusbar
			// 
			this.menuItemStatusbar.Enabled = ((bool)(resources.GetObject("menuItemStatusbar.Enabled")));
			this.menuItemStatusbar.Index = 1;
			this.menuItemStatusbar.MergeOrder = 1005;
			this.menuItemStatusbar.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemStatusbar.Shortcut")));
			this.menuItemStatusbar.ShowShortcut = ((bool)(resources.GetObject("menuItemStatusbar.ShowShortcut")));
			this.menuItemStatusbar.Text = resources.GetString("menuItemStatusbar.Text");
			this.menuItemStatusbar.Visible = ((bool)(resources.GetObject("menuItemStatusbar.Visible")));
			this.menuItemStatusbar.Click += new System.EventHandler(this.menuItemStatusbar_Click);
			// 
			// menuTopMaple
			// 
			this.menuTopMaple.Enabled = ((bool)(resources.GetObject("menuTopMaple.Enabled")));
			this.menuTopMaple.Index = 3;
			this.menuTopMaple.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemJopPad,
            this.menuItem1,
            this.menuItemProjects,
            this.menuItemProjectsTasks,
            this.menuItemSep04,
            this.menuItemActivityRecord,
            this.menuItemReports,
            this.menuItemSep50,
            this.menuItemExpWizard});
			this.menuTopMaple.MergeOrder = 150;
			this.menuTopMaple.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopMaple.Shortcut")));
			this.menuTopMaple.ShowShortcut = ((bool)(resources.GetObject("menuTopMaple.ShowShortcut")));
			this.menuTopMaple.Text = resources.GetString("menuTopMaple.Text");
			this.menuTopMaple.Visible = ((bool)(resources.GetObject("menuTopMaple.Visible")));
			// 
			// menuItemJopPad
			// 
			this.menuItemJopPad.Enabled = ((bool)(resources.GetObject("menuItemJopPad.Enabled")));
			this.menuItemJopPad.Index = 0;
			this.menuItemJopPad.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemJopPad.Shortcut")));
			this.menuItemJopPad.ShowShortcut = ((bool)(resources.GetObject("menuItemJopPad.ShowShortcut")));
			this.menuItemJopPad.Text = resources.GetString("menuItemJopPad.Text");
			this.menuItemJopPad.Visible = ((bool)(resources.GetObject("menuItemJopPad.Visible")));
			this.menuItemJopPad.Click += new System.EventHandler(this.menuItemJopPad_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 1;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuItemProjects
			// 
			this.menuItemProjects.Enabled = ((bool)(resources.GetObject("menuItemProjects.Enabled")));
			this.menuItemProjects.Index = 2;
			this.menuItemProjects.MergeOrder = 100;
			this.menuItemProjects.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemProjects.Shortcut")));
			this.menuItemProjects.ShowShortcut = ((bool)(resources.GetObject("menuItemProjects.ShowShortcut")));
			this.menuItemProjects.Text = resources.GetString("menuItemProjects.Text");
			this.menuItemProjects.Visible = ((bool)(resources.GetObject("menuItemProjects.Visible")));
			this.menuItemProjects.Click += new System.EventHandler(this.menuItemProjects_Click);
			// 
			// menuItemProjectsTasks
			// 
			this.menuItemProjectsTasks.Enabled = ((bool)(resources.GetObject("menuItemProjectsTasks.Enabled")));
			this.menuItemProjectsTasks.Index = 3;
			this.menuItemProjectsTasks.MergeOrder = 200;
			this.menuItemProjectsTasks.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemProjectsTasks.Shortcut")));
			this.menuItemProjectsTasks.ShowShortcut = ((bool)(resources.GetObject("menuItemProjectsTasks.ShowShortcut")));
			this.menuItemProjectsTasks.Text = resources.GetString("menuItemProjectsTasks.Text");
			this.menuItemProjectsTasks.Visible = ((bool)(resources.GetObject("menuItemProjectsTasks.Visible")));
			this.menuItemProjectsTasks.Click += new System.EventHandler(this.menuItemProjectsTasks_Click);
			// 
			// menuItemSep04
			// 
			this.menuItemSep04.Enabled = ((bool)(resources.GetObject("menuItemSep04.Enabled")));
			this.menuItemSep04.Index = 4;
			this.menuItemSep04.MergeOrder = 250;
			this.menuItemSep04.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep04.Shortcut")));
			this.menuItemSep04.ShowShortcut = ((bool)(resources.GetObject("menuItemSep04.ShowShortcut")));
			this.menuItemSep04.Text = resources.GetString("menuItemSep04.Text");
			this.menuItemSep04.Visible = ((bool)(resources.GetObject("menuItemSep04.Visible")));
			// 
			// menuItemActivityRecord
			// 
			this.menuItemActivityRecord.Enabled = ((bool)(resources.GetObject("menuItemActivityRecord.Enabled")));
			this.menuItemActivityRecord.Index = 5;
			this.menuItemActivityRecord.MergeOrder = 300;
			this.menuItemActivityRecord.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemActivityRecord.Shortcut")));
			this.menuItemActivityRecord.ShowShortcut = ((bool)(resources.GetObject("menuItemActivityRecord.ShowShortcut")));
			this.menuItemActivityRecord.Text = resources.GetString("menuItemActivityRecord.Text");
			this.menuItemActivityRecord.Visible = ((bool)(resources.GetObject("menuItemActivityRecord.Visible")));
			this.menuItemActivityRecord.Click += new System.EventHandler(this.menuItemActivityRecord_Click);
			// 
			// menuItemReports
			// 
			this.menuItemReports.Enabled = ((bool)(resources.GetObject("menuItemReports.Enabled")));
			this.menuItemReports.Index = 6;
			this.menuItemReports.MergeOrder = 320;
			this.menuItemReports.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemReports.Shortcut")));
			this.menuItemReports.ShowShortcut = ((bool)(resources.GetObject("menuItemReports.ShowShortcut")));
			this.menuItemReports.Text = resources.GetString("menuItemReports.Text");
			this.menuItemReports.Visible = ((bool)(resources.GetObject("menuItemReports.Visible")));
			this.menuItemReports.Click += new System.EventHandler(this.menuItemReports_Click);
			// 
			// menuItemSep50
			// 
			this.menuItemSep50.Enabled = ((bool)(resources.GetObject("menuItemSep50.Enabled")));
			this.menuItemSep50.Index = 7;
			this.menuItemSep50.MergeOrder = 400;
			this.menuItemSep50.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep50.Shortcut")));
			this.menuItemSep50.ShowShortcut = ((bool)(resources.GetObject("menuItemSep50.ShowShortcut")));
			this.menuItemSep50.Text = resources.GetString("menuItemSep50.Text");
			this.menuItemSep50.Visible = ((bool)(resources.GetObject("menuItemSep50.Visible")));
			// 
			// menuItemExpWizard
			// 
			this.menuItemExpWizard.Enabled = ((bool)(resources.GetObject("menuItemExpWizard.Enabled")));
			this.menuItemExpWizard.Index = 8;
			this.menuItemExpWizard.MergeOrder = 420;
			this.menuItemExpWizard.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExpWizard.Shortcut")));
			this.menuItemExpWizard.ShowShortcut = ((bool)(resources.GetObject("menuItemExpWizard.ShowShortcut")));
			this.menuItemExpWizard.Text = resources.GetString("menuItemExpWizard.Text");
			this.menuItemExpWizard.Visible = ((bool)(resources.GetObject("menuItemExpWizard.Visible")));
			this.menuItemExpWizard.Click += new System.EventHandler(this.menuItemExpWizard_Click);
			// 
			// menuTopWindow
			// 
			this.menuTopWindow.Enabled = ((bool)(resources.GetObject("menuTopWindow.Enabled")));
			this.menuTopWindow.Index = 4;
			this.menuTopWindow.MdiList = true;
			this.menuTopWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCascade,
            this.menuItemTileHorz,
            this.menuItemTileVert,
            this.menuItemArrangeIcons});
			this.menuTopWindow.MergeOrder = 200;
			this.menuTopWindow.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopWindow.Shortcut")));
			this.menuTopWindow.ShowShortcut = ((bool)(resources.GetObject("menuTopWindow.ShowShortcut")));
			this.menuTopWindow.Text = resources.GetString("menuTopWindow.Text");
			this.menuTopWindow.Visible = ((bool)(resources.GetObject("menuTopWindow.Visible")));
			// 
			// menuItemCascade
			// 
			this.menuItemCascade.Enabled = ((bool)(resources.GetObject("menuItemCascade.Enabled")));
			this.menuItemCascade.Index = 0;
			this.menuItemCascade.MergeOrder = 1;
			this.menuItemCascade.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCascade.Shortcut")));
			this.menuItemCascade.ShowShortcut = ((bool)(resources.GetObject("menuItemCascade.ShowShortcut")));
			this.menuItemCascade.Text = resources.GetString("menuItemCascade.Text");
			this.menuItemCascade.Visible = ((bool)(resources.GetObject("menuItemCascade.Visible")));
			this.menuItemCascade.Click += new System.EventHandler(this.menuItemCascade_Click);
			// 
			// menuItemTileHorz
			// 
			this.menuItemTileHorz.Enabled = ((bool)(resources.GetObject("menuItemTileHorz.Enabled")));
			this.menuItemTileHorz.Index = 1;
			this.menuItemTileHorz.MergeOrder = 2;
			this.menuItemTileHorz.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemTileHorz.Shortcut")));
			this.menuItemTileHorz.ShowShortcut = ((bool)(resources.GetObject("menuItemTileHorz.ShowShortcut")));
			this.menuItemTileHorz.Text = resources.GetString("menuItemTileHorz.Text");
			this.menuItemTileHorz.Visible = ((bool)(resources.GetObject("menuItemTileHorz.Visible")));
			this.menuItemTileHorz.Click += new System.EventHandler(this.menuItemTileHorz_Click);
			// 
			// menuItemTileVert
			// 
			this.menuItemTileVert.Enabled = ((bool)(resources.GetObject("menuItemTileVert.Enabled")));
			this.menuItemTileVert.Index = 2;
			this.menuItemTileVert.MergeOrder = 3;
			this.menuItemTileVert.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemTileVert.Shortcut")));
			this.menuItemTileVert.ShowShortcut = ((bool)(resources.GetObject("menuItemTileVert.ShowShortcut")));
			this.menuItemTileVert.Text = resources.GetString("menuItemTileVert.Text");
			this.menuItemTileVert.Visible = ((bool)(resources.GetObject("menuItemTileVert.Visible")));
			this.menuItemTileVert.Click += new System.EventHandler(this.menuItemTileVert_Click);
			// 
			// menuItemArrangeIcons
			// 
			this.menuItemArrangeIcons.Enabled = ((bool)(resources.GetObject("menuItemArrangeIcons.Enabled")));
			this.menuItemArrangeIcons.Index = 3;
			this.menuItemArrangeIcons.MergeOrder = 4;
			this.menuItemArrangeIcons.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemArrangeIcons.Shortcut")));
			this.menuItemArrangeIcons.ShowShortcut = ((bool)(resources.GetObject("menuItemArrangeIcons.ShowShortcut")));
			this.menuItemArrangeIcons.Text = resources.GetString("menuItemArrangeIcons.Text");
			this.menuItemArrangeIcons.Visible = ((bool)(resources.GetObject("menuItemArrangeIcons.Visible")));
			this.menuItemArrangeIcons.Click += new System.EventHandler(this.menuItemArrangeIcons_Click);
			// 
			// menuTopHelp
			// 
			this.menuTopHelp.Enabled = ((bool)(resources.GetObject("menuTopHelp.Enabled")));
			this.menuTopHelp.Index = 5;
			this.menuTopHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpTopics,
            this.menuItemHelpContents,
            this.menuItemSep10,
            this.menuItemOnWeb,
            this.menuItemSep11,
            this.menuItemEnvironment,
            this.menuItemAbout});
			this.menuTopHelp.MergeOrder = 250;
			this.menuTopHelp.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopHelp.Shortcut")));
			this.menuTopHelp.ShowShortcut = ((bool)(resources.GetObject("menuTopHelp.ShowShortcut")));
			this.menuTopHelp.Text = resources.GetString("menuTopHelp.Text");
			this.menuTopHelp.Visible = ((bool)(resources.GetObject("menuTopHelp.Visible")));
			// 
			// menuItemHelpTopics
			// 
			this.menuItemHelpTopics.Enabled = ((bool)(resources.GetObject("menuItemHelpTopics.Enabled")));
			this.menuItemHelpTopics.Index = 0;
			this.menuItemHelpTopics.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHelpTopics.Shortcut")));
			this.menuItemHelpTopics.ShowShortcut = ((bool)(resources.GetObject("menuItemHelpTopics.ShowShortcut")));
			this.menuItemHelpTopics.Text = resources.GetString("menuItemHelpTopics.Text");
			this.menuItemHelpTopics.Visible = ((bool)(resources.GetObject("menuItemHelpTopics.Visible")));
			this.menuItemHelpTopics.Click += new System.EventHandler(this.menuItemHelpTopics_Click);
			// 
			// menuItemHelpContents
			// 
			this.menuItemHelpContents.Enabled = ((bool)(resources.GetObject("menuItemHelpContents.Enabled")));
			this.menuItemHelpContents.Index = 1;
			this.menuItemHelpContents.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHelpContents.Shortcut")));
			this.menuItemHelpContents.ShowShortcut = ((bool)(resources.GetObject("menuItemHelpContents.ShowShortcut")));
			this.menuItemHelpContents.Text = resources.GetString("menuItemHelpContents.Text");
			this.menuItemHelpContents.Visible = ((bool)(resources.GetObject("menuItemHelpContents.Visible")));
			this.menuItemHelpContents.Click += new System.EventHandler(this.menuItemHelpContents_Click);
			// 
			// menuItemSep10
			// 
			this.menuItemSep10.Enabled = ((bool)(resources.GetObject("menuItemSep10.Enabled")));
			this.menuItemSep10.Index = 2;
			this.menuItemSep10.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep10.Shortcut")));
			this.menuItemSep10.ShowShortcut = ((bool)(resources.GetObject("menuItemSep10.ShowShortcut")));
			this.menuItemSep10.Text = resources.GetString("menuItemSep10.Text");
			this.menuItemSep10.Visible = ((bool)(resources.GetObject("menuItemSep10.Visible")));
			// 
			// menuItemOnWeb
			// 
			this.menuItemOnWeb.Enabled = ((bool)(resources.GetObject("menuItemOnWeb.Enabled")));
			this.menuItemOnWeb.Index = 3;
			this.menuItemOnWeb.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemMapleWebSite,
            this.menuItemMapleForum,
            this.menuItemSep30,
            this.menuItemDonate,
            this.menuItemSep31,
            this.menuItemCheckNewVersion});
			this.menuItemOnWeb.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemOnWeb.Shortcut")));
			this.menuItemOnWeb.ShowShortcut = ((bool)(resources.GetObject("menuItemOnWeb.ShowShortcut")));
			this.menuItemOnWeb.Text = resources.GetString("menuItemOnWeb.Text");
			this.menuItemOnWeb.Visible = ((bool)(resources.GetObject("menuItemOnWeb.Visible")));
			// 
			// menuItemMapleWebSite
			// 
			this.menuItemMapleWebSite.Enabled = ((bool)(resources.GetObject("menuItemMapleWebSite.Enabled")));
			this.menuItemMapleWebSite.Index = 0;
			this.menuItemMapleWebSite.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemMapleWebSite.Shortcut")));
			this.menuItemMapleWebSite.ShowShortcut = ((bool)(resources.GetObject("menuItemMapleWebSite.ShowShortcut")));
			this.menuItemMapleWebSite.Text = resources.GetString("menuItemMapleWebSite.Text");
			this.menuItemMapleWebSite.Visible = ((bool)(resources.GetObject("menuItemMapleWebSite.Visible")));
			this.menuItemMapleWebSite.Click += new System.EventHandler(this.menuItemMapleWebSite_Click);
			// 
			// menuItemMapleForum
			// 
			this.menuItemMapleForum.Enabled = ((bool)(resources.GetObject("menuItemMapleForum.Enabled")));
			this.menuItemMapleForum.Index = 1;
			this.menuItemMapleForum.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemMapleForum.Shortcut")));
			this.menuItemMapleForum.ShowShortcut = ((bool)(resources.GetObject("menuItemMapleForum.ShowShortcut")));
			this.menuItemMapleForum.Text = resources.GetString("menuItemMapleForum.Text");
			this.menuItemMapleForum.Visible = ((bool)(resources.GetObject("menuItemMapleForum.Visible")));
			this.menuItemMapleForum.Click += new System.EventHandler(this.menuItemMapleForum_Click);
			// 
			// menuItemSep30
			// 
			this.menuItemSep30.Enabled = ((bool)(resources.GetObject("menuItemSep30.Enabled")));
			this.menuItemSep30.Index = 2;
			this.menuItemSep30.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep30.Shortcut")));
			this.menuItemSep30.ShowShortcut = ((bool)(resources.GetObject("menuItemSep30.ShowShortcut")));
			this.menuItemSep30.Text = resources.GetString("menuItemSep30.Text");
			this.menuItemSep30.Visible = ((bool)(resources.GetObject("menuItemSep30.Visible")));
			// 
			// menuItemDonate
			// 
			this.menuItemDonate.Enabled = ((bool)(resources.GetObject("menuItemDonate.Enabled")));
			this.menuItemDonate.Index = 3;
			this.menuItemDonate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDonate.Shortcut")));
			this.menuItemDonate.ShowShortcut = ((bool)(resources.GetObject("menuItemDonate.ShowShortcut")));
			this.menuItemDonate.Text = resources.GetString("menuItemDonate.Text");
			this.menuItemDonate.Visible = ((bool)(resources.GetObject("menuItemDonate.Visible")));
			this.menuItemDonate.Click += new System.EventHandler(this.menuItemDonate_Click);
			// 
			// menuItemSep31
			// 
			this.menuItemSep31.Enabled = ((bool)(resources.GetObject("menuItemSep31.Enabled")));
			this.menuItemSep31.Index = 4;
			this.menuItemSep31.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep31.Shortcut")));
			this.menuItemSep31.ShowShortcut = ((bool)(resources.GetObject("menuItemSep31.ShowShortcut")));
			this.menuItemSep31.Text = resources.GetString("menuItemSep31.Text");
			this.menuItemSep31.Visible = ((bool)(resources.GetObject("menuItemSep31.Visible")));
			// 
			// menuItemCheckNewVersion
			// 
			this.menuItemCheckNewVersion.Enabled = ((bool)(resources.GetObject("menuItemCheckNewVersion.Enabled")));
			this.menuItemCheckNewVersion.Index = 5;
			this.menuItemCheckNewVersion.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCheckNewVersion.Shortcut")));
			this.menuItemCheckNewVersion.ShowShortcut = ((bool)(resources.GetObject("menuItemCheckNewVersion.ShowShortcut")));
			this.menuItemCheckNewVersion.Text = resources.GetString("menuItemCheckNewVersion.Text");
			this.menuItemCheckNewVersion.Visible = ((bool)(resources.GetObject("menuItemCheckNewVersion.Visible")));
			this.menuItemCheckNewVersion.Click += new System.EventHandler(this.menuItemCheckNewVersion_Click);
			// 
			// menuItemSep11
			// 
			this.menuItemSep11.Enabled = ((bool)(resources.GetObject("menuItemSep11.Enabled")));
			this.menuItemSep11.Index = 4;
			this.menuItemSep11.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep11.Shortcut")));
			this.menuItemSep11.ShowShortcut = ((bool)(resources.GetObject("menuItemSep11.ShowShortcut")));
			this.menuItemSep11.Text = resources.GetString("menuItemSep11.Text");
			this.menuItemSep11.Visible = ((bool)(resources.GetObject("menuItemSep11.Visible")));
			// 
			// menuItemEnvironment
			// 
			this.menuItemEnvironment.Enabled = ((bool)(resources.GetObject("menuItemEnvironment.Enabled")));
			this.menuItemEnvironment.Index = 5;
			this.menuItemEnvironment.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemEnvironment.Shortcut")));
			this.menuItemEnvironment.ShowShortcut = ((bool)(resources.GetObject("menuItemEnvironment.ShowShortcut")));
			this.menuItemEnvironment.Text = resources.GetString("menuItemEnvironment.Text");
			this.menuItemEnvironment.Visible = ((bool)(resources.GetObject("menuItemEnvironment.Visible")));
			this.menuItemEnvironment.Click += new System.EventHandler(this.menuItemEnvironment_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Enabled = ((bool)(resources.GetObject("menuItemAbout.Enabled")));
			this.menuItemAbout.Index = 6;
			this.menuItemAbout.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAbout.Shortcut")));
			this.menuItemAbout.ShowShortcut = ((bool)(resources.GetObject("menuItemAbout.ShowShortcut")));
			this.menuItemAbout.Text = resources.GetString("menuItemAbout.Text");
			this.menuItemAbout.Visible = ((bool)(resources.GetObject("menuItemAbout.Visible")));
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// appStatusBar
			// 
			this.appStatusBar.AccessibleDescription = resources.GetString("appStatusBar.AccessibleDescription");
			this.appStatusBar.AccessibleName = resources.GetString("appStatusBar.AccessibleName");
			this.appStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("appStatusBar.Anchor")));
			this.appStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("appStatusBar.BackgroundImage")));
			this.appStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("appStatusBar.Dock")));
			this.appStatusBar.Enabled = ((bool)(resources.GetObject("appStatusBar.Enabled")));
			this.appStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("appStatusBar.Font")));
			this.appStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("appStatusBar.ImeMode")));
			this.appStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("appStatusBar.Location")));
			this.appStatusBar.Name = "appStatusBar";
			this.appStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.panelFill,
            this.panelDatabase,
            this.panelTrailer});
			this.appStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("appStatusBar.RightToLeft")));
			this.appStatusBar.ShowPanels = true;
			this.appStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("appStatusBar.Size")));
			this.appStatusBar.TabIndex = ((int)(resources.GetObject("appStatusBar.TabIndex")));
			this.appStatusBar.Text = resources.GetString("appStatusBar.Text");
			this.appStatusBar.Visible = ((bool)(resources.GetObject("appStatusBar.Visible")));
			// 
			// panelFill
			// 
			this.panelFill.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelFill.Alignment")));
			this.panelFill.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.panelFill.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
			this.panelFill.Icon = ((System.Drawing.Icon)(resources.GetObject("panelFill.Icon")));
			this.panelFill.MinWidth = ((int)(resources.GetObject("panelFill.MinWidth")));
			this.panelFill.Text = resources.GetString("panelFill.Text");
			this.panelFill.ToolTipText = resources.GetString("panelFill.ToolTipText");
			this.panelFill.Width = ((int)(resources.GetObject("panelFill.Width")));
			// 
			// panelDatabase
			// 
			this.panelDatabase.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelDatabase.Alignment")));
			this.panelDatabase.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.panelDatabase.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
			this.panelDatabase.Icon = ((System.Drawing.Icon)(resources.GetObject("panelDatabase.Icon")));
			this.panelDatabase.MinWidth = ((int)(resources.GetObject("panelDatabase.MinWidth")));
			this.panelDatabase.Text = resources.GetString("panelDatabase.Text");
			this.panelDatabase.ToolTipText = resources.GetString("panelDatabase.ToolTipText");
			this.panelDatabase.Width = ((int)(resources.GetObject("panelDatabase.Width")));
			// 
			// panelTrailer
			// 
			this.panelTrailer.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("panelTrailer.Alignment")));
			this.panelTrailer.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
			this.panelTrailer.Icon = ((System.Drawing.Icon)(resources.GetObject("panelTrailer.Icon")));
			this.panelTrailer.MinWidth = ((int)(resources.GetObject("panelTrailer.MinWidth")));
			this.panelTrailer.Text = resources.GetString("panelTrailer.Text");
			this.panelTrailer.ToolTipText = resources.GetString("panelTrailer.ToolTipText");
			this.panelTrailer.Width = ((int)(resources.GetObject("panelTrailer.Width")));
			// 
			// appToolbar
			// 
			this.appToolbar.AccessibleDescription = resources.GetString("appToolbar.AccessibleDescription");
			this.appToolbar.AccessibleName = resources.GetString("appToolbar.AccessibleName");
			this.appToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("appToolbar.Anchor")));
			this.appToolbar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("appToolbar.Appearance")));
			this.appToolbar.AutoSize = ((bool)(resources.GetObject("appToolbar.AutoSize")));
			this.appToolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("appToolbar.BackgroundImage")));
			this.appToolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbTaskPad,
            this.tbbSep02,
            this.tbbProjects,
            this.tbbProjectsTasks,
            this.tbbSep01,
            this.tbbActivityRecords,
            this.tbbStatistics,
            this.tbbSep03,
            this.tbbAbout,
            this.tbbHelp});
			this.appToolbar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("appToolbar.ButtonSize")));
			this.appToolbar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("appToolbar.Dock")));
			this.appToolbar.DropDownArrows = ((bool)(resources.GetObject("appToolbar.DropDownArrows")));
			this.appToolbar.Enabled = ((bool)(resources.GetObject("appToolbar.Enabled")));
			this.appToolbar.Font = ((System.Drawing.Font)(resources.GetObject("appToolbar.Font")));
			this.appToolbar.ImageList = this.toolbarImages;
			this.appToolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("appToolbar.ImeMode")));
			this.appToolbar.Location = ((System.Drawing.Point)(resources.GetObject("appToolbar.Location")));
			this.appToolbar.Name = "appToolbar";
			this.appToolbar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("appToolbar.RightToLeft")));
			this.appToolbar.ShowToolTips = ((bool)(resources.GetObject("appToolbar.ShowToolTips")));
			this.appToolbar.Size = ((System.Drawing.Size)(resources.GetObject("appToolbar.Size")));
			this.appToolbar.TabIndex = ((int)(resources.GetObject("appToolbar.TabIndex")));
			this.appToolbar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("appToolbar.TextAlign")));
			this.appToolbar.Visible = ((bool)(resources.GetObject("appToolbar.Visible")));
			this.appToolbar.Wrappable = ((bool)(resources.GetObject("appToolbar.Wrappable")));
			this.appToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.appToolbar_ButtonClick);
			// 
			// tbbTaskPad
			// 
			this.tbbTaskPad.Enabled = ((bool)(resources.GetObject("tbbTaskPad.Enabled")));
			this.tbbTaskPad.ImageIndex = ((int)(resources.GetObject("tbbTaskPad.ImageIndex")));
			this.tbbTaskPad.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbTaskPad.Text = resources.GetString("tbbTaskPad.Text");
			this.tbbTaskPad.ToolTipText = resources.GetString("tbbTaskPad.ToolTipText");
			this.tbbTaskPad.Visible = ((bool)(resources.GetObject("tbbTaskPad.Visible")));
			// 
			// tbbSep02
			// 
			this.tbbSep02.Enabled = ((bool)(resources.GetObject("tbbSep02.Enabled")));
			this.tbbSep02.ImageIndex = ((int)(resources.GetObject("tbbSep02.ImageIndex")));
			this.tbbSep02.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSep02.Text = resources.GetString("tbbSep02.Text");
			this.tbbSep02.ToolTipText = resources.GetString("tbbSep02.ToolTipText");
			this.tbbSep02.Visible = ((bool)(resources.GetObject("tbbSep02.Visible")));
			// 
			// tbbProjects
			// 
			this.tbbProjects.Enabled = ((bool)(resources.GetObject("tbbProjects.Enabled")));
			this.tbbProjects.ImageIndex = ((int)(resources.GetObject("tbbProjects.ImageIndex")));
			this.tbbProjects.Text = resources.GetString("tbbProjects.Text");
			this.tbbProjects.ToolTipText = resources.GetString("tbbProjects.ToolTipText");
			this.tbbProjects.Visible = ((bool)(resources.GetObject("tbbProjects.Visible")));
			// 
			// tbbProjectsTasks
			// 
			this.tbbProjectsTasks.Enabled = ((bool)(resources.GetObject("tbbProjectsTasks.Enabled")));
			this.tbbProjectsTasks.ImageIndex = ((int)(resources.GetObject("tbbProjectsTasks.ImageIndex")));
			this.tbbProjectsTasks.Text = resources.GetString("tbbProjectsTasks.Text");
			this.tbbProjectsTasks.ToolTipText = resources.GetString("tbbProjectsTasks.ToolTipText");
			this.tbbProjectsTasks.Visible = ((bool)(resources.GetObject("tbbProjectsTasks.Visible")));
			// 
			// tbbSep01
			// 
			this.tbbSep01.Enabled = ((bool)(resources.GetObject("tbbSep01.Enabled")));
			this.tbbSep01.ImageIndex = ((int)(resources.GetObject("tbbSep01.ImageIndex")));
			this.tbbSep01.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSep01.Text = resources.GetString("tbbSep01.Text");
			this.tbbSep01.ToolTipText = resources.GetString("tbbSep01.ToolTipText");
			this.tbbSep01.Visible = ((bool)(resources.GetObject("tbbSep01.Visible")));
			// 
			// tbbActivityRecords
			// 
			this.tbbActivityRecords.Enabled = ((bool)(resources.GetObject("tbbActivityRecords.Enabled")));
			this.tbbActivityRecords.ImageIndex = ((int)(resources.GetObject("tbbActivityRecords.ImageIndex")));
			this.tbbActivityRecords.Text = resources.GetString("tbbActivityRecords.Text");
			this.tbbActivityRecords.ToolTipText = resources.GetString("tbbActivityRecords.ToolTipText");
			this.tbbActivityRecords.Visible = ((bool)(resources.GetObject("tbbActivityRecords.Visible")));
			// 
			// tbbStatistics
			// 
			this.tbbStatistics.Enabled = ((bool)(resources.GetObject("tbbStatistics.Enabled")));
			this.tbbStatistics.ImageIndex = ((int)(resources.GetObject("tbbStatistics.ImageIndex")));
			this.tbbStatistics.Text = resources.GetString("tbbStatistics.Text");
			this.tbbStatistics.ToolTipText = resources.GetString("tbbStatistics.ToolTipText");
			this.tbbStatistics.Visible = ((bool)(resources.GetObject("tbbStatistics.Visible")));
			// 
			// tbbSep03
			// 
			this.tbbSep03.Enabled = ((bool)(resources.GetObject("tbbSep03.Enabled")));
			this.tbbSep03.ImageIndex = ((int)(resources.GetObject("tbbSep03.ImageIndex")));
			this.tbbSep03.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSep03.Text = resources.GetString("tbbSep03.Text");
			this.tbbSep03.ToolTipText = resources.GetString("tbbSep03.ToolTipText");
			this.tbbSep03.Visible = ((bool)(resources.GetObject("tbbSep03.Visible")));
			// 
			// tbbAbout
			// 
			this.tbbAbout.Enabled = ((bool)(resources.GetObject("tbbAbout.Enabled")));
			this.tbbAbout.ImageIndex = ((int)(resources.GetObject("tbbAbout.ImageIndex")));
			this.tbbAbout.Text = resources.GetString("tbbAbout.Text");
			this.tbbAbout.ToolTipText = resources.GetString("tbbAbout.ToolTipText");
			this.tbbAbout.Visible = ((bool)(resources.GetObject("tbbAbout.Visible")));
			// 
			// tbbHelp
			// 
			this.tbbHelp.Enabled = ((bool)(resources.GetObject("tbbHelp.Enabled")));
			this.tbbHelp.ImageIndex = ((int)(resources.GetObject("tbbHelp.ImageIndex")));
			this.tbbHelp.Text = resources.GetString("tbbHelp.Text");
			this.tbbHelp.ToolTipText = resources.GetString("tbbHelp.ToolTipText");
			this.tbbHelp.Visible = ((bool)(resources.GetObject("tbbHelp.Visible")));
			// 
			// toolbarImages
			// 
			this.toolbarImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.toolbarImages.ImageSize = ((System.Drawing.Size)(resources.GetObject("toolbarImages.ImageSize")));
			this.toolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarImages.ImageStream")));
			this.toolbarImages.TransparentColor = System.Drawing.Color.Red;
			// 
			// quitTimer
			// 
			this.quitTimer.Interval = 200;
			this.quitTimer.Tick += new System.EventHandler(this.quitTimer_Tick);
			// 
			// MapleMDI
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.appToolbar);
			this.Controls.Add(this.appStatusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.IsMdiContainer = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.appMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MapleMDI";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.panelFill)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDatabase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelTrailer)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	} // class
} // namespace
