/*
 * Shows one MDI child window with a project list on the left and, on the right, the task tree of
 * the selected project, plus a status bar with both descriptions. Create builds the single
 * instance and calls LoadData. LoadData queries the projects and restores the saved selection.
 * Only then does OnLoad hook the list's selection event, so later project changes refill the tree.
 * Menu commands are passed to ProjectListManager and TaskTreeManager, and each Popup handler sets
 * Enabled and Checked from their selection just before a menu opens. RememberSettings writes
 * selection, archival flag and splitter position into the settings object that the next opening
 * reads.
 */
namespace Maple
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
    using Cedar;
    using Cedar.Controls;

    using MapleXp;
    /// <summary>
    /// At most one instance exists at a time, held in gSingleton. Outside code opens the window
    /// through Create, closes it through CloseWnd and checks it with IsOpen.
    /// </summary>
    public class FrmProjectsTasks : MapleForm
	{
		/// <summary>
		/// Owns the two TextTranslators and the two ImageLists created with it in
		/// InitializeComponent, and is disposed with them in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Splitter vertSplitter;

		private Cedar.Controls.ListViewEx lvProjects;
		private System.Windows.Forms.TreeView tvTasks;
		private System.Windows.Forms.ColumnHeader colProjectName;
		private System.Windows.Forms.MenuItem menuTopProjects;
		private System.Windows.Forms.MainMenu windowMenu;
		private System.Windows.Forms.ContextMenu ctxProjects;
		private System.Windows.Forms.ContextMenu ctxTasks;
		private System.Windows.Forms.MenuItem menuItemSep02;
		private System.Windows.Forms.MenuItem menuItemCreateProject;
		private System.Windows.Forms.MenuItem menuItemChangeProject;
		private System.Windows.Forms.MenuItem menuItemDeleteProject;
		private System.Windows.Forms.MenuItem menuItemSep01;
		private System.Windows.Forms.MenuItem menuItemArchival;
		private System.Windows.Forms.MenuItem menuItemCreateTask;
		private System.Windows.Forms.MenuItem menuItemChangeTask;
		private System.Windows.Forms.MenuItem menuItemDeleteTask;
		private System.Windows.Forms.MenuItem menuItemStartTask;
		private System.Windows.Forms.MenuItem menuItemSep03;
		private System.Windows.Forms.MenuItem menuItemCreateProjectCtx;
		private System.Windows.Forms.MenuItem menuItemChangeProjectCtx;
		private System.Windows.Forms.MenuItem menuItemDeleteProjectCtx;
		private System.Windows.Forms.MenuItem menuItemArchivalCtx;
		private System.Windows.Forms.MenuItem menuItemCreateTaskCtx;
		private System.Windows.Forms.MenuItem menuItemDeleteTaskCtx;
		private System.Windows.Forms.MenuItem menuTopActivities;
		private System.Windows.Forms.MenuItem menuItemCreateActivity;
		private System.Windows.Forms.MenuItem menuItemChangeActivity;
		private System.Windows.Forms.MenuItem menuItemDeleteActivity;
		private System.Windows.Forms.MenuItem menuItemChangeTaskCtx;
		private System.Windows.Forms.MenuItem menuItemStartTaskCtx;
		private System.Windows.Forms.MenuItem menuItemSepActivityCtx;
		private System.Windows.Forms.MenuItem menuItemSep02ActivityCtx;
		private System.Windows.Forms.MenuItem menuItemCreateActivityCtx;
		/// <summary>
		/// Its ResText is used by ChangeStatusBarDesc as a format string with the project
		/// description as {0}; ttTaskDesc does the same for the task.
		/// </summary>
		private Cedar.Components.TextTranslator ttProjectDesc;
		private Cedar.Components.TextTranslator ttTaskDesc;

		// our TM objects
		private IListOfProjects bsProjectList;
		/// <summary>
		/// Obtained from the business layer once in the constructor and reused for every reload.
		/// Dispose releases it together with bsProjectList.
		/// </summary>
		private ITreeOfTasks bsTaskTree;
		/// <summary>
		/// Wraps lvProjects and holds the archival flag and the selected project, which the menus,
		/// the status bar and RememberSettings all read.
		/// </summary>
		private ProjectListManager mProjectManager;

		/// <summary>
		/// Wraps tvTasks and refills it for one project id at a time through PopulateTasks.
		/// </summary>
		private TaskTreeManager mTaskManager;
		private System.Windows.Forms.ImageList projectImageList;
		private System.Windows.Forms.ImageList taskImageList;
        /// <summary>
        /// Both fields start as null rather than empty. The first call with no selection therefore
        /// still differs from string.Empty and sets the status bar once.
        /// </summary>
        private string lastSelectedProjectDesc = null;
        private string lastSelectedTaskDesc = null;
		// the status bar
		private System.Windows.Forms.StatusBar statusBar;

		/// <summary>
		/// The same object is passed to the base class. The constructor, OnLoad and LoadData read
		/// it, and RememberSettings writes it back.
		/// </summary>
		private WinPrivSettingProjectTasks winSettings;

		// singleton
		private static FrmProjectsTasks gSingleton = null;

		/// <summary>
		/// The controls and main menu items must exist before the managers wrap them and before the
		/// context menus clone them, so InitializeComponent runs first. No data is loaded here;
		/// Create calls LoadData once construction has succeeded.
		/// </summary>
		public FrmProjectsTasks(WinPrivSettingProjectTasks sett)
			: base(sett)
		{
			winSettings = sett;

			InitializeComponent();

            InitializeComponentMaple();

			MapleXpApp app = MapleXpApp.GetApp();
			IxBusiness biz = app.Business;
			// speeding up initialization by reusing a single TM instance
			bsProjectList = biz.GetInstanceOfProjectList();
			bsTaskTree = biz.GetInstanceOfTaskTree();
			
			// The window's own saved choice overrides the application-wide default.
			bool viewArchivals = app.SettingsStat.HiddenProjVisTasks;
			if ( winSettings.ValidData )
			{
				viewArchivals = winSettings.ArchivalProjects;
			}

			// From here on the archival flag lives in the manager as ViewArchivals, and the local
			// viewArchivals is no longer used.
			mProjectManager =
				new ProjectListManager( this, lvProjects, ProjectListManagerMode.ProjectTaskView, bsProjectList, viewArchivals );
			// wraping the task tree view in an object
			mTaskManager = new TaskTreeManager( this, tvTasks, bsTaskTree );

			// The context menus are built from clones of the main menu items. Their Enabled and
			// Checked state is kept separately, so both Popup handlers must update the clones
			// themselves.
			ctxProjects.MenuItems.Add( menuItemCreateProjectCtx = menuItemCreateProject.CloneMenu() );
			ctxProjects.MenuItems.Add( menuItemChangeProjectCtx = menuItemChangeProject.CloneMenu() );
			ctxProjects.MenuItems.Add( menuItemDeleteProjectCtx = menuItemDeleteProject.CloneMenu() );
			// The project separator clone is not kept in a field, because neither Popup handler
			// changes it.
			ctxProjects.MenuItems.Add( menuItemSep02.CloneMenu() );
			ctxProjects.MenuItems.Add( menuItemArchivalCtx = menuItemArchival.CloneMenu() );

			ctxTasks.MenuItems.Add( menuItemCreateTaskCtx = menuItemCreateTask.CloneMenu() );
			ctxTasks.MenuItems.Add( menuItemChangeTaskCtx = menuItemChangeTask.CloneMenu() );
			ctxTasks.MenuItems.Add( menuItemDeleteTaskCtx = menuItemDeleteTask.CloneMenu() );
			// Separators are cloned as well, so each context menu has its own separator items.
			ctxTasks.MenuItems.Add( menuItemSep02ActivityCtx = menuItemSep03.CloneMenu() );
			ctxTasks.MenuItems.Add( menuItemStartTaskCtx = menuItemStartTask.CloneMenu() );
			ctxTasks.MenuItems.Add( menuItemSepActivityCtx = menuItemSep02.CloneMenu() );
			ctxTasks.MenuItems.Add( menuItemCreateActivityCtx = menuItemCreateActivity.CloneMenu() );
		}

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the singleton here also covers the user closing the window, not only
				// CloseWnd.
				gSingleton = null;
				// The TM objects are released only on the disposing path, after gSingleton has
				// been cleared.
				bsProjectList.Dispose();
				bsTaskTree.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Accessors 

		/// <summary>
		/// Does nothing when no window exists, so it may be called at any time.
		/// </summary>
		public static void CloseWnd()
		{
			if ( gSingleton != null )
			{
				gSingleton.Dispose();
				gSingleton = null;
			}
		}

		public static bool IsOpen
		{
			get
			{
				// A window that exists but is hidden does not count as open.
				return gSingleton != null && gSingleton.Visible;
			}
		}

		#endregion

		#region Helpers

		protected override void OnLoad(EventArgs e)
		{
			// The handler is attached here, after Create has already run LoadData. The initial
			// selection made by LoadData therefore raises no event, which is why LoadData sets the
			// status bar and fills the tasks itself. Later reloads, such as from the archival
			// toggle, do go through this handler.
			lvProjects.SelectedIndexChanged += new EventHandler(lvProjects_SelectedIndexChanged);
			// The splitter position is applied only from valid saved data, here after Mono has
			// scaled the layout to the font, so the saved position is not scaled again. Otherwise
			// the designer's layout is kept.
			if ( winSettings.ValidData )
				vertSplitter.SplitPosition = winSettings.SplitterPosition;
			
			base.OnLoad(e);
		}


		/// <summary>
		/// Both controls are cleared first, so the method can run again on the same window, as the
		/// archival toggle does. The query uses the manager's current ViewArchivals flag.
		/// </summary>
		private void LoadData()
		{
			// clean current data
			lvProjects.Items.Clear();
			tvTasks.Nodes.Clear();

			bsProjectList.QueryProjects( mProjectManager.ViewArchivals );
			// Each queried row becomes one list item through the manager. The list view sorts
			// ascending, so Items[0] below is the first item by sorted text, not the first row of
			// the query.
			foreach ( IBrowseProject row in bsProjectList )
			{
				mProjectManager.AddProject( row );
			}
			// advance selection				
			bool wasSelectionSet = false;
			// The saved project and task are restored only if the settings are valid and the
			// project is still in the list. Otherwise the first row is taken. With an empty list,
			// nothing is selected and the task tree stays empty.
			if ( winSettings.ValidData && mProjectManager
				.TrySelectProject( winSettings.ProjectId ) )
			{
				SetStatusBarForProject( mProjectManager.FindProjectById(winSettings.ProjectId) );
				mTaskManager.PopulateTasks(winSettings.ProjectId);
				mTaskManager.TrySelectTask( winSettings.TaskId );
				wasSelectionSet = true;
			}
			if ( !wasSelectionSet && lvProjects.Items.Count > 0 )
			{
				// go for the first row
				lvProjects.Items[0].Selected = true;
				// Tag is cast to IBrowseProject here and to IRowProject on the next line, so the
				// object that AddProject stores in Tag must implement both, or the cast throws.
				SetStatusBarForProject((IBrowseProject)lvProjects.Items[0].Tag);
				mTaskManager.PopulateTasks(((IRowProject)lvProjects.Items[0].Tag).ProjectId);
			}
			// Runs on every path, including an empty list. The task part of the status bar
			// therefore always follows the tree as it stands after the reload.
			SetStatusBarForTask(mTaskManager.SelectedTask);
		}

		#endregion

		#region Static functions

		/// <summary>
		/// The settings are used only when a new window is built. If a window is already open, sett
		/// is ignored.
		/// </summary>
		public static void Create( Form mdi, WinPrivSettingProjectTasks sett )
		{
			// Only one instance exists. A second request just brings the open window to the front.
			if ( gSingleton != null )
			{
				gSingleton.BringToFront();
				return;
			}			
			try 
			{
				gSingleton = new FrmProjectsTasks(sett);
				gSingleton.LoadData();
			} 
			catch
			{
				// If the constructor throws, gSingleton is still null. If LoadData throws, the
				// half-built window is disposed, and Dispose resets gSingleton, so a later Create
				// starts fresh.
				if  ( gSingleton != null )
				{
					gSingleton.Dispose();
				}
				throw;
			}
			// The window gets its MDI parent and is shown only after LoadData has succeeded, so a
			// failed load never shows a window.
			gSingleton.MdiParent = mdi;
			gSingleton.Show();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmProjectsTasks));
			this.vertSplitter = new System.Windows.Forms.Splitter();
			this.ttProjectDesc = new Cedar.Components.TextTranslator(this.components);
			this.ttTaskDesc = new Cedar.Components.TextTranslator(this.components);
			this.lvProjects = new Cedar.Controls.ListViewEx();
			this.colProjectName = new System.Windows.Forms.ColumnHeader();
			this.ctxProjects = new System.Windows.Forms.ContextMenu();
			this.projectImageList = new System.Windows.Forms.ImageList(this.components);
			this.tvTasks = new System.Windows.Forms.TreeView();
			this.ctxTasks = new System.Windows.Forms.ContextMenu();
			this.taskImageList = new System.Windows.Forms.ImageList(this.components);
			this.windowMenu = new System.Windows.Forms.MainMenu();
			this.menuTopProjects = new System.Windows.Forms.MenuItem();
			this.menuItemCreateProject = new System.Windows.Forms.MenuItem();
			this.menuItemChangeProject = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteProject = new System.Windows.Forms.MenuItem();
			this.menuItemSep01 = new System.Windows.Forms.MenuItem();
			this.menuItemArchival = new System.Windows.Forms.MenuItem();
			this.menuItemSep02 = new System.Windows.Forms.MenuItem();
			this.menuItemCreateTask = new System.Windows.Forms.MenuItem();
			this.menuItemChangeTask = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteTask = new System.Windows.Forms.MenuItem();
			this.menuItemSep03 = new System.Windows.Forms.MenuItem();
			this.menuItemStartTask = new System.Windows.Forms.MenuItem();
			this.menuTopActivities = new System.Windows.Forms.MenuItem();
			this.menuItemCreateActivity = new System.Windows.Forms.MenuItem();
			this.menuItemChangeActivity = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteActivity = new System.Windows.Forms.MenuItem();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// vertSplitter
			// 
			this.vertSplitter.AccessibleDescription = resources.GetString("vertSplitter.AccessibleDescription");
			this.vertSplitter.AccessibleName = resources.GetString("vertSplitter.AccessibleName");
			this.vertSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vertSplitter.Anchor")));
			this.vertSplitter.BackColor = System.Drawing.SystemColors.Control;
			this.vertSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vertSplitter.BackgroundImage")));
			this.vertSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vertSplitter.Dock")));
			this.vertSplitter.Enabled = ((bool)(resources.GetObject("vertSplitter.Enabled")));
			this.vertSplitter.Font = ((System.Drawing.Font)(resources.GetObject("vertSplitter.Font")));
			this.vertSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vertSplitter.ImeMode")));
			this.vertSplitter.Location = ((System.Drawing.Point)(resources.GetObject("vertSplitter.Location")));
			this.vertSplitter.MinExtra = ((int)(resources.GetObject("vertSplitter.MinExtra")));
			this.vertSplitter.MinSize = ((int)(resources.GetObject("vertSplitter.MinSize")));
			this.vertSplitter.Name = "vertSplitter";
			this.vertSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vertSplitter.RightToLeft")));
			this.vertSplitter.Size = ((System.Drawing.Size)(resources.GetObject("vertSplitter.Size")));
			this.vertSplitter.TabIndex = ((int)(resources.GetObject("vertSplitter.TabIndex")));
			this.vertSplitter.TabStop = false;
			this.vertSplitter.Visible = ((bool)(resources.GetObject("vertSplitter.Visible")));
			// 
			// ttProjectDesc
			// 
			this.ttProjectDesc.ResText = resources.GetString("ttProjectDesc.ResText");
			// 
			// ttTaskDesc
			// 
			this.ttTaskDesc.ResText = resources.GetString("ttTaskDesc.ResText");
			// 
			// lvProjects
			// 
			this.lvProjects.AccessibleDescription = resources.GetString("lvProjects.AccessibleDescription");
			this.lvProjects.AccessibleName = resources.GetString("lvProjects.AccessibleName");
			this.lvProjects.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvProjects.Alignment")));
			this.lvProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvProjects.Anchor")));
			this.lvProjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvProjects.BackgroundImage")));
			this.lvProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					this.colProjectName});
			this.lvProjects.ContextMenu = this.ctxProjects;
			this.lvProjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvProjects.Dock")));
			this.lvProjects.Enabled = ((bool)(resources.GetObject("lvProjects.Enabled")));
			this.lvProjects.Font = ((System.Drawing.Font)(resources.GetObject("lvProjects.Font")));
			this.lvProjects.FullRowSelect = true;
			this.lvProjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvProjects.HideSelection = false;
			this.lvProjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvProjects.ImeMode")));
			this.lvProjects.LabelWrap = ((bool)(resources.GetObject("lvProjects.LabelWrap")));
			this.lvProjects.Location = ((System.Drawing.Point)(resources.GetObject("lvProjects.Location")));
			this.lvProjects.MultiSelect = false;
			this.lvProjects.Name = "lvProjects";
			this.lvProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvProjects.RightToLeft")));
			this.lvProjects.Size = ((System.Drawing.Size)(resources.GetObject("lvProjects.Size")));
			this.lvProjects.SmallImageList = this.projectImageList;
			this.lvProjects.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvProjects.TabIndex = ((int)(resources.GetObject("lvProjects.TabIndex")));
			this.lvProjects.Text = resources.GetString("lvProjects.Text");
			this.lvProjects.View = System.Windows.Forms.View.Details;
			this.lvProjects.Visible = ((bool)(resources.GetObject("lvProjects.Visible")));
			this.lvProjects.Resize += new System.EventHandler(this.lvProjects_Resize);
			this.lvProjects.DoubleClick += new System.EventHandler(this.lvProjects_DoubleClick);
			// 
			// colProjectName
			// 
			this.colProjectName.Text = resources.GetString("colProjectName.Text");
			this.colProjectName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colProjectName.TextAlign")));
			this.colProjectName.Width = ((int)(resources.GetObject("colProjectName.Width")));
			// 
			// ctxProjects
			// 
			this.ctxProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxProjects.RightToLeft")));
			this.ctxProjects.Popup += new System.EventHandler(this.menuCtxProjects_Popup);
			// 
			// projectImageList
			// 
			this.projectImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.projectImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("projectImageList.ImageSize")));
			this.projectImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectImageList.ImageStream")));
			this.projectImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tvTasks
			// 
			this.tvTasks.AccessibleDescription = resources.GetString("tvTasks.AccessibleDescription");
			this.tvTasks.AccessibleName = resources.GetString("tvTasks.AccessibleName");
			this.tvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvTasks.Anchor")));
			this.tvTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvTasks.BackgroundImage")));
			this.tvTasks.ContextMenu = this.ctxTasks;
			this.tvTasks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvTasks.Dock")));
			this.tvTasks.Enabled = ((bool)(resources.GetObject("tvTasks.Enabled")));
			this.tvTasks.Font = ((System.Drawing.Font)(resources.GetObject("tvTasks.Font")));
			this.tvTasks.HideSelection = false;
			this.tvTasks.ImageIndex = ((int)(resources.GetObject("tvTasks.ImageIndex")));
			this.tvTasks.ImageList = this.taskImageList;
			this.tvTasks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvTasks.ImeMode")));
			this.tvTasks.Indent = ((int)(resources.GetObject("tvTasks.Indent")));
			this.tvTasks.ItemHeight = ((int)(resources.GetObject("tvTasks.ItemHeight")));
			this.tvTasks.Location = ((System.Drawing.Point)(resources.GetObject("tvTasks.Location")));
			this.tvTasks.Name = "tvTasks";
			this.tvTasks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvTasks.RightToLeft")));
			this.tvTasks.SelectedImageIndex = ((int)(resources.GetObject("tvTasks.SelectedImageIndex")));
			this.tvTasks.Size = ((System.Drawing.Size)(resources.GetObject("tvTasks.Size")));
			this.tvTasks.TabIndex = ((int)(resources.GetObject("tvTasks.TabIndex")));
			this.tvTasks.Text = resources.GetString("tvTasks.Text");
			this.tvTasks.Visible = ((bool)(resources.GetObject("tvTasks.Visible")));
			this.tvTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvTasks_MouseDown);
			this.tvTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterSelect);
			// 
			// ctxTasks
			// 
			this.ctxTasks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxTasks.RightToLeft")));
			this.ctxTasks.Popup += new System.EventHandler(this.menuCtxTasks_Popup);
			// 
			// taskImageList
			// 
			this.taskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.taskImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("taskImageList.ImageSize")));
			this.taskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("taskImageList.ImageStream")));
			this.taskImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// windowMenu
			// 
			this.windowMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuTopProjects,
																					   this.menuTopActivities});
			this.windowMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("windowMenu.RightToLeft")));
			// 
			// menuTopProjects
			// 
			this.menuTopProjects.Enabled = ((bool)(resources.GetObject("menuTopProjects.Enabled")));
			this.menuTopProjects.Index = 0;
			this.menuTopProjects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemCreateProject,
																							this.menuItemChangeProject,
																							this.menuItemDeleteProject,
																							this.menuItemSep01,
																							this.menuItemArchival,
																							this.menuItemSep02,
																							this.menuItemCreateTask,
																							this.menuItemChangeTask,
																							this.menuItemDeleteTask,
																							this.menuItemSep03,
																							this.menuItemStartTask});
			this.menuTopProjects.MergeOrder = 170;
			this.menuTopProjects.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopProjects.Shortcut")));
			this.menuTopProjects.ShowShortcut = ((bool)(resources.GetObject("menuTopProjects.ShowShortcut")));
			this.menuTopProjects.Text = resources.GetString("menuTopProjects.Text");
			this.menuTopProjects.Visible = ((bool)(resources.GetObject("menuTopProjects.Visible")));
			this.menuTopProjects.Popup += new System.EventHandler(this.menuTopProjects_Popup);
			// 
			// menuItemCreateProject
			// 
			this.menuItemCreateProject.Enabled = ((bool)(resources.GetObject("menuItemCreateProject.Enabled")));
			this.menuItemCreateProject.Index = 0;
			this.menuItemCreateProject.MergeOrder = 100;
			this.menuItemCreateProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateProject.Shortcut")));
			this.menuItemCreateProject.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateProject.ShowShortcut")));
			this.menuItemCreateProject.Text = resources.GetString("menuItemCreateProject.Text");
			this.menuItemCreateProject.Visible = ((bool)(resources.GetObject("menuItemCreateProject.Visible")));
			this.menuItemCreateProject.Click += new System.EventHandler(this.menuItemCreateProject_Click);
			// 
			// menuItemChangeProject
			// 
			this.menuItemChangeProject.Enabled = ((bool)(resources.GetObject("menuItemChangeProject.Enabled")));
			this.menuItemChangeProject.Index = 1;
			this.menuItemChangeProject.MergeOrder = 200;
			this.menuItemChangeProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemChangeProject.Shortcut")));
			this.menuItemChangeProject.ShowShortcut = ((bool)(resources.GetObject("menuItemChangeProject.ShowShortcut")));
			this.menuItemChangeProject.Text = resources.GetString("menuItemChangeProject.Text");
			this.menuItemChangeProject.Visible = ((bool)(resources.GetObject("menuItemChangeProject.Visible")));
			this.menuItemChangeProject.Click += new System.EventHandler(this.menuItemChangeProject_Click);
			// 
			// menuItemDeleteProject
			// 
			this.menuItemDeleteProject.Enabled = ((bool)(resources.GetObject("menuItemDeleteProject.Enabled")));
			this.menuItemDeleteProject.Index = 2;
			this.menuItemDeleteProject.MergeOrder = 300;
			this.menuItemDeleteProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDeleteProject.Shortcut")));
			this.menuItemDeleteProject.ShowShortcut = ((bool)(resources.GetObject("menuItemDeleteProject.ShowShortcut")));
			this.menuItemDeleteProject.Text = resources.GetString("menuItemDeleteProject.Text");
			this.menuItemDeleteProject.Visible = ((bool)(resources.GetObject("menuItemDeleteProject.Visible")));
			this.menuItemDeleteProject.Click += new System.EventHandler(this.menuItemDeleteProject_Click);
			// 
			// menuItemSep01
			// 
			this.menuItemSep01.Enabled = ((bool)(resources.GetObject("menuItemSep01.Enabled")));
			this.menuItemSep01.Index = 3;
			this.menuItemSep01.MergeOrder = 350;
			this.menuItemSep01.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep01.Shortcut")));
			this.menuItemSep01.ShowShortcut = ((bool)(resources.GetObject("menuItemSep01.ShowShortcut")));
			this.menuItemSep01.Text = resources.GetString("menuItemSep01.Text");
			this.menuItemSep01.Visible = ((bool)(resources.GetObject("menuItemSep01.Visible")));
			// 
			// menuItemArchival
			// 
			this.menuItemArchival.Enabled = ((bool)(resources.GetObject("menuItemArchival.Enabled")));
			this.menuItemArchival.Index = 4;
			this.menuItemArchival.MergeOrder = 355;
			this.menuItemArchival.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemArchival.Shortcut")));
			this.menuItemArchival.ShowShortcut = ((bool)(resources.GetObject("menuItemArchival.ShowShortcut")));
			this.menuItemArchival.Text = resources.GetString("menuItemArchival.Text");
			this.menuItemArchival.Visible = ((bool)(resources.GetObject("menuItemArchival.Visible")));
			this.menuItemArchival.Click += new System.EventHandler(this.menuItemArchival_Click);
			// 
			// menuItemSep02
			// 
			this.menuItemSep02.Enabled = ((bool)(resources.GetObject("menuItemSep02.Enabled")));
			this.menuItemSep02.Index = 5;
			this.menuItemSep02.MergeOrder = 356;
			this.menuItemSep02.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep02.Shortcut")));
			this.menuItemSep02.ShowShortcut = ((bool)(resources.GetObject("menuItemSep02.ShowShortcut")));
			this.menuItemSep02.Text = resources.GetString("menuItemSep02.Text");
			this.menuItemSep02.Visible = ((bool)(resources.GetObject("menuItemSep02.Visible")));
			// 
			// menuItemCreateTask
			// 
			this.menuItemCreateTask.Enabled = ((bool)(resources.GetObject("menuItemCreateTask.Enabled")));
			this.menuItemCreateTask.Index = 6;
			this.menuItemCreateTask.MergeOrder = 400;
			this.menuItemCreateTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateTask.Shortcut")));
			this.menuItemCreateTask.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateTask.ShowShortcut")));
			this.menuItemCreateTask.Text = resources.GetString("menuItemCreateTask.Text");
			this.menuItemCreateTask.Visible = ((bool)(resources.GetObject("menuItemCreateTask.Visible")));
			this.menuItemCreateTask.Click += new System.EventHandler(this.menuItemCreateTask_Click);
			// 
			// menuItemChangeTask
			// 
			this.menuItemChangeTask.Enabled = ((bool)(resources.GetObject("menuItemChangeTask.Enabled")));
			this.menuItemChangeTask.Index = 7;
			this.menuItemChangeTask.MergeOrder = 500;
			this.menuItemChangeTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemChangeTask.Shortcut")));
			this.menuItemChangeTask.ShowShortcut = ((bool)(resources.GetObject("menuItemChangeTask.ShowShortcut")));
			this.menuItemChangeTask.Text = resources.GetString("menuItemChangeTask.Text");
			this.menuItemChangeTask.Visible = ((bool)(resources.GetObject("menuItemChangeTask.Visible")));
			this.menuItemChangeTask.Click += new System.EventHandler(this.menuItemChangeTask_Click);
			// 
			// menuItemDeleteTask
			// 
			this.menuItemDeleteTask.Enabled = ((bool)(resources.GetObject("menuItemDeleteTask.Enabled")));
			this.menuItemDeleteTask.Index = 8;
			this.menuItemDeleteTask.MergeOrder = 600;
			this.menuItemDeleteTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDeleteTask.Shortcut")));
			this.menuItemDeleteTask.ShowShortcut = ((bool)(resources.GetObject("menuItemDeleteTask.ShowShortcut")));
			this.menuItemDeleteTask.Text = resources.GetString("menuItemDeleteTask.Text");
			this.menuItemDeleteTask.Visible = ((bool)(resources.GetObject("menuItemDeleteTask.Visible")));
			this.menuItemDeleteTask.Click += new System.EventHandler(this.menuItemDeleteTask_Click);
			// 
			// menuItemSep03
			// 
			this.menuItemSep03.Enabled = ((bool)(resources.GetObject("menuItemSep03.Enabled")));
			this.menuItemSep03.Index = 9;
			this.menuItemSep03.MergeOrder = 690;
			this.menuItemSep03.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep03.Shortcut")));
			this.menuItemSep03.ShowShortcut = ((bool)(resources.GetObject("menuItemSep03.ShowShortcut")));
			this.menuItemSep03.Text = resources.GetString("menuItemSep03.Text");
			this.menuItemSep03.Visible = ((bool)(resources.GetObject("menuItemSep03.Visible")));
			// 
			// menuItemStartTask
			// 
			this.menuItemStartTask.Enabled = ((bool)(resources.GetObject("menuItemStartTask.Enabled")));
			this.menuItemStartTask.Index = 10;
			this.menuItemStartTask.MergeOrder = 700;
			this.menuItemStartTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemStartTask.Shortcut")));
			this.menuItemStartTask.ShowShortcut = ((bool)(resources.GetObject("menuItemStartTask.ShowShortcut")));
			this.menuItemStartTask.Text = resources.GetString("menuItemStartTask.Text");
			this.menuItemStartTask.Visible = ((bool)(resources.GetObject("menuItemStartTask.Visible")));
			this.menuItemStartTask.Click += new System.EventHandler(this.menuItemStartTask_Click);
			// 
			// menuTopActivities
			// 
			this.menuTopActivities.Enabled = ((bool)(resources.GetObject("menuTopActivities.Enabled")));
			this.menuTopActivities.Index = 1;
			this.menuTopActivities.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemCreateActivity,
																							  this.menuItemChangeActivity,
																							  this.menuItemDeleteActivity});
			this.menuTopActivities.MergeOrder = 180;
			this.menuTopActivities.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopActivities.Shortcut")));
			this.menuTopActivities.ShowShortcut = ((bool)(resources.GetObject("menuTopActivities.ShowShortcut")));
			this.menuTopActivities.Text = resources.GetString("menuTopActivities.Text");
			this.menuTopActivities.Visible = ((bool)(resources.GetObject("menuTopActivities.Visible")));
			this.menuTopActivities.Popup += new System.EventHandler(this.menuTopActivities_Popup);
			// 
			// menuItemCreateActivity
			// 
			this.menuItemCreateActivity.Enabled = ((bool)(resources.GetObject("menuItemCreateActivity.Enabled")));
			this.menuItemCreateActivity.Index = 0;
			this.menuItemCreateActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateActivity.Shortcut")));
			this.menuItemCreateActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateActivity.ShowShortcut")));
			this.menuItemCreateActivity.Text = resources.GetString("menuItemCreateActivity.Text");
			this.menuItemCreateActivity.Visible = ((bool)(resources.GetObject("menuItemCreateActivity.Visible")));
			this.menuItemCreateActivity.Click += new System.EventHandler(this.menuItemCreateActivity_Click);
			// 
			// menuItemChangeActivity
			// 
			this.menuItemChangeActivity.Enabled = ((bool)(resources.GetObject("menuItemChangeActivity.Enabled")));
			this.menuItemChangeActivity.Index = 1;
			this.menuItemChangeActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemChangeActivity.Shortcut")));
			this.menuItemChangeActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemChangeActivity.ShowShortcut")));
			this.menuItemChangeActivity.Text = resources.GetString("menuItemChangeActivity.Text");
			this.menuItemChangeActivity.Visible = ((bool)(resources.GetObject("menuItemChangeActivity.Visible")));
			// 
			// menuItemDeleteActivity
			// 
			this.menuItemDeleteActivity.Enabled = ((bool)(resources.GetObject("menuItemDeleteActivity.Enabled")));
			this.menuItemDeleteActivity.Index = 2;
			this.menuItemDeleteActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDeleteActivity.Shortcut")));
			this.menuItemDeleteActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemDeleteActivity.ShowShortcut")));
			this.menuItemDeleteActivity.Text = resources.GetString("menuItemDeleteActivity.Text");
			this.menuItemDeleteActivity.Visible = ((bool)(resources.GetObject("menuItemDeleteActivity.Visible")));
			// 
			// statusBar
			// 
			this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
			this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
			this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
			this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
			this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
			this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
			this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
			this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
			this.statusBar.Name = "statusBar";
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// FrmProjectsTasks
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.vertSplitter);
			this.Controls.Add(this.tvTasks);
			this.Controls.Add(this.lvProjects);
			this.Controls.Add(this.statusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.windowMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmProjectsTasks";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		//
		// SIMPLE VIEW OPERATIONS
		//
		#region Simple operations

		private void lvProjects_Resize(object sender, System.EventArgs e)
		{
			// the native list view does not react to a change of its client
			// area size, so the column width is changed twice to force it
			colProjectName.Width = lvProjects.ClientSize.Width - 1;
			colProjectName.Width = lvProjects.ClientSize.Width;
		}

		/// <summary>
		/// Runs each time the project context menu opens, so the cloned items reflect the selection
		/// at that moment.
		/// </summary>
		private void menuCtxProjects_Popup(object sender, System.EventArgs e)
		{
			menuItemArchivalCtx.Checked = mProjectManager.ViewArchivals;
			menuItemChangeProjectCtx.Enabled = mProjectManager.IsProjectSelected;
			menuItemDeleteProjectCtx.Enabled = mProjectManager.IsProjectSelected;
		}

		private void menuCtxTasks_Popup(object sender, System.EventArgs e)
		{
			// Create task, change task, start task and create activity are all enabled by the same
			// test, which accepts any selected node.
			bool selected = mTaskManager.IsAnythingSelected;
			menuItemChangeTaskCtx.Enabled = selected;
			menuItemCreateTaskCtx.Enabled = selected;
			menuItemStartTaskCtx.Enabled = selected;
			menuItemCreateActivityCtx.Enabled = selected;

			// Deleting needs a regular task, while the other task commands accept any selected
			// node.
			menuItemDeleteTaskCtx.Enabled = mTaskManager.IsRegularTaskSelected;
		}
		#endregion
		
		#region Project operations

		private void menuItemArchival_Click(object sender, System.EventArgs e)
		{
			// Flipping only changes the manager's flag. The list is still the old one until
			// LoadData queries it again.
			mProjectManager.FlipArchivals();
			// After the flag is flipped the whole list is queried again, so archived projects
			// appear or vanish at once.
			LoadData();
		}

		#endregion

		#region Event handling

		/// <summary>
		/// Attached in OnLoad, so it runs for user selections and for reloads after the window has
		/// loaded, but not for the first LoadData called from Create.
		/// </summary>
		private void lvProjects_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetStatusBarForProject(mProjectManager.SelectedProject);
			// populate the tasks depending on this project
			mTaskManager.PopulateTasks(mProjectManager.SelectedProjectId);
		}

		private void tvTasks_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			SetStatusBarForTask(mTaskManager.SelectedTask);
		}

        private void SetStatusBarForTask(IBrowseTask selectedTask)
        {
            // The new description is compared with the last one shown so that the status bar is
            // rebuilt only when the text really changes. A missing task counts as an empty
            // description.
            if (this.lastSelectedTaskDesc != (selectedTask != null ? selectedTask.Description.Native : string.Empty))
            {
                // Example: choosing a second task whose description is also "Docs" leaves the
                // field at "Docs" and skips the rebuild.
                this.lastSelectedTaskDesc = selectedTask != null ? selectedTask.Description.Native : string.Empty;
                ChangeStatusBarDesc();
            }
        }
        private void SetStatusBarForProject(IBrowseProject selectedProject)
        {
            // Collects both reasons for a rebuild, so ChangeStatusBarDesc runs at most once per
            // call.
            bool change = false;
            if (this.lastSelectedProjectDesc != (selectedProject != null ? selectedProject.Description.Native : string.Empty))
            {
                this.lastSelectedProjectDesc = selectedProject != null ? selectedProject.Description.Native : string.Empty;
                change = true;
            }
            // With no project selected, the task part is cleared too, even if the project text
            // itself did not change. Otherwise a stale task description would stay next to an
            // empty project.
            if (selectedProject == null)
            {
                this.lastSelectedTaskDesc = string.Empty;
                change = true;
            }
            // The rebuild reads both cached fields, so a project change also shows the current
            // task text again.
            if (change) ChangeStatusBarDesc();
        }

        /// <summary>
        /// Builds the status text from the project part, then the task part, joined by " • " only
        /// when both are proper. Each ResText is used as a format string with the description as
        /// {0}. Example: project "Alpha" and task "Docs" give the project text, " • ", then the
        /// task text.
        /// </summary>
        private void ChangeStatusBarDesc()
        {
            StringBuilder sb = new StringBuilder(200);
            bool hadPrev = false;
            // A part that fails StringEx.IsProper is left out. With no project text, the task text
            // stands alone with no leading separator.
            if (StringEx.IsProper(this.lastSelectedProjectDesc))
            {
                sb.AppendFormat(this.ttProjectDesc.ResText, this.lastSelectedProjectDesc);
                hadPrev = true;
            }
            if (StringEx.IsProper(this.lastSelectedTaskDesc))
            {
                if (hadPrev) sb.Append(" • ");
                sb.AppendFormat(this.ttTaskDesc.ResText, this.lastSelectedTaskDesc);
            }
            // The whole status text is replaced each time; nothing from earlier calls is kept.
            this.statusBar.Text = sb.ToString();
        }

		#endregion

		#region Handling Projects
		
		/// <summary>
		/// A double-click does the same as the change-project menu command.
		/// </summary>
		private void lvProjects_DoubleClick(object sender, System.EventArgs e)
		{
			mProjectManager.EditProject();
		}

		private void menuItemChangeProject_Click(object sender, System.EventArgs e)
		{
			mProjectManager.EditProject();
		}

		private void menuItemCreateProject_Click(object sender, System.EventArgs e)
		{
			mProjectManager.AddProject();
		}
		#endregion

		#region Handling Tasks

		private void menuItemChangeTask_Click(object sender, System.EventArgs e)
		{
			mTaskManager.EditTask();
		}
		
		private void menuItemCreateTask_Click(object sender, System.EventArgs e)
		{
			mTaskManager.AddTask();
		}

		#endregion

		//
		// TOP MENU HOOKS
		//
		#region Top Menu - Projects

		private void menuTopProjects_Popup(object sender, System.EventArgs e)
		{
			// The main Projects menu does in one handler what the two context Popup handlers do
			// for their clones.
			menuItemArchival.Checked = mProjectManager.ViewArchivals;
			menuItemChangeProject.Enabled = mProjectManager.IsProjectSelected;
			menuItemDeleteProject.Enabled = mProjectManager.IsProjectSelected;

			bool selected = mTaskManager.IsAnythingSelected;
			menuItemChangeTask.Enabled = selected;
			menuItemCreateTask.Enabled = selected;
			menuItemStartTask.Enabled = selected;

			menuItemDeleteTask.Enabled = mTaskManager.IsRegularTaskSelected;
		}

		#endregion

		#region Context Menu - Activities

		private void menuTopActivities_Popup(object sender, System.EventArgs e)
		{			
			// Changing and deleting an activity are never enabled from this window.
			menuItemChangeActivity.Enabled = false;
			menuItemDeleteActivity.Enabled = false;
			// Same selection test as the create-activity item in the task context menu.
			menuItemCreateActivity.Enabled = mTaskManager.IsAnythingSelected;
		}

		private void menuItemCreateActivity_Click(object sender, System.EventArgs e)
		{
			CreateActivity();
		}

		private void CreateActivity()
		{
			// This check only covers debug builds. The menu Popup handlers are what keep these
			// commands disabled when nothing is selected.
			Dbg.ConditionNegative( mTaskManager.IsAnythingSelected,
				"There is no task selected" );
			// The new activity is tied to the id of the node currently selected in the tree.
			FrmCreateChangeActivity.StartAsNew( this, mTaskManager.SelectedTaskId );
		}

		private void tvTasks_MouseDown(
			object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the right button is passed on, with its client coordinates, before the context
			// menu opens.
			if ( e.Button == MouseButtons.Right )
			{
				// The manager receives the click point, so it can act on the node under the cursor
				// before the context menu reads the selection.
				mTaskManager.OnMouseDown( e.X, e.Y );
			}
		}
		#endregion

		#region Quick Task Start

		private void menuItemStartTask_Click(object sender, System.EventArgs e)
		{
			// Like CreateActivity, this check is only a debug aid; the Popup handlers disable the
			// command when nothing is selected.
			Dbg.ConditionNegative( mTaskManager.IsAnythingSelected,
				"There is no task selected" );
			mTaskManager.StartNewTaskQuickly();
		}
		#endregion

		#region Deletion

		private void menuItemDeleteProject_Click(object sender, System.EventArgs e)
		{
			// Deletion and everything after it are left to the manager. This window does not
			// reload the list itself.
			mProjectManager.DeleteProject();
		}

		private void menuItemDeleteTask_Click(object sender, System.EventArgs e)
		{
			// The Popup handlers enable this only when a regular task is selected.
			mTaskManager.DeleteTask();
		}

		#endregion
		
		#region Settings

		/// <summary>
		/// Tells the base form which help topic belongs to this window.
		/// </summary>
		protected override HelpEntry WndHelpEntry
		{
			get
			{
				return HelpEntry.AppWindowProjectsTasks;
			}
		}
		
		/// <summary>
		/// The stored ids and flag are read back by the constructor and by LoadData on the next
		/// opening.
		/// </summary>
		internal override void RememberSettings()
		{
			// The stored project id is tried again on the next LoadData. If TrySelectProject fails
			// for it, the first row is selected instead and the stored task id is not used.
			winSettings.ArchivalProjects = mProjectManager.ViewArchivals;
			winSettings.ProjectId = mProjectManager.SelectedProjectId;
			winSettings.TaskId = mTaskManager.SelectedTaskId;
			winSettings.SplitterPosition = vertSplitter.SplitPosition;
		}


		#endregion
		
    }
}
