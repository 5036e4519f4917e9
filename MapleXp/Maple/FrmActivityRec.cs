/*
 * Shows one MDI child window that lists recorded activities, filtered by project, date range and
 * the HonorQuantum flag, with menu commands that add, change and delete entries through an
 * ActivitiesListManager. The static Create builds at most one instance, fills the project combo,
 * shows the window and runs the first query; CloseWnd and Dispose clear that instance again.
 * Filter controls write their values straight into the activity list as they change, while
 * QueryActivities copies all of them at once before querying. The project combo keeps a neutral
 * entry at index 0 and follows the project list's add, change and delete events. Window settings
 * are restored in the constructor and saved from the activity list in RememberSettings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using Cedar.Data.Types;
using Cedar.Components;
using Cedar.Controls;
using LangHelper = MapleXp.LanguageHelper;

namespace Maple
{
	public class FrmActivityRec :
		MapleXp.MapleForm
	{

		// ---- ---- ---- ---- singleton ---- ---- ---- ----

		static FrmActivityRec gSingleton = null;

		/// <summary>
		/// True only while an instance exists and is visible; a created but hidden window reports
		/// false.
		/// </summary>
		public static bool
			IsOpen
		{
			get
			{
				return ((null != gSingleton) && gSingleton.Visible);
			}
		} // IsOpen


		/// <summary>
		/// Clearing gSingleton lets the next Create build a new window. The handlers are detached
		/// from the app-wide SettingsStat, which outlives this form, so it no longer calls into a
		/// disposed window.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if(disposing)
			{
				gSingleton = null;

				bsProjectList.ProjectAdded -=
					new MapleXp.ProjectEventHandler(
					this.bsProjectList_ProjectAdded);
				bsProjectList.ProjectChanged -=
					new MapleXp.ProjectEventHandler(
					this.bsProjectList_ProjectChanged);
				bsProjectList.ProjectDeleted -=
					new MapleXp.ProjectEventHandler(
					this.bsProjectList_ProjectDeleted);

				MapleXp.MapleXpApp app = MapleXp.MapleXpApp.GetApp();
				app.SettingsStat.DateTimeFormatterChanged -= new
					EventHandler(this.SettingsStat_DateTimeFormatterChanged);
				app.SettingsStat.ActivityDropDownChanged -= new
					EventHandler(this.SettingsStat_ActivityDropDownChanged);

				bsActivitiesList.Dispose();
				bsProjectList.Dispose();
				if(null != components)
					components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose


		/// <summary>
		/// Does nothing when no window exists; Dispose already clears gSingleton, so a later Create
		/// starts fresh.
		/// </summary>
		public static void CloseWnd()
		{
			if(null != gSingleton)
			{
				gSingleton.Dispose();
				gSingleton = null;
			}
		} // CloseWnd


		// ---- ---- ---- ---- ---- ---- ---- ---- ----


		void LoadData()
		{
			// Only the project combo is filled here; activities are queried separately by Create
			// once the window is shown.
			LoadProjectCombo();
		} // LoadData


		void LoadProjectCombo()
		{
			// add neutral project
			comboProjects.Items.Clear();
			// The neutral entry carries the null id and stands for all projects.
			comboProjects.Items.Add(
				new ProjectComboItem(TpInt32.Null, txtAllProjects.ResText));
	
			// add regular projects
			bsProjectList.QueryProjects(true);
			// Each project goes through InsertProjectItem, so the combo order is alphabetical
			// whatever order the list returns.
			foreach(MapleXp.IBrowseProject project in bsProjectList)
				InsertProjectItem(
					new ProjectComboItem(
						project.ProjectId, project.Name));

			// When there are no valid restored settings, or the saved project no longer exists,
			// the first entry is selected.
			bool bHasSelected = false;

			// try to re-activate restored project (a null id is the neutral entry, selected below)
			if(winSettings.ValidData && winSettings.PrjId.IsValid)
			{
				// The IsValid check above keeps FindItem's precondition, since FindItem rejects a
				// null id.
				ProjectComboItem item = FindItem(winSettings.PrjId);
				if(null != item)
				{
					comboProjects.SelectedItem = item;
					bHasSelected = true;
				}
			}

			// Either selection raises comboProjects_SelectedIndexChanged, which copies the chosen
			// id into bsActivitiesList.
			if(!bHasSelected)
				comboProjects.SelectedIndex = 0;
		} // LoadProjectCombo()


		// ---- ---- ---- ---- ---- ---- ---- ---- ----


		public static void Create(
			Form mdi, MapleXp.WinPrivSettingActRecs sett)
		{
			// Only one instance exists at a time. A second Create only brings the open window
			// forward and ignores its arguments.
			if(null != gSingleton)
			{
				gSingleton.BringToFront();
				return;
			}

			// If LoadData throws, Dispose also clears gSingleton, so a failed creation leaves no
			// half-built instance behind. The exception still reaches the caller.
			try
			{
				gSingleton = new FrmActivityRec(sett);
				gSingleton.LoadData();
			}
			catch
			{
				// If the constructor itself throws, gSingleton is never assigned and stays null,
				// so only a LoadData failure reaches Dispose here.
				if(null != gSingleton)
					gSingleton.Dispose();
				throw;
			}

			// MdiParent is set before Show so the window opens inside the given MDI frame.
			gSingleton.MdiParent = mdi;
			gSingleton.Show();
			// The first query runs after Show and after LoadData has filled the project combo.
			// QueryActivities casts its selected item.
			gSingleton.QueryActivities();
		} // Create

		// ---- ---- ---- ---- ---- ---- ---- ---- ----

		/// <summary>
		/// saves settings
		/// </summary>
		internal override void RememberSettings()
		{
			// Values are read from the activity list rather than the controls. These are the
			// filters that were last applied.
			winSettings.PrjId = bsActivitiesList.ProjectId;
			winSettings.DateFrom = bsActivitiesList.DateFrom.Native;
			winSettings.DateTo = bsActivitiesList.DateTo.Native;
			winSettings.HonorQuantum = bsActivitiesList.HonorQuantum;
			winSettings.SingleDayMode = chkSingleDayMode.Checked;
			// Stores the list view's column layout; the constructor restores it with SetupList
			// when the settings are valid.
			winSettings.ListSettings.ReadList(lvActivities);
		} // RememberSettings


		/// <summary>
		/// In single-day mode the To picker is locked and mirrors From, so the range always covers
		/// exactly one day.
		/// </summary>
		void SingleDayModeChanged()
		{
			if(chkSingleDayMode.Checked)
			{
				dateTimePickerTo.Enabled = false;
				// Setting this value raises dateTimePickerTo_ValueChanged, so DateTo in the
				// activity list follows as well.
				dateTimePickerTo.Value = dateTimePickerFrom.Value;
			}
			else
				dateTimePickerTo.Enabled = true;
		} // SingleDayModeChanged


		/// <summary>
		/// All filter values are copied from the controls before querying, so the result matches
		/// what is shown. Only the date part of each picker is used.
		/// </summary>
		internal void QueryActivities()
		{
			// The cast assumes the combo holds a selected ProjectComboItem, which LoadProjectCombo
			// ensures by always selecting an entry.
			bsActivitiesList.ProjectId =
				(((ProjectComboItem)comboProjects.SelectedItem).nRecordId);
			bsActivitiesList.DateFrom = dateTimePickerFrom.Value.Date;
			bsActivitiesList.DateTo = dateTimePickerTo.Value.Date;
			bsActivitiesList.HonorQuantum = chkHonorQuantum.Checked;

			bsActivitiesList.QueryActivities();

			// Each fetched record is passed to mActvManager, which is the only path from the query
			// result to the list view.
			foreach(MapleXp.IBrowseActivity activity in bsActivitiesList)
				mActvManager.AddActivity(activity);
		} // QueryActivities


		void SetupPickers()
		{
			LangHelper.SetupDateTimePickers(new DateTimePicker[]
				{ dateTimePickerFrom, dateTimePickerTo } );
		} // SetupPickers


		// ---- ---- ---- ---- ---- ---- ---- ---- ----

		System.ComponentModel.IContainer components;
		Cedar.Controls.ListViewEx lvActivities;
		System.Windows.Forms.ColumnHeader clmProject;
		System.Windows.Forms.ColumnHeader clmTask;
		System.Windows.Forms.ColumnHeader clmStarted;
		System.Windows.Forms.ColumnHeader clmFinished;
		System.Windows.Forms.ColumnHeader clmDuration;
		System.Windows.Forms.ColumnHeader clmComment;
		System.Windows.Forms.GroupBox groupBox1;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label label3;
		System.Windows.Forms.DateTimePicker dateTimePickerTo;
		System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		System.Windows.Forms.ComboBox comboProjects;
		/// <summary>
		/// Created at the end of the constructor, after both business lists, because it is handed
		/// bsActivitiesList.
		/// </summary>
		ActivitiesListManager mActvManager = null;
		MapleXp.IListOfActivities bsActivitiesList = null;
		MapleXp.IListOfProjects bsProjectList = null;
		/// <summary>
		/// The same settings object is also passed to the base form; RememberSettings writes into
		/// it and the constructor reads from it.
		/// </summary>
		MapleXp.WinPrivSettingActRecs winSettings;

		System.Windows.Forms.MainMenu windowMenu;
		System.Windows.Forms.MenuItem menuTopActivity;
		System.Windows.Forms.MenuItem menuItemCreateActivity;
		System.Windows.Forms.MenuItem menuItemChangeActivity;
		System.Windows.Forms.MenuItem menuItemDeleteActivity;
		System.Windows.Forms.ContextMenu ctxActivities;
		private System.Windows.Forms.MenuItem menuCtxChangeActivity;
		private System.Windows.Forms.MenuItem menuCtxDeleteActivity;
		private System.Windows.Forms.CheckBox chkHonorQuantum;
		private System.Windows.Forms.CheckBox chkSingleDayMode;
		private Cedar.Components.TextTranslator txtAllProjects;


		public FrmActivityRec(MapleXp.WinPrivSettingActRecs sett)
			: base(sett)
		{
			// Stored first, because the later constructor steps read the restored values from it.
			winSettings = sett;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Maple - required code
			//
			InitializeComponentMaple();
			SetupPickers();

			MapleXp.MapleXpApp app = MapleXp.MapleXpApp.GetApp();
			MapleXp.IxBusiness buss = app.Business;

			// The window takes the main form's font instead of the designer font from the
			// resources.
			Font = app.MainForm.Font;

			// Both lists must exist before the picker and checkbox values are set below. Their
			// change handlers write straight into bsActivitiesList.
			bsActivitiesList = buss.GetInstanceOfActivityList();
			bsProjectList = buss.GetInstanceOfProjectList();

			// set date and time
			bool bSingleDayMode = app.SettingsStat.ActivitySingleDayMode;
			// Restored window settings override the app-wide default for single-day mode.
			if(winSettings.ValidData)
			{
				bSingleDayMode = winSettings.SingleDayMode;
				// Setting Checked raises chkHonorQuantum_CheckedChanged, which writes the flag
				// into bsActivitiesList, so the restored value reaches the list at once.
				chkHonorQuantum.Checked = winSettings.HonorQuantum;
				dateTimePickerFrom.Value = winSettings.DateFrom;
				dateTimePickerTo.Value = winSettings.DateTo;
				// Applies the saved column layout to lvActivities; without valid settings the
				// designer layout stays.
				winSettings.ListSettings.SetupList(lvActivities);
			}
			else
			{
				// Without valid settings both pickers start at today, so the first query covers
				// just the current day.
				dateTimePickerFrom.Value = DateTime.Now.Date;
				dateTimePickerTo.Value = DateTime.Now.Date;
			}

			// GUI modifications
			chkSingleDayMode.Checked = bSingleDayMode;
			// Called directly because CheckedChanged fires only on a real change: when
			// bSingleDayMode is false, the default state of the box, no event runs and the To
			// picker would not be set up.
			SingleDayModeChanged();
			// SettingsStat belongs to the application and outlives the window; Dispose detaches
			// both handlers again.
			app.SettingsStat.DateTimeFormatterChanged +=
				new EventHandler(this.SettingsStat_DateTimeFormatterChanged);
			app.SettingsStat.ActivityDropDownChanged +=
				new EventHandler(this.SettingsStat_ActivityDropDownChanged);
			// Applies the current calendar setting once. Afterwards only the settings event
			// updates it.
			DropDownChanged();

			//
			// Activity mgr
			//
			mActvManager = new ActivitiesListManager(
				this,
				lvActivities, bsActivitiesList, app.SettingsStat);

			// add project notifications
			bsProjectList.ProjectAdded +=
				new MapleXp.ProjectEventHandler(this.bsProjectList_ProjectAdded);
			bsProjectList.ProjectChanged +=
				new MapleXp.ProjectEventHandler(
				this.bsProjectList_ProjectChanged);
			bsProjectList.ProjectDeleted +=
				new MapleXp.ProjectEventHandler(
				this.bsProjectList_ProjectDeleted);


			//
			// place comparer
			//
			lvActivities.ListViewItemSorter = new MapleXp.ActivityComparer();
		} // constructor


		/// <summary>
		/// Builds the controls and menus; most layout values and texts are read from the form's
		/// resources by control name, and the event handlers used below are wired here.
		/// chkHonorQuantum starts checked, and the top Activity menu merges into the MDI parent's
		/// menu.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new
				 System.Resources.ResourceManager(typeof(FrmActivityRec));
			this.lvActivities = new Cedar.Controls.ListViewEx();
			this.clmProject = new System.Windows.Forms.ColumnHeader();
			this.clmTask = new System.Windows.Forms.ColumnHeader();
			this.clmStarted = new System.Windows.Forms.ColumnHeader();
			this.clmFinished = new System.Windows.Forms.ColumnHeader();
			this.clmDuration = new System.Windows.Forms.ColumnHeader();
			this.clmComment = new System.Windows.Forms.ColumnHeader();
			this.ctxActivities = new System.Windows.Forms.ContextMenu();
			this.menuCtxChangeActivity = new System.Windows.Forms.MenuItem();
			this.menuCtxDeleteActivity = new System.Windows.Forms.MenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkSingleDayMode = new System.Windows.Forms.CheckBox();
			this.chkHonorQuantum = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.comboProjects = new System.Windows.Forms.ComboBox();
			this.txtAllProjects = new Cedar.Components.TextTranslator(
				this.components);
			this.windowMenu = new System.Windows.Forms.MainMenu();
			this.menuTopActivity = new System.Windows.Forms.MenuItem();
			this.menuItemCreateActivity = new System.Windows.Forms.MenuItem();
			this.menuItemChangeActivity = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteActivity = new System.Windows.Forms.MenuItem();

			this.groupBox1.SuspendLayout();
			this.SuspendLayout();

			this.lvActivities.AccessibleDescription = resources.GetString("lvActivities.AccessibleDescription");
			this.lvActivities.AccessibleName = resources.GetString("lvActivities.AccessibleName");
			this.lvActivities.Alignment = (System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvActivities.Alignment"));
			this.lvActivities.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("lvActivities.Anchor"));
			this.lvActivities.BackgroundImage = (System.Drawing.Image)(resources.GetObject("lvActivities.BackgroundImage"));
			this.lvActivities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.clmProject,
																						this.clmTask,
																						this.clmStarted,
																						this.clmFinished,
																						this.clmDuration,
																						this.clmComment});
			this.lvActivities.ContextMenu = this.ctxActivities;
			this.lvActivities.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("lvActivities.Dock"));
			this.lvActivities.Enabled = ((bool)(resources.GetObject("lvActivities.Enabled")));
			this.lvActivities.Font = ((System.Drawing.Font)(resources.GetObject("lvActivities.Font")));
			this.lvActivities.FullRowSelect = true;
			this.lvActivities.GridLines = true;
			this.lvActivities.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvActivities.HideSelection = false;
			this.lvActivities.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("lvActivities.ImeMode"));
			this.lvActivities.LabelWrap = ((bool)(resources.GetObject("lvActivities.LabelWrap")));
			this.lvActivities.Location = ((System.Drawing.Point)(resources.GetObject("lvActivities.Location")));
			this.lvActivities.MultiSelect = false;
			this.lvActivities.Name = "lvActivities";
			this.lvActivities.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("lvActivities.RightToLeft"));
			this.lvActivities.Size = ((System.Drawing.Size)(resources.GetObject("lvActivities.Size")));
			this.lvActivities.TabIndex = ((int)(resources.GetObject("lvActivities.TabIndex")));
			this.lvActivities.Text = resources.GetString("lvActivities.Text");
			this.lvActivities.View = System.Windows.Forms.View.Details;
			this.lvActivities.Visible = ((bool)(resources.GetObject("lvActivities.Visible")));
			this.lvActivities.DoubleClick += new System.EventHandler(this.lvActivities_DoubleClick);

			this.clmProject.Text = resources.GetString("clmProject.Text");
			this.clmProject.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmProject.TextAlign"));
			this.clmProject.Width = ((int)(resources.GetObject("clmProject.Width")));

			this.clmTask.Text = resources.GetString("clmTask.Text");
			this.clmTask.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmTask.TextAlign"));
			this.clmTask.Width = ((int)(resources.GetObject("clmTask.Width")));

			this.clmStarted.Text = resources.GetString("clmStarted.Text");
			this.clmStarted.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmStarted.TextAlign"));
			this.clmStarted.Width = ((int)(resources.GetObject("clmStarted.Width")));

			this.clmFinished.Text = resources.GetString("clmFinished.Text");
			this.clmFinished.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmFinished.TextAlign"));
			this.clmFinished.Width = ((int)(resources.GetObject("clmFinished.Width")));

			this.clmDuration.Text = resources.GetString("clmDuration.Text");
			this.clmDuration.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmDuration.TextAlign"));
			this.clmDuration.Width = ((int)(resources.GetObject("clmDuration.Width")));

			this.clmComment.Text = resources.GetString("clmComment.Text");
			this.clmComment.TextAlign = (System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmComment.TextAlign"));
			this.clmComment.Width = ((int)(resources.GetObject("clmComment.Width")));
			this.ctxActivities.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuCtxChangeActivity,
																						  this.menuCtxDeleteActivity});
			this.ctxActivities.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("ctxActivities.RightToLeft"));
			this.ctxActivities.Popup += new System.EventHandler(this.ctxActivities_Popup);

			this.menuCtxChangeActivity.Enabled = ((bool)(resources.GetObject("menuCtxChangeActivity.Enabled")));
			this.menuCtxChangeActivity.Index = 0;
			this.menuCtxChangeActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuCtxChangeActivity.Shortcut")));
			this.menuCtxChangeActivity.ShowShortcut = ((bool)(resources.GetObject("menuCtxChangeActivity.ShowShortcut")));
			this.menuCtxChangeActivity.Text = resources.GetString("menuCtxChangeActivity.Text");
			this.menuCtxChangeActivity.Visible = ((bool)(resources.GetObject("menuCtxChangeActivity.Visible")));
			this.menuCtxChangeActivity.Click += new System.EventHandler(this.menuItemChangeActivity_Click);

			this.menuCtxDeleteActivity.Enabled = ((bool)(resources.GetObject("menuCtxDeleteActivity.Enabled")));
			this.menuCtxDeleteActivity.Index = 1;
			this.menuCtxDeleteActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuCtxDeleteActivity.Shortcut")));
			this.menuCtxDeleteActivity.ShowShortcut = ((bool)(resources.GetObject("menuCtxDeleteActivity.ShowShortcut")));
			this.menuCtxDeleteActivity.Text = resources.GetString("menuCtxDeleteActivity.Text");
			this.menuCtxDeleteActivity.Visible = ((bool)(resources.GetObject("menuCtxDeleteActivity.Visible")));
			this.menuCtxDeleteActivity.Click += new System.EventHandler(this.menuItemDeleteActivity_Click);

			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.chkSingleDayMode);
			this.groupBox1.Controls.Add(this.chkHonorQuantum);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.dateTimePickerTo);
			this.groupBox1.Controls.Add(this.dateTimePickerFrom);
			this.groupBox1.Controls.Add(this.comboProjects);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));

			this.chkSingleDayMode.AccessibleDescription = resources.GetString("chkSingleDayMode.AccessibleDescription");
			this.chkSingleDayMode.AccessibleName = resources.GetString("chkSingleDayMode.AccessibleName");
			this.chkSingleDayMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSingleDayMode.Anchor")));
			this.chkSingleDayMode.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSingleDayMode.Appearance")));
			this.chkSingleDayMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSingleDayMode.BackgroundImage")));
			this.chkSingleDayMode.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSingleDayMode.CheckAlign")));
			this.chkSingleDayMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSingleDayMode.Dock")));
			this.chkSingleDayMode.Enabled = ((bool)(resources.GetObject("chkSingleDayMode.Enabled")));
			this.chkSingleDayMode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSingleDayMode.FlatStyle")));
			this.chkSingleDayMode.Font = ((System.Drawing.Font)(resources.GetObject("chkSingleDayMode.Font")));
			this.chkSingleDayMode.Image = ((System.Drawing.Image)(resources.GetObject("chkSingleDayMode.Image")));
			this.chkSingleDayMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSingleDayMode.ImageAlign")));
			this.chkSingleDayMode.ImageIndex = ((int)(resources.GetObject("chkSingleDayMode.ImageIndex")));
			this.chkSingleDayMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSingleDayMode.ImeMode")));
			this.chkSingleDayMode.Location = ((System.Drawing.Point)(resources.GetObject("chkSingleDayMode.Location")));
			this.chkSingleDayMode.Name = "chkSingleDayMode";
			this.chkSingleDayMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSingleDayMode.RightToLeft")));
			this.chkSingleDayMode.Size = ((System.Drawing.Size)(resources.GetObject("chkSingleDayMode.Size")));
			this.chkSingleDayMode.TabIndex = ((int)(resources.GetObject("chkSingleDayMode.TabIndex")));
			this.chkSingleDayMode.Text = resources.GetString("chkSingleDayMode.Text");
			this.chkSingleDayMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSingleDayMode.TextAlign")));
			this.chkSingleDayMode.Visible = ((bool)(resources.GetObject("chkSingleDayMode.Visible")));
			this.chkSingleDayMode.CheckedChanged += new System.EventHandler(this.chkSingleDayMode_CheckedChanged);

			this.chkHonorQuantum.AccessibleDescription = resources.GetString("chkHonorQuantum.AccessibleDescription");
			this.chkHonorQuantum.AccessibleName = resources.GetString("chkHonorQuantum.AccessibleName");
			this.chkHonorQuantum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHonorQuantum.Anchor")));
			this.chkHonorQuantum.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkHonorQuantum.Appearance")));
			this.chkHonorQuantum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkHonorQuantum.BackgroundImage")));
			this.chkHonorQuantum.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHonorQuantum.CheckAlign")));
			this.chkHonorQuantum.Checked = true;
			this.chkHonorQuantum.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHonorQuantum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkHonorQuantum.Dock")));
			this.chkHonorQuantum.Enabled = ((bool)(resources.GetObject("chkHonorQuantum.Enabled")));
			this.chkHonorQuantum.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkHonorQuantum.FlatStyle")));
			this.chkHonorQuantum.Font = ((System.Drawing.Font)(resources.GetObject("chkHonorQuantum.Font")));
			this.chkHonorQuantum.Image = ((System.Drawing.Image)(resources.GetObject("chkHonorQuantum.Image")));
			this.chkHonorQuantum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHonorQuantum.ImageAlign")));
			this.chkHonorQuantum.ImageIndex = ((int)(resources.GetObject("chkHonorQuantum.ImageIndex")));
			this.chkHonorQuantum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkHonorQuantum.ImeMode")));
			this.chkHonorQuantum.Location = ((System.Drawing.Point)(resources.GetObject("chkHonorQuantum.Location")));
			this.chkHonorQuantum.Name = "chkHonorQuantum";
			this.chkHonorQuantum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkHonorQuantum.RightToLeft")));
			this.chkHonorQuantum.Size = ((System.Drawing.Size)(resources.GetObject("chkHonorQuantum.Size")));
			this.chkHonorQuantum.TabIndex = ((int)(resources.GetObject("chkHonorQuantum.TabIndex")));
			this.chkHonorQuantum.Text = resources.GetString("chkHonorQuantum.Text");
			this.chkHonorQuantum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHonorQuantum.TextAlign")));
			this.chkHonorQuantum.Visible = ((bool)(resources.GetObject("chkHonorQuantum.Visible")));
			this.chkHonorQuantum.CheckedChanged += new System.EventHandler(this.chkHonorQuantum_CheckedChanged);

			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));

			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));

			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));

			this.dateTimePickerTo.AccessibleDescription = resources.GetString("dateTimePickerTo.AccessibleDescription");
			this.dateTimePickerTo.AccessibleName = resources.GetString("dateTimePickerTo.AccessibleName");
			this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerTo.Anchor")));
			this.dateTimePickerTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerTo.BackgroundImage")));
			this.dateTimePickerTo.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerTo.CalendarFont")));
			this.dateTimePickerTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerTo.Dock")));
			this.dateTimePickerTo.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerTo.DropDownAlign")));
			this.dateTimePickerTo.Enabled = ((bool)(resources.GetObject("dateTimePickerTo.Enabled")));
			this.dateTimePickerTo.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerTo.Font")));
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerTo.ImeMode")));
			this.dateTimePickerTo.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerTo.Location")));
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerTo.RightToLeft")));
			this.dateTimePickerTo.ShowUpDown = true;
			this.dateTimePickerTo.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerTo.Size")));
			this.dateTimePickerTo.TabIndex = ((int)(resources.GetObject("dateTimePickerTo.TabIndex")));
			this.dateTimePickerTo.Visible = ((bool)(resources.GetObject("dateTimePickerTo.Visible")));
			this.dateTimePickerTo.ValueChanged += new System.EventHandler(this.dateTimePickerTo_ValueChanged);

			this.dateTimePickerFrom.AccessibleDescription = resources.GetString("dateTimePickerFrom.AccessibleDescription");
			this.dateTimePickerFrom.AccessibleName = resources.GetString("dateTimePickerFrom.AccessibleName");
			this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerFrom.Anchor")));
			this.dateTimePickerFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerFrom.BackgroundImage")));
			this.dateTimePickerFrom.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerFrom.CalendarFont")));
			this.dateTimePickerFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerFrom.Dock")));
			this.dateTimePickerFrom.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerFrom.DropDownAlign")));
			this.dateTimePickerFrom.Enabled = ((bool)(resources.GetObject("dateTimePickerFrom.Enabled")));
			this.dateTimePickerFrom.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerFrom.Font")));
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerFrom.ImeMode")));
			this.dateTimePickerFrom.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerFrom.Location")));
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerFrom.RightToLeft")));
			this.dateTimePickerFrom.ShowUpDown = true;
			this.dateTimePickerFrom.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerFrom.Size")));
			this.dateTimePickerFrom.TabIndex = ((int)(resources.GetObject("dateTimePickerFrom.TabIndex")));
			this.dateTimePickerFrom.Visible = ((bool)(resources.GetObject("dateTimePickerFrom.Visible")));
			this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.dateTimePickerFrom_ValueChanged);

			this.comboProjects.AccessibleDescription = resources.GetString("comboProjects.AccessibleDescription");
			this.comboProjects.AccessibleName = resources.GetString("comboProjects.AccessibleName");
			this.comboProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboProjects.Anchor")));
			this.comboProjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboProjects.BackgroundImage")));
			this.comboProjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboProjects.Dock")));
			this.comboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboProjects.Enabled = ((bool)(resources.GetObject("comboProjects.Enabled")));
			this.comboProjects.Font = ((System.Drawing.Font)(resources.GetObject("comboProjects.Font")));
			this.comboProjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboProjects.ImeMode")));
			this.comboProjects.IntegralHeight = ((bool)(resources.GetObject("comboProjects.IntegralHeight")));
			this.comboProjects.ItemHeight = ((int)(resources.GetObject("comboProjects.ItemHeight")));
			this.comboProjects.Location = ((System.Drawing.Point)(resources.GetObject("comboProjects.Location")));
			this.comboProjects.MaxDropDownItems = ((int)(resources.GetObject("comboProjects.MaxDropDownItems")));
			this.comboProjects.MaxLength = ((int)(resources.GetObject("comboProjects.MaxLength")));
			this.comboProjects.Name = "comboProjects";
			this.comboProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboProjects.RightToLeft")));
			this.comboProjects.Size = ((System.Drawing.Size)(resources.GetObject("comboProjects.Size")));
			this.comboProjects.Sorted = false;
			this.comboProjects.TabIndex = ((int)(resources.GetObject("comboProjects.TabIndex")));
			this.comboProjects.Text = resources.GetString("comboProjects.Text");
			this.comboProjects.Visible = ((bool)(resources.GetObject("comboProjects.Visible")));
			this.comboProjects.SelectedIndexChanged += new System.EventHandler(this.comboProjects_SelectedIndexChanged);

			this.txtAllProjects.ResText = resources.GetString("txtAllProjects.ResText");
			this.windowMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuTopActivity});
			this.windowMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("windowMenu.RightToLeft")));

			this.menuTopActivity.Enabled = ((bool)(resources.GetObject("menuTopActivity.Enabled")));
			this.menuTopActivity.Index = 0;
			this.menuTopActivity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItemCreateActivity,
																							this.menuItemChangeActivity,
																							this.menuItemDeleteActivity});
			this.menuTopActivity.MergeOrder = 170;
			this.menuTopActivity.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
			this.menuTopActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuTopActivity.Shortcut")));
			this.menuTopActivity.ShowShortcut = ((bool)(resources.GetObject("menuTopActivity.ShowShortcut")));
			this.menuTopActivity.Text = resources.GetString("menuTopActivity.Text");
			this.menuTopActivity.Visible = ((bool)(resources.GetObject("menuTopActivity.Visible")));
			this.menuTopActivity.Popup += new System.EventHandler(this.menuTopActivity_Popup);

			this.menuItemCreateActivity.Enabled = ((bool)(resources.GetObject("menuItemCreateActivity.Enabled")));
			this.menuItemCreateActivity.Index = 0;
			this.menuItemCreateActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateActivity.Shortcut")));
			this.menuItemCreateActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateActivity.ShowShortcut")));
			this.menuItemCreateActivity.Text = resources.GetString("menuItemCreateActivity.Text");
			this.menuItemCreateActivity.Visible = ((bool)(resources.GetObject("menuItemCreateActivity.Visible")));
			this.menuItemCreateActivity.Click += new System.EventHandler(this.menuItemCreateActivity_Click);

			this.menuItemChangeActivity.Enabled = ((bool)(resources.GetObject("menuItemChangeActivity.Enabled")));
			this.menuItemChangeActivity.Index = 1;
			this.menuItemChangeActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemChangeActivity.Shortcut")));
			this.menuItemChangeActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemChangeActivity.ShowShortcut")));
			this.menuItemChangeActivity.Text = resources.GetString("menuItemChangeActivity.Text");
			this.menuItemChangeActivity.Visible = ((bool)(resources.GetObject("menuItemChangeActivity.Visible")));
			this.menuItemChangeActivity.Click += new System.EventHandler(this.menuItemChangeActivity_Click);

			this.menuItemDeleteActivity.Enabled = ((bool)(resources.GetObject("menuItemDeleteActivity.Enabled")));
			this.menuItemDeleteActivity.Index = 2;
			this.menuItemDeleteActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDeleteActivity.Shortcut")));
			this.menuItemDeleteActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemDeleteActivity.ShowShortcut")));
			this.menuItemDeleteActivity.Text = resources.GetString("menuItemDeleteActivity.Text");
			this.menuItemDeleteActivity.Visible = ((bool)(resources.GetObject("menuItemDeleteActivity.Visible")));
			this.menuItemDeleteActivity.Click += new System.EventHandler(this.menuItemDeleteActivity_Click);

			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.lvActivities});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.windowMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmActivityRec";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");

			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		} // InitializeComponent


		// ---- ---- ---- ---- ---- ---- ---- ---- ----


		private void menuItemCreateActivity_Click(
			object sender, System.EventArgs e)
		{
			// Each menu command only forwards to mActvManager, which works on lvActivities and
			// bsActivitiesList.
			mActvManager.AddActivity();
		} // menuItemCreateActivity_Click


		private void menuItemChangeActivity_Click(
			object sender, System.EventArgs e)
		{
			mActvManager.ChangeActivity();
		} // menuItemChangeActivity_Click


		private void menuItemDeleteActivity_Click(
			object sender, System.EventArgs e)
		{
			mActvManager.DeleteActivity();
		} // menuItemDeleteActivity_Click


		/// <summary>
		/// Enabled states are recomputed each time the menu opens, so they follow the current
		/// selection.
		/// </summary>
		private void menuTopActivity_Popup(
			object sender, System.EventArgs e)
		{
			menuItemChangeActivity.Enabled = mActvManager.CanChangeActivity();
			menuItemCreateActivity.Enabled = mActvManager.CanCreateActivity();
			menuItemDeleteActivity.Enabled = mActvManager.CanDeleteActivity();
		} // menuTopActivity_Popup


		private void ctxActivities_Popup(
			object sender, System.EventArgs e)
		{
			// The context menu has no create entry, so only change and delete are updated here.
			menuCtxChangeActivity.Enabled = mActvManager.CanChangeActivity();
			menuCtxDeleteActivity.Enabled = mActvManager.CanDeleteActivity();
		} // ctxActivities_Popup


		private void lvActivities_DoubleClick(
			object sender, System.EventArgs e)
		{
			// A double-click does the same as the change command.
			mActvManager.ChangeActivity();
		} // lvActivities_DoubleClick


		// ---- ---- ---- ---- ----

		bool IsExportEnabled()
		{
			// Export is possible only when at least one record is listed.
			return 0 < bsActivitiesList.RecordCount;
		} // IsExportEnabled

		// ---- ---- ---- ---- ----

		private void bsProjectList_ProjectAdded(
			object sender, MapleXp.ProjectEventArgs args)
		{
			// A new project appears at its alphabetical position rather than at the end.
			InsertProjectItem(
				new ProjectComboItem(
				args.Project.ProjectId, args.Project.Name));
		} // bsProjectList_ProjectAdded


		/// <summary>
		/// The projects keep their alphabetical order below the neutral entry, which stays at
		/// index 0 (a sorted combo would sort it among them).
		/// </summary>
		private void InsertProjectItem(ProjectComboItem item)
		{
			// Starts at 1 to skip the neutral entry and moves past every item whose text sorts
			// lower or equal, so a duplicate name lands after the existing one. Example: with All,
			// Alpha, Gamma, inserting Beta passes Alpha, stops at Gamma and goes in at index 2.
			int i = 1;
			while(i < comboProjects.Items.Count && 0 <= String.Compare(item.ToString(),
				comboProjects.Items[i].ToString(), StringComparison.CurrentCulture))
				i++;
			comboProjects.Items.Insert(i, item);
		} // InsertProjectItem


		/// <summary>
		/// The id must be valid (the check below fails on a null id in debug builds). Returns null
		/// when no entry matches.
		/// </summary>
		private ProjectComboItem FindItem(TpInt32 projectId)
		{
			Cedar.Dbg.ConditionNegative(projectId.IsValid, "Cannot find for the null Id");

			// The scan also covers the neutral entry, and the first match is returned.
			foreach(ProjectComboItem item in comboProjects.Items)
				if(item.nRecordId == projectId)
					return item;

			// not found
			return null;
		} // FindItem


		private void bsProjectList_ProjectChanged(
			object sender, MapleXp.ProjectEventArgs args)
		{
			// ConditionNull checks in debug builds that the changed project is in the combo.
			ProjectComboItem item = FindItem(args.Project.ProjectId);
			Cedar.Dbg.ConditionNull(item, "Project not found");

			// The combo keeps the text an item had when it was added: the renamed item goes in
			// again at its new place, and stays selected if it was.
			bool bSelected = (item == comboProjects.SelectedItem);
			comboProjects.Items.Remove(item);
			item.nRecordText = args.Project.Name;
			InsertProjectItem(item);
			// Removing the selected item leaves nothing selected, which the SelectedIndexChanged
			// handler skips; selecting it again writes its id back into the activity list.
			if(bSelected)
				comboProjects.SelectedItem = item;
		} // bsProjectList_ProjectChanged


		private void bsProjectList_ProjectDeleted(
			object sender, MapleXp.ProjectEventArgs args)
		{
			// As with changes, the deleted project is expected in the combo; FindItem returns null
			// otherwise.
			ProjectComboItem item = FindItem(args.Project.ProjectId);
			Cedar.Dbg.ConditionNull(item, "Project not found");

			// After the selected entry is removed, the first entry is selected so the filter
			// always has a project item to read.
			if(item == comboProjects.SelectedItem)
			{
				comboProjects.Items.Remove(item);
				// Index 0 is the neutral entry, so the filter falls back to all projects.
				comboProjects.SelectedIndex = 0;
			}
			else
				comboProjects.Items.Remove(item);

		} // bsProjectList_ProjectDeleted


		// ---- ---- ---- ---- ----


		protected override MapleXp.HelpEntry WndHelpEntry
		{
			// Points the window's help to the activities entry.
			get { return MapleXp.HelpEntry.AppWindowActivities; }
		} // WndHelpEntry


		// ---- ---- ---- ---- ----


		private void chkHonorQuantum_CheckedChanged(
			object sender, System.EventArgs e)
		{
			// The flag goes straight into the list; QueryActivities is not called here.
			bsActivitiesList.HonorQuantum = chkHonorQuantum.Checked;
		} // chkHonorQuantum_CheckedChanged


		private void comboProjects_SelectedIndexChanged(
			object sender, System.EventArgs e)
		{
			// No item is selected for a moment while the selected one is removed.
			if(null == comboProjects.SelectedItem)
				return;
			// Only the record id of the selected entry is stored; the neutral entry stores its
			// null id.
			bsActivitiesList.ProjectId = (((ProjectComboItem)
				comboProjects.SelectedItem)).nRecordId;
		} // comboProjects_SelectedIndexChanged


		private void dateTimePickerFrom_ValueChanged(
			object sender, System.EventArgs e)
		{
			// In single-day mode To follows From, so the range stays one day.
			if(chkSingleDayMode.Checked)
			{
				// Setting the To picker fires dateTimePickerTo_ValueChanged, which updates DateTo.
				// The lock makes both date changes take effect in one refresh. The finally block
				// releases the lock even if a step throws.
				try
				{
					// do not refresh yet
					bsActivitiesList.Lock();

					// To is set inside the lock, so its handler's DateTo change waits for Unlock
					// together with DateFrom.
					dateTimePickerTo.Value = dateTimePickerFrom.Value;
					bsActivitiesList.DateFrom = dateTimePickerFrom.Value.Date;
				}
				finally
				{
					// process changes
					bsActivitiesList.Unlock();
				}
			}
			else
				bsActivitiesList.DateFrom = dateTimePickerFrom.Value.Date;
		} // dateTimePickerFrom_ValueChanged


		private void dateTimePickerTo_ValueChanged(
			object sender, System.EventArgs e)
		{
			// Only the date part is kept, so the time the picker shows does not narrow the range.
			bsActivitiesList.DateTo = dateTimePickerTo.Value.Date;
		} // dateTimePickerTo_ValueChanged


		private void chkSingleDayMode_CheckedChanged(
			object sender, System.EventArgs e)
		{
			// Also runs when the box is checked by code, as in the constructor when the restored
			// value differs from the current state.
			SingleDayModeChanged();
		} // chkSingleDayMode_CheckedChanged


		private void SettingsStat_ActivityDropDownChanged(
			object sender, System.EventArgs e)
		{
			// Raised by the app-wide settings, so an open window changes picker style without
			// being reopened.
			DropDownChanged();
		} // SettingsStat_ActivityDropDownChanged


		private void DropDownChanged()
		{
			// When true, the pickers drop down a calendar. Otherwise they show up-down spin
			// buttons.
			bool bCals =
				MapleXp.MapleXpApp.GetApp().SettingsStat.ActivityDropDownCalendar;
			// Both pickers always share one style, because both take the same flag.
			dateTimePickerFrom.ShowUpDown = !bCals;
			dateTimePickerTo.ShowUpDown = !bCals;
		} // DropDownChanged


		/// <summary>
		/// A format change must reach both the pickers and the date columns already shown in the
		/// list.
		/// </summary>
		private void SettingsStat_DateTimeFormatterChanged(
			object sender, System.EventArgs e)
		{
			// SetupPickers reapplies the format to the pickers, and SetupDateTimeColumns updates
			// the date columns already in the list.
			SetupPickers();
			mActvManager.SetupDateTimeColumns();
		} // SettingsStat_DateTimeFormatterChanged

		// ---- ---- ---- ---- ----


	} // class FrmActivityRec
} // namespace Maple
