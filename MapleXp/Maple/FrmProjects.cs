/*
 * Shows the project list as an MDI child window, allowing at most one window at a time. Create
 * builds the form and calls LoadData before showing it. The constructor applies saved window
 * settings, which RememberSettings later writes back. Adding, editing, deleting and the archival
 * toggle are all passed to ProjectListManager, which also holds the archival flag and the
 * selection. Both the top menu and the context menu refresh their items' state each time they
 * open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Maple
{
	public class FrmProjects : MapleXp.MapleForm
	{
		#region Fields

		/// <summary>
		/// Shared across the class: Create sets it, while Dispose and CloseWnd clear it. Null means
		/// no window exists.
		/// </summary>
		static FrmProjects gSingleton = null;

		private Cedar.Controls.ListViewEx lvProjects;
		private System.Windows.Forms.ColumnHeader colProjectName;
		private System.Windows.Forms.ColumnHeader colProjectDesc;
		private System.Windows.Forms.ColumnHeader colCreated;
		private System.Windows.Forms.MainMenu menuTop;
		private System.Windows.Forms.MenuItem menuTopProjects;
		private System.Windows.Forms.ContextMenu ctxProjects;
		private System.Windows.Forms.MenuItem menuItemCreateProject;
		private System.Windows.Forms.MenuItem menuItemChangeProject;
		private System.Windows.Forms.MenuItem menuItemDeleteProject;
		private System.Windows.Forms.MenuItem menuItemSep01;
		private System.Windows.Forms.MenuItem menuItemArchival;
		private System.Windows.Forms.MenuItem menuItemCreateProjectCtx;
		private System.Windows.Forms.MenuItem menuItemChangeProjectCtx;
		private System.Windows.Forms.MenuItem menuItemDeleteProjectCtx;
		private System.Windows.Forms.MenuItem menuItemArchivalCtx;
		private System.Windows.Forms.ImageList projectImageList;

		/// <summary>
		/// Owned by this form and disposed in Dispose. LoadData refills it with QueryProjects and
		/// reads its entries.
		/// </summary>
		private MapleXp.IListOfProjects bsProjectList;
		private ProjectListManager mPrjManager;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Read in the constructor and in LoadData only when ValidData is set. RememberSettings
		/// writes it.
		/// </summary>
		private MapleXp.WinPrivSettingProject winSettings;
		#endregion

		#region Lifetime

		public FrmProjects (MapleXp.WinPrivSettingProject sett)
														: base (sett)
		{
			// InitializeComponent must run before the settings are applied, because SetupList and
			// the manager need lvProjects to exist.
			winSettings = sett;
			InitializeComponent();
			InitializeComponentMaple();

			MapleXp.MapleXpApp app = MapleXp.MapleXpApp.GetApp();
			// The app-wide default applies only when the saved window settings are not valid;
			// valid settings also restore the column layout.
			bool viewArchivals = app.SettingsStat.HiddenProjVisProjects;
			if (winSettings.ValidData)
			{
				viewArchivals = winSettings.ArchivalProjects;
				winSettings.ListSettings.SetupList(lvProjects);
			}
			bsProjectList = app.Business.GetInstanceOfProjectList();
			mPrjManager = new ProjectListManager (this, lvProjects, ProjectListManagerMode.ProjectView, 
															bsProjectList, viewArchivals);
			// Hooked once the list exists: a constructor that throws leaves no handler behind.
			app.SettingsStat.DateTimeFormatterChanged += new EventHandler(SettingsStat_DateTimeFormatterChanged);

			// The context menu is empty after InitializeComponent and is built here from clones of
			// the top menu items. The clones have their own Checked and Enabled state, so
			// ctxProjects_Popup updates them through the *Ctx fields.
			ctxProjects.MenuItems.Add(menuItemCreateProjectCtx = menuItemCreateProject.CloneMenu());
			ctxProjects.MenuItems.Add(menuItemChangeProjectCtx = menuItemChangeProject.CloneMenu());
			ctxProjects.MenuItems.Add(menuItemDeleteProjectCtx = menuItemDeleteProject.CloneMenu());
			// The separator clone is not kept in a field because its state is never changed.
			ctxProjects.MenuItems.Add(menuItemSep01.CloneMenu());
			ctxProjects.MenuItems.Add(menuItemArchivalCtx = menuItemArchival.CloneMenu());
		}


		protected override void Dispose(bool disposing )
		{
			if (disposing)
			{
				// Clearing the singleton here lets Create build a new window after this one is
				// closed.
				gSingleton = null;
				bsProjectList.Dispose();
				// The app-wide settings object holds this handler. Without unhooking it, the app
				// keeps the form alive and the handler runs on a disposed list. Removing a new
				// delegate works because delegates compare by target and method.
				MapleXp.MapleXpApp.GetApp().SettingsStat.DateTimeFormatterChanged -= new EventHandler(SettingsStat_DateTimeFormatterChanged);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		public static void CloseWnd ()
		{
			// Does nothing when no window exists. Dispose already sets gSingleton to null, so the
			// next line only repeats that.
			if (gSingleton != null)
			{
				gSingleton.Dispose();
				gSingleton = null;
			}
		}

		private void LoadData ()
		{
			// The list is cleared before re-querying so a reload does not add duplicate rows.
			lvProjects.Items.Clear();
			// The manager's ViewArchivals flag is passed to the query. Each returned entity then
			// becomes one row through AddProject.
			bsProjectList.QueryProjects (mPrjManager.ViewArchivals);

			foreach (MapleXp.IBrowseProject entity in bsProjectList)
			{
				mPrjManager.AddProject (entity);
			}

			// The previous selection is restored only from valid saved settings.
			if (winSettings.ValidData)
			{
				mPrjManager.TrySelectProject (winSettings.ProjectId);
			}
		}

		internal override void RememberSettings ()
		{
			// Saves the archival flag, the selected project id and the column layout. The
			// constructor and LoadData read these back when ValidData is set.
			winSettings.ArchivalProjects = mPrjManager.ViewArchivals;
			winSettings.ProjectId = mPrjManager.SelectedProjectId;
			winSettings.ListSettings.ReadList (lvProjects);
		}

		#endregion

		#region Code

		/// <summary>
		/// A window that exists but is hidden counts as not open.
		/// </summary>
		public static bool IsOpen { get { return gSingleton != null && gSingleton.Visible; } }

		/// <summary>
		/// Only one window exists at a time; a second call just brings the existing one to the
		/// front.
		/// </summary>
		public static void Create (Form mdi, MapleXp.WinPrivSettingProject sett)
		{
			// An existing window is reused even when it is hidden, and the new settings are
			// ignored.
			if (gSingleton != null)
			{
				gSingleton.BringToFront();
				return;
			}

			//  Init in a try block before showing form so as to avoid
			// partially init Instance
			try
			{
				gSingleton = new FrmProjects (sett);
				gSingleton.LoadData();
			}
			catch
			{	// Clean up on failure
				// If the constructor threw, gSingleton was never assigned and stays null. If
				// LoadData threw, Dispose clears gSingleton, so the next Create starts again from
				// nothing.
				if (gSingleton != null)
				{
					gSingleton.Dispose();
				}
				throw;
			}

			// The form gets its MDI parent and is shown only after loading succeeds.
			gSingleton.MdiParent = mdi;
			gSingleton.Show();
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Most property values come from the form's resources. Headers are not clickable, rows are
		/// sorted ascending, and only one row can be selected.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new MapleXp.MapleContainer (this);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmProjects));
			this.lvProjects = new Cedar.Controls.ListViewEx();
			this.colProjectName = new System.Windows.Forms.ColumnHeader();
			this.colProjectDesc = new System.Windows.Forms.ColumnHeader();
			this.colCreated = new System.Windows.Forms.ColumnHeader();
			this.ctxProjects = new System.Windows.Forms.ContextMenu();
			this.projectImageList = new System.Windows.Forms.ImageList(this.components);
			this.menuTop = new System.Windows.Forms.MainMenu();
			this.menuTopProjects = new System.Windows.Forms.MenuItem();
			this.menuItemCreateProject = new System.Windows.Forms.MenuItem();
			this.menuItemChangeProject = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteProject = new System.Windows.Forms.MenuItem();
			this.menuItemSep01 = new System.Windows.Forms.MenuItem();
			this.menuItemArchival = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// lvProjects
			// 
			this.lvProjects.AccessibleDescription = resources.GetString("lvProjects.AccessibleDescription");
			this.lvProjects.AccessibleName = resources.GetString("lvProjects.AccessibleName");
			this.lvProjects.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvProjects.Alignment")));
			this.lvProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvProjects.Anchor")));
			this.lvProjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvProjects.BackgroundImage")));
			this.lvProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colProjectName,
																						this.colProjectDesc,
																						this.colCreated});
			this.lvProjects.ContextMenu = this.ctxProjects;
			this.lvProjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvProjects.Dock")));
			this.lvProjects.Enabled = ((bool)(resources.GetObject("lvProjects.Enabled")));
			this.lvProjects.Font = ((System.Drawing.Font)(resources.GetObject("lvProjects.Font")));
			this.lvProjects.FullRowSelect = true;
			this.lvProjects.GridLines = true;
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
			this.lvProjects.DoubleClick += new System.EventHandler(this.lvProjects_DoubleClick);
			// 
			// colProjectName
			// 
			this.colProjectName.Text = resources.GetString("colProjectName.Text");
			this.colProjectName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colProjectName.TextAlign")));
			this.colProjectName.Width = ((int)(resources.GetObject("colProjectName.Width")));
			// 
			// colProjectDesc
			// 
			this.colProjectDesc.Text = resources.GetString("colProjectDesc.Text");
			this.colProjectDesc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colProjectDesc.TextAlign")));
			this.colProjectDesc.Width = ((int)(resources.GetObject("colProjectDesc.Width")));
			// 
			// colCreated
			// 
			this.colCreated.Text = resources.GetString("colCreated.Text");
			this.colCreated.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colCreated.TextAlign")));
			this.colCreated.Width = ((int)(resources.GetObject("colCreated.Width")));
			// 
			// ctxProjects
			// 
			this.ctxProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxProjects.RightToLeft")));
			this.ctxProjects.Popup += new System.EventHandler(this.ctxProjects_Popup);
			// 
			// projectImageList
			// 
			this.projectImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.projectImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("projectImageList.ImageSize")));
			this.projectImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectImageList.ImageStream")));
			this.projectImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menuTop
			// 
			this.menuTop.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuTopProjects});
			this.menuTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("menuTop.RightToLeft")));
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
																							this.menuItemArchival});
			this.menuTopProjects.MergeOrder = 170;
			this.menuTopProjects.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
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
			this.menuItemSep01.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep01.Shortcut")));
			this.menuItemSep01.ShowShortcut = ((bool)(resources.GetObject("menuItemSep01.ShowShortcut")));
			this.menuItemSep01.Text = resources.GetString("menuItemSep01.Text");
			this.menuItemSep01.Visible = ((bool)(resources.GetObject("menuItemSep01.Visible")));
			// 
			// menuItemArchival
			// 
			this.menuItemArchival.Enabled = ((bool)(resources.GetObject("menuItemArchival.Enabled")));
			this.menuItemArchival.Index = 4;
			this.menuItemArchival.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemArchival.Shortcut")));
			this.menuItemArchival.ShowShortcut = ((bool)(resources.GetObject("menuItemArchival.ShowShortcut")));
			this.menuItemArchival.Text = resources.GetString("menuItemArchival.Text");
			this.menuItemArchival.Visible = ((bool)(resources.GetObject("menuItemArchival.Visible")));
			this.menuItemArchival.Click += new System.EventHandler(this.menuItemArchival_Click);
			// 
			// FrmProjects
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
			this.Controls.Add(this.lvProjects);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.menuTop;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmProjects";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}


		private void menuItemArchival_Click(object sender, System.EventArgs e)
		{
			// The flag is flipped before reloading because LoadData queries by ViewArchivals.
			mPrjManager.FlipArchivals();
			LoadData ();
		}


		private void lvProjects_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking a row does the same thing as the Change menu item.
			mPrjManager.EditProject();
		}

		private void menuItemChangeProject_Click(object sender, System.EventArgs e)
		{
			mPrjManager.EditProject();
		}

		private void menuItemCreateProject_Click(object sender, System.EventArgs e)
		{
			mPrjManager.AddProject();
		}

		private void menuItemDeleteProject_Click(object sender, System.EventArgs e)
		{
			mPrjManager.DeleteProject();
		}

		/// <summary>
		/// Edit and delete are enabled only while a project is selected; this is refreshed each
		/// time the menu opens.
		/// </summary>
		private void menuTopProjects_Popup(object sender, System.EventArgs e)
		{
			// Checked shows whether archival projects are currently listed, so it matches the flag
			// that LoadData queries with.
			menuItemArchival.Checked = mPrjManager.ViewArchivals;
			menuItemChangeProject.Enabled = mPrjManager.IsProjectSelected;
			menuItemDeleteProject.Enabled = mPrjManager.IsProjectSelected;
		}

		/// <summary>
		/// Does for the cloned context-menu items what menuTopProjects_Popup does for the top menu,
		/// because the clones do not share state with the originals.
		/// </summary>
		private void ctxProjects_Popup(object sender, System.EventArgs e)
		{
			menuItemArchivalCtx.Checked = mPrjManager.ViewArchivals;
			menuItemChangeProjectCtx.Enabled = mPrjManager.IsProjectSelected;
			menuItemDeleteProjectCtx.Enabled = mPrjManager.IsProjectSelected;
		}

		/// <summary>
		/// Tells the base form which help topic belongs to this window.
		/// </summary>
		protected override MapleXp.HelpEntry WndHelpEntry { get { return MapleXp.HelpEntry.AppWindowProjects; } }

		/// <summary>
		/// Date columns are reformatted when the app's date format setting changes.
		/// </summary>
		private void SettingsStat_DateTimeFormatterChanged (object sender, EventArgs e)
		{
			mPrjManager.SetupDateTimeColumns();
		}


		#endregion
	}
}
