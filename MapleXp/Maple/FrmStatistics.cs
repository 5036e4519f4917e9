/*
 * Runs a single statistics window. For a task picked in a tree, it shows the project and task
 * details plus session counts and total durations, limited to an optional date range. The static
 * Create builds at most one instance and records it in gSingleton. It then loads the tree, shows
 * the window inside an MDI parent and runs the first query. CloseWnd and Dispose both clear that
 * marker. Controls push the task id, date ends and quantum flag into the IStatistics business
 * object, which runs the query; DisplaySummary reads its results back into read-only text boxes.
 * Saved window settings seed the controls, and RememberSettings copies the business values back
 * into them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cedar;
using Cedar.Data.Types;
using MapleXp;
using System.Resources;

namespace Maple
{
	/// <summary>
	/// A window to display various statistics about the tasks.
	/// </summary>
	public class FrmStatistics : MapleForm
	{
		// This is a singleton class.
		private static FrmStatistics gSingleton = null;

		/// <summary>
		/// A utility class to manage the task tree in this window.
		/// </summary>
		private TaskTreeManagerStat mTreeManagerStat = null;

		/// <summary>
		/// Provides the list of all the tasks thanks to a database query.
		/// </summary>
		private ITreeOfAllTasks bsTaskTree = null;

		/// <summary>
		/// Provides the statistics about a task.
		/// </summary>
		private IStatistics bsStatistics = null;

		/// <summary>
		/// Owns the two text translators and the image list, which are created with this container
		/// and released through it in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel infoPanel;
		private System.Windows.Forms.Panel panelTree;
		private System.Windows.Forms.TreeView tvTasks;
		private System.Windows.Forms.MainMenu menuTop;
		private System.Windows.Forms.MenuItem menuTopProjects;
		private System.Windows.Forms.MenuItem menuItemCreateProject;
		private System.Windows.Forms.MenuItem menuItemChangeProject;
		private System.Windows.Forms.MenuItem menuItemDeleteProject;
		private System.Windows.Forms.MenuItem menuItemSep01;
		private System.Windows.Forms.MenuItem menuItemArchival;
		private System.Windows.Forms.ContextMenu taskCtxMenu;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemCtxCreateProject;
		private System.Windows.Forms.MenuItem menuItemCtxChangeProject;
		private System.Windows.Forms.MenuItem menuItemArchivalProjects;
		private System.Windows.Forms.MenuItem menuItemCreateTask;
		private System.Windows.Forms.MenuItem menuItemChangeTask;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemCreateActivity;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemCtxCreateTask;
		private System.Windows.Forms.MenuItem menuItemCtxChangeTask;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemCtxCreateActivity;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.GroupBox groupBoxProject;
		private System.Windows.Forms.GroupBox groupBoxTask;
		private System.Windows.Forms.GroupBox groupBoxStat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox tbProjectName;
		private System.Windows.Forms.TextBox tbProjectDescription;
		private System.Windows.Forms.TextBox tbProjectCreated;
		private System.Windows.Forms.TextBox tbTaskCreated;
		private System.Windows.Forms.TextBox tbTaskDescription;
		private System.Windows.Forms.TextBox tbTaskName;
		private System.Windows.Forms.TextBox tbSessionsGlobal;
		private System.Windows.Forms.TextBox tbSessionsThis;
		private System.Windows.Forms.TextBox tbTotalTimeThis;
		private System.Windows.Forms.TextBox tbTotalTimeGlobal;
		/// <summary>
		/// Both range pickers show a checkbox; an unchecked picker means that end of the period is
		/// left open.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtRangeFrom;
		private System.Windows.Forms.DateTimePicker dtRangeTo;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox gbPeriod;
		private System.Windows.Forms.MenuItem menuItemCtxDeleteProject;
		private System.Windows.Forms.MenuItem menuItemDeleteTask;
		private System.Windows.Forms.MenuItem menuItemCtxDeleteTask;
		public Cedar.Components.TextTranslator txtAllTasks;
		/// <summary>
		/// Its resource text replaces both the session count and the duration when a scope has no
		/// sessions.
		/// </summary>
		public Cedar.Components.TextTranslator txtNoWork;
		/// <summary>
		/// Its designer default is checked, and every change is copied into
		/// bsStatistics.HonorQuantum by its CheckedChanged handler.
		/// </summary>
		private System.Windows.Forms.CheckBox chkHonorQuantum;
		/// <summary>
		/// Built in the constructor from the application statistics settings; DisplaySummary uses
		/// it to turn duration totals into text.
		/// </summary>
		private MapleXp.ActivityDurationFormatter durationFormatter;
		private System.Windows.Forms.ImageList summaryImageList;
		/// <summary>
		/// The same object that is passed to the base constructor; it is read in the constructor
		/// and LoadData and written back by RememberSettings.
		/// </summary>
		private MapleXp.WinPrivSettingStats winSettings;

		/// <summary>
		/// Set up the date & time pickers.
		/// </summary>
		private void SetupPickers()
		{
			// Both pickers are set up in one call; this runs again whenever the date and time
			// format setting changes.
			LanguageHelper.SetupDateTimePickers(new DateTimePicker[2] { dtRangeFrom, dtRangeTo });
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public FrmStatistics(WinPrivSettingStats sett)
			: base(sett)
		{
			// Keep to the parameter object. It is used to update it before this window is closed.
			winSettings = sett;

			////
			// Create the designer components.
			////
			this.InitializeComponent();

			////
			// Create other required objectd before creating the business objects.
			////
			this.InitializeComponentMaple();
			// The pickers must already exist, so this call follows InitializeComponent.
			this.SetupPickers();
			// Mono's picker raises no ValueChanged when its box is checked or cleared (by a click or
			// the space bar); these pass the new state on, as the Windows picker does.
			this.dtRangeFrom.MouseUp += new MouseEventHandler(delegate { dtRangeFrom_ValueChanged(dtRangeFrom, EventArgs.Empty); });
			this.dtRangeFrom.KeyUp += new KeyEventHandler(delegate { dtRangeFrom_ValueChanged(dtRangeFrom, EventArgs.Empty); });
			this.dtRangeTo.MouseUp += new MouseEventHandler(delegate { dtRangeTo_ValueChanged(dtRangeTo, EventArgs.Empty); });
			this.dtRangeTo.KeyUp += new KeyEventHandler(delegate { dtRangeTo_ValueChanged(dtRangeTo, EventArgs.Empty); });

			// The application object supplies both the business layer and the statistics settings
			// used below.
			MapleXpApp app = MapleXpApp.GetApp();
			IxBusiness business = app.Business;

			// This runs after InitializeComponent, so the main form's font replaces the font
			// loaded from the resources.
			this.Font = app.MainForm.Font;
			durationFormatter = new ActivityDurationFormatter(app.SettingsStat);

			// Creates the business objects.
			bsTaskTree = business.GetInstanceOfAllTaskTree();
			// The tree manager is given bsTaskTree, so it must be created after it; filling the
			// tree is left to LoadData.
			mTreeManagerStat = new TaskTreeManagerStat(this, this.tvTasks, bsTaskTree);
			// Saved settings decide whether archival projects are included. Without them, the
			// application-wide default is used.
			bsStatistics = business.GetInstanceOfStatistics(winSettings.ValidData ? winSettings.ArchivalProjects : app.SettingsStat.HiddenProjVisStatistics);
			// Whenever the business object raises Refresh, the summary boxes are redrawn from its
			// current results.
			bsStatistics.Refresh += new EventHandler(bsStatistics_Refresh);

			// This block must stay after bsStatistics is created. Changing chkHonorQuantum.Checked
			// from its designer default of true raises CheckedChanged, and that handler writes to
			// bsStatistics.
			if (winSettings.ValidData)
			{
				////
				// The settings have been initialized, so set up the controls accordingly.
				////
				chkHonorQuantum.Checked = winSettings.HonorQuantum;

				// Setting Checked inside the condition keeps the checkbox in step with the saved
				// date, and Value is only written when that date is valid. Writing Value raises
				// dtRangeFrom_ValueChanged, which pushes the date into bsStatistics, so
				// bsStatistics must already exist here.
				if (dtRangeFrom.Checked = winSettings.FromDate.IsValid)
					dtRangeFrom.Value = winSettings.FromDate.Native;

				// The end date uses the same assign-and-test pattern as the start date.
				if (dtRangeTo.Checked = winSettings.ToDate.IsValid)
					dtRangeTo.Value = winSettings.ToDate.Native;
			}
			else
			{
				////
				// Absolutely nothing has been initialized, so do not
				// display the time range in the controls. The settings
				// in the business object have been initialized with
				// the default.
				////
				dtRangeFrom.Checked = false;
				// Unchecked pickers mean no range. QueryStatistics only copies checked pickers, so
				// the business object keeps its own default dates.
				dtRangeTo.Checked = false;
			}

			// These handlers attach the form to the application and database settings. Dispose must
			// detach the same ones, or the settings would keep the form reachable after it
			// closes.
			app.SettingsStat.StatisticsDropDownChanged += new EventHandler(SettingsStat_StatisticsDropDownChanged);
			app.SettingsStat.StatisticsSecsChanged += new EventHandler(SettingsStat_StatisticsSecsChanged);
			app.SettingsStat.DateTimeFormatterChanged += new EventHandler(SettingsStat_DateTimeFormatterChanged);
			// This event comes from the business layer's settings rather than the application
			// settings, and its handler runs a new query.
			business.VxSettings.TimeQuantumOrFormulaChanged += new EventHandler(VxSettings_TimeQuantumOrFormulaChanged);
			// The dropdown event only reports later changes, so the current style is applied once
			// here.
			this.DropDownChanged();
		}

		/// <summary>
		/// Clean any used resource.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed objects and event handlers are released only when disposing is true;
			// otherwise only the base class runs.
			if (disposing)
			{
				if (bsTaskTree != null)
				{
					bsTaskTree.Dispose();
					// Nulled so a repeated Dispose skips the business objects, and so
					// ShowArchivals reads false afterwards.
					bsTaskTree = null;
				}

				if (bsStatistics != null)
				{
					(bsStatistics as IDisposable).Dispose();
					bsStatistics = null;
				}

				// The application is looked up again here because it is needed only to detach the
				// handlers.
				MapleXpApp app = MapleXpApp.GetApp();
				// Removing a new delegate works because delegates compare equal when their target
				// and method match.
				app.SettingsStat.StatisticsDropDownChanged -= new EventHandler(SettingsStat_StatisticsDropDownChanged);
				app.SettingsStat.StatisticsSecsChanged -= new EventHandler(SettingsStat_StatisticsSecsChanged);
				app.SettingsStat.DateTimeFormatterChanged -= new EventHandler(SettingsStat_DateTimeFormatterChanged);
				app.Business.VxSettings.TimeQuantumOrFormulaChanged -= new EventHandler(VxSettings_TimeQuantumOrFormulaChanged);

				// Empty the singleton marker
				gSingleton = null;

				// Releasing the container also releases the translators and the image list created
				// with it.
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads the data into our memory structures.
		/// </summary>
		private void LoadData()
		{
			// The tree must be filled before SelectTask can find the saved id. This first load
			// passes false, while ChangeArchivals passes true.
			mTreeManagerStat.LoadData(false);
			// Without valid saved settings, no task is preselected and the tree keeps whatever
			// selection it has after loading.
			if (winSettings.ValidData)
			{
				////
				// Restore the previous task selection.
				////
				mTreeManagerStat.SelectTask(winSettings.TaskId);
			}
		}

		/// <summary>
		/// Close the window if it is open.
		/// </summary>
		public static void CloseWnd()
		{
			// When no window is open, this does nothing.
			if (gSingleton != null)
			{
				gSingleton.Close();
				// Dispose also clears gSingleton. This line keeps the marker null even if Close
				// does not dispose the form.
				gSingleton = null;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager( typeof(FrmStatistics) );
			this.infoPanel = new System.Windows.Forms.Panel();
			this.groupBoxStat = new System.Windows.Forms.GroupBox();
			this.chkHonorQuantum = new System.Windows.Forms.CheckBox();
			this.tbTotalTimeThis = new System.Windows.Forms.TextBox();
			this.tbTotalTimeGlobal = new System.Windows.Forms.TextBox();
			this.tbSessionsThis = new System.Windows.Forms.TextBox();
			this.tbSessionsGlobal = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBoxTask = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbTaskCreated = new System.Windows.Forms.TextBox();
			this.tbTaskDescription = new System.Windows.Forms.TextBox();
			this.tbTaskName = new System.Windows.Forms.TextBox();
			this.groupBoxProject = new System.Windows.Forms.GroupBox();
			this.tbProjectCreated = new System.Windows.Forms.TextBox();
			this.tbProjectDescription = new System.Windows.Forms.TextBox();
			this.tbProjectName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.gbPeriod = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.dtRangeFrom = new System.Windows.Forms.DateTimePicker();
			this.dtRangeTo = new System.Windows.Forms.DateTimePicker();
			this.label8 = new System.Windows.Forms.Label();
			this.txtAllTasks = new Cedar.Components.TextTranslator(this.components);
			this.txtNoWork = new Cedar.Components.TextTranslator(this.components);
			this.panelTree = new System.Windows.Forms.Panel();
			this.tvTasks = new System.Windows.Forms.TreeView();
			this.taskCtxMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemCtxCreateProject = new System.Windows.Forms.MenuItem();
			this.menuItemCtxChangeProject = new System.Windows.Forms.MenuItem();
			this.menuItemCtxDeleteProject = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemCtxCreateTask = new System.Windows.Forms.MenuItem();
			this.menuItemCtxChangeTask = new System.Windows.Forms.MenuItem();
			this.menuItemCtxDeleteTask = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemCtxCreateActivity = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemArchivalProjects = new System.Windows.Forms.MenuItem();
			this.summaryImageList = new System.Windows.Forms.ImageList(this.components);
			this.menuTop = new System.Windows.Forms.MainMenu();
			this.menuTopProjects = new System.Windows.Forms.MenuItem();
			this.menuItemCreateProject = new System.Windows.Forms.MenuItem();
			this.menuItemChangeProject = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteProject = new System.Windows.Forms.MenuItem();
			this.menuItemSep01 = new System.Windows.Forms.MenuItem();
			this.menuItemCreateTask = new System.Windows.Forms.MenuItem();
			this.menuItemChangeTask = new System.Windows.Forms.MenuItem();
			this.menuItemDeleteTask = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemCreateActivity = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemArchival = new System.Windows.Forms.MenuItem();
			this.infoPanel.SuspendLayout();
			this.groupBoxStat.SuspendLayout();
			this.groupBoxTask.SuspendLayout();
			this.groupBoxProject.SuspendLayout();
			this.gbPeriod.SuspendLayout();
			this.panelTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoPanel
			// 
			this.infoPanel.AccessibleDescription = ((string)(resources.GetObject("infoPanel.AccessibleDescription")));
			this.infoPanel.AccessibleName = ((string)(resources.GetObject("infoPanel.AccessibleName")));
			this.infoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infoPanel.Anchor")));
			this.infoPanel.AutoScroll = ((bool)(resources.GetObject("infoPanel.AutoScroll")));
			this.infoPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("infoPanel.AutoScrollMargin")));
			this.infoPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("infoPanel.AutoScrollMinSize")));
			this.infoPanel.BackColor = System.Drawing.SystemColors.Control;
			this.infoPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoPanel.BackgroundImage")));
			this.infoPanel.Controls.Add(this.groupBoxStat);
			this.infoPanel.Controls.Add(this.groupBoxTask);
			this.infoPanel.Controls.Add(this.groupBoxProject);
			this.infoPanel.Controls.Add(this.gbPeriod);
			this.infoPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("infoPanel.Dock")));
			this.infoPanel.Enabled = ((bool)(resources.GetObject("infoPanel.Enabled")));
			this.infoPanel.Font = ((System.Drawing.Font)(resources.GetObject("infoPanel.Font")));
			this.infoPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("infoPanel.ImeMode")));
			this.infoPanel.Location = ((System.Drawing.Point)(resources.GetObject("infoPanel.Location")));
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("infoPanel.RightToLeft")));
			this.infoPanel.Size = ((System.Drawing.Size)(resources.GetObject("infoPanel.Size")));
			this.infoPanel.TabIndex = ((int)(resources.GetObject("infoPanel.TabIndex")));
			this.infoPanel.Text = resources.GetString("infoPanel.Text");
			this.infoPanel.Visible = ((bool)(resources.GetObject("infoPanel.Visible")));
			// 
			// groupBoxStat
			// 
			this.groupBoxStat.AccessibleDescription = ((string)(resources.GetObject("groupBoxStat.AccessibleDescription")));
			this.groupBoxStat.AccessibleName = ((string)(resources.GetObject("groupBoxStat.AccessibleName")));
			this.groupBoxStat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxStat.Anchor")));
			this.groupBoxStat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxStat.BackgroundImage")));
			this.groupBoxStat.Controls.Add(this.chkHonorQuantum);
			this.groupBoxStat.Controls.Add(this.tbTotalTimeThis);
			this.groupBoxStat.Controls.Add(this.tbTotalTimeGlobal);
			this.groupBoxStat.Controls.Add(this.tbSessionsThis);
			this.groupBoxStat.Controls.Add(this.tbSessionsGlobal);
			this.groupBoxStat.Controls.Add(this.label12);
			this.groupBoxStat.Controls.Add(this.label11);
			this.groupBoxStat.Controls.Add(this.label10);
			this.groupBoxStat.Controls.Add(this.label7);
			this.groupBoxStat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxStat.Dock")));
			this.groupBoxStat.Enabled = ((bool)(resources.GetObject("groupBoxStat.Enabled")));
			this.groupBoxStat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxStat.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxStat.Font")));
			this.groupBoxStat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxStat.ImeMode")));
			this.groupBoxStat.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxStat.Location")));
			this.groupBoxStat.Name = "groupBoxStat";
			this.groupBoxStat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxStat.RightToLeft")));
			this.groupBoxStat.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxStat.Size")));
			this.groupBoxStat.TabIndex = ((int)(resources.GetObject("groupBoxStat.TabIndex")));
			this.groupBoxStat.TabStop = false;
			this.groupBoxStat.Text = resources.GetString("groupBoxStat.Text");
			this.groupBoxStat.Visible = ((bool)(resources.GetObject("groupBoxStat.Visible")));
			// 
			// chkHonorQuantum
			// 
			this.chkHonorQuantum.AccessibleDescription = ((string)(resources.GetObject("chkHonorQuantum.AccessibleDescription")));
			this.chkHonorQuantum.AccessibleName = ((string)(resources.GetObject("chkHonorQuantum.AccessibleName")));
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
			// 
			// tbTotalTimeThis
			// 
			this.tbTotalTimeThis.AccessibleDescription = ((string)(resources.GetObject("tbTotalTimeThis.AccessibleDescription")));
			this.tbTotalTimeThis.AccessibleName = ((string)(resources.GetObject("tbTotalTimeThis.AccessibleName")));
			this.tbTotalTimeThis.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTotalTimeThis.Anchor")));
			this.tbTotalTimeThis.AutoSize = ((bool)(resources.GetObject("tbTotalTimeThis.AutoSize")));
			this.tbTotalTimeThis.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTotalTimeThis.BackgroundImage")));
			this.tbTotalTimeThis.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTotalTimeThis.Dock")));
			this.tbTotalTimeThis.Enabled = ((bool)(resources.GetObject("tbTotalTimeThis.Enabled")));
			this.tbTotalTimeThis.Font = ((System.Drawing.Font)(resources.GetObject("tbTotalTimeThis.Font")));
			this.tbTotalTimeThis.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTotalTimeThis.ImeMode")));
			this.tbTotalTimeThis.Location = ((System.Drawing.Point)(resources.GetObject("tbTotalTimeThis.Location")));
			this.tbTotalTimeThis.MaxLength = ((int)(resources.GetObject("tbTotalTimeThis.MaxLength")));
			this.tbTotalTimeThis.Multiline = ((bool)(resources.GetObject("tbTotalTimeThis.Multiline")));
			this.tbTotalTimeThis.Name = "tbTotalTimeThis";
			this.tbTotalTimeThis.PasswordChar = ((char)(resources.GetObject("tbTotalTimeThis.PasswordChar")));
			this.tbTotalTimeThis.ReadOnly = true;
			this.tbTotalTimeThis.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTotalTimeThis.RightToLeft")));
			this.tbTotalTimeThis.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTotalTimeThis.ScrollBars")));
			this.tbTotalTimeThis.Size = ((System.Drawing.Size)(resources.GetObject("tbTotalTimeThis.Size")));
			this.tbTotalTimeThis.TabIndex = ((int)(resources.GetObject("tbTotalTimeThis.TabIndex")));
			this.tbTotalTimeThis.TabStop = false;
			this.tbTotalTimeThis.Text = resources.GetString("tbTotalTimeThis.Text");
			this.tbTotalTimeThis.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTotalTimeThis.TextAlign")));
			this.tbTotalTimeThis.Visible = ((bool)(resources.GetObject("tbTotalTimeThis.Visible")));
			this.tbTotalTimeThis.WordWrap = ((bool)(resources.GetObject("tbTotalTimeThis.WordWrap")));
			// 
			// tbTotalTimeGlobal
			// 
			this.tbTotalTimeGlobal.AccessibleDescription = ((string)(resources.GetObject("tbTotalTimeGlobal.AccessibleDescription")));
			this.tbTotalTimeGlobal.AccessibleName = ((string)(resources.GetObject("tbTotalTimeGlobal.AccessibleName")));
			this.tbTotalTimeGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTotalTimeGlobal.Anchor")));
			this.tbTotalTimeGlobal.AutoSize = ((bool)(resources.GetObject("tbTotalTimeGlobal.AutoSize")));
			this.tbTotalTimeGlobal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTotalTimeGlobal.BackgroundImage")));
			this.tbTotalTimeGlobal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTotalTimeGlobal.Dock")));
			this.tbTotalTimeGlobal.Enabled = ((bool)(resources.GetObject("tbTotalTimeGlobal.Enabled")));
			this.tbTotalTimeGlobal.Font = ((System.Drawing.Font)(resources.GetObject("tbTotalTimeGlobal.Font")));
			this.tbTotalTimeGlobal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTotalTimeGlobal.ImeMode")));
			this.tbTotalTimeGlobal.Location = ((System.Drawing.Point)(resources.GetObject("tbTotalTimeGlobal.Location")));
			this.tbTotalTimeGlobal.MaxLength = ((int)(resources.GetObject("tbTotalTimeGlobal.MaxLength")));
			this.tbTotalTimeGlobal.Multiline = ((bool)(resources.GetObject("tbTotalTimeGlobal.Multiline")));
			this.tbTotalTimeGlobal.Name = "tbTotalTimeGlobal";
			this.tbTotalTimeGlobal.PasswordChar = ((char)(resources.GetObject("tbTotalTimeGlobal.PasswordChar")));
			this.tbTotalTimeGlobal.ReadOnly = true;
			this.tbTotalTimeGlobal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTotalTimeGlobal.RightToLeft")));
			this.tbTotalTimeGlobal.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTotalTimeGlobal.ScrollBars")));
			this.tbTotalTimeGlobal.Size = ((System.Drawing.Size)(resources.GetObject("tbTotalTimeGlobal.Size")));
			this.tbTotalTimeGlobal.TabIndex = ((int)(resources.GetObject("tbTotalTimeGlobal.TabIndex")));
			this.tbTotalTimeGlobal.TabStop = false;
			this.tbTotalTimeGlobal.Text = resources.GetString("tbTotalTimeGlobal.Text");
			this.tbTotalTimeGlobal.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTotalTimeGlobal.TextAlign")));
			this.tbTotalTimeGlobal.Visible = ((bool)(resources.GetObject("tbTotalTimeGlobal.Visible")));
			this.tbTotalTimeGlobal.WordWrap = ((bool)(resources.GetObject("tbTotalTimeGlobal.WordWrap")));
			// 
			// tbSessionsThis
			// 
			this.tbSessionsThis.AccessibleDescription = ((string)(resources.GetObject("tbSessionsThis.AccessibleDescription")));
			this.tbSessionsThis.AccessibleName = ((string)(resources.GetObject("tbSessionsThis.AccessibleName")));
			this.tbSessionsThis.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSessionsThis.Anchor")));
			this.tbSessionsThis.AutoSize = ((bool)(resources.GetObject("tbSessionsThis.AutoSize")));
			this.tbSessionsThis.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSessionsThis.BackgroundImage")));
			this.tbSessionsThis.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSessionsThis.Dock")));
			this.tbSessionsThis.Enabled = ((bool)(resources.GetObject("tbSessionsThis.Enabled")));
			this.tbSessionsThis.Font = ((System.Drawing.Font)(resources.GetObject("tbSessionsThis.Font")));
			this.tbSessionsThis.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSessionsThis.ImeMode")));
			this.tbSessionsThis.Location = ((System.Drawing.Point)(resources.GetObject("tbSessionsThis.Location")));
			this.tbSessionsThis.MaxLength = ((int)(resources.GetObject("tbSessionsThis.MaxLength")));
			this.tbSessionsThis.Multiline = ((bool)(resources.GetObject("tbSessionsThis.Multiline")));
			this.tbSessionsThis.Name = "tbSessionsThis";
			this.tbSessionsThis.PasswordChar = ((char)(resources.GetObject("tbSessionsThis.PasswordChar")));
			this.tbSessionsThis.ReadOnly = true;
			this.tbSessionsThis.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSessionsThis.RightToLeft")));
			this.tbSessionsThis.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSessionsThis.ScrollBars")));
			this.tbSessionsThis.Size = ((System.Drawing.Size)(resources.GetObject("tbSessionsThis.Size")));
			this.tbSessionsThis.TabIndex = ((int)(resources.GetObject("tbSessionsThis.TabIndex")));
			this.tbSessionsThis.TabStop = false;
			this.tbSessionsThis.Text = resources.GetString("tbSessionsThis.Text");
			this.tbSessionsThis.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSessionsThis.TextAlign")));
			this.tbSessionsThis.Visible = ((bool)(resources.GetObject("tbSessionsThis.Visible")));
			this.tbSessionsThis.WordWrap = ((bool)(resources.GetObject("tbSessionsThis.WordWrap")));
			// 
			// tbSessionsGlobal
			// 
			this.tbSessionsGlobal.AccessibleDescription = ((string)(resources.GetObject("tbSessionsGlobal.AccessibleDescription")));
			this.tbSessionsGlobal.AccessibleName = ((string)(resources.GetObject("tbSessionsGlobal.AccessibleName")));
			this.tbSessionsGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSessionsGlobal.Anchor")));
			this.tbSessionsGlobal.AutoSize = ((bool)(resources.GetObject("tbSessionsGlobal.AutoSize")));
			this.tbSessionsGlobal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSessionsGlobal.BackgroundImage")));
			this.tbSessionsGlobal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSessionsGlobal.Dock")));
			this.tbSessionsGlobal.Enabled = ((bool)(resources.GetObject("tbSessionsGlobal.Enabled")));
			this.tbSessionsGlobal.Font = ((System.Drawing.Font)(resources.GetObject("tbSessionsGlobal.Font")));
			this.tbSessionsGlobal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSessionsGlobal.ImeMode")));
			this.tbSessionsGlobal.Location = ((System.Drawing.Point)(resources.GetObject("tbSessionsGlobal.Location")));
			this.tbSessionsGlobal.MaxLength = ((int)(resources.GetObject("tbSessionsGlobal.MaxLength")));
			this.tbSessionsGlobal.Multiline = ((bool)(resources.GetObject("tbSessionsGlobal.Multiline")));
			this.tbSessionsGlobal.Name = "tbSessionsGlobal";
			this.tbSessionsGlobal.PasswordChar = ((char)(resources.GetObject("tbSessionsGlobal.PasswordChar")));
			this.tbSessionsGlobal.ReadOnly = true;
			this.tbSessionsGlobal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSessionsGlobal.RightToLeft")));
			this.tbSessionsGlobal.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSessionsGlobal.ScrollBars")));
			this.tbSessionsGlobal.Size = ((System.Drawing.Size)(resources.GetObject("tbSessionsGlobal.Size")));
			this.tbSessionsGlobal.TabIndex = ((int)(resources.GetObject("tbSessionsGlobal.TabIndex")));
			this.tbSessionsGlobal.TabStop = false;
			this.tbSessionsGlobal.Text = resources.GetString("tbSessionsGlobal.Text");
			this.tbSessionsGlobal.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSessionsGlobal.TextAlign")));
			this.tbSessionsGlobal.Visible = ((bool)(resources.GetObject("tbSessionsGlobal.Visible")));
			this.tbSessionsGlobal.WordWrap = ((bool)(resources.GetObject("tbSessionsGlobal.WordWrap")));
			// 
			// label12
			// 
			this.label12.AccessibleDescription = ((string)(resources.GetObject("label12.AccessibleDescription")));
			this.label12.AccessibleName = ((string)(resources.GetObject("label12.AccessibleName")));
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label12.Anchor")));
			this.label12.AutoSize = ((bool)(resources.GetObject("label12.AutoSize")));
			this.label12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label12.Dock")));
			this.label12.Enabled = ((bool)(resources.GetObject("label12.Enabled")));
			this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label12.Font = ((System.Drawing.Font)(resources.GetObject("label12.Font")));
			this.label12.Image = ((System.Drawing.Image)(resources.GetObject("label12.Image")));
			this.label12.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.ImageAlign")));
			this.label12.ImageIndex = ((int)(resources.GetObject("label12.ImageIndex")));
			this.label12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label12.ImeMode")));
			this.label12.Location = ((System.Drawing.Point)(resources.GetObject("label12.Location")));
			this.label12.Name = "label12";
			this.label12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label12.RightToLeft")));
			this.label12.Size = ((System.Drawing.Size)(resources.GetObject("label12.Size")));
			this.label12.TabIndex = ((int)(resources.GetObject("label12.TabIndex")));
			this.label12.Text = resources.GetString("label12.Text");
			this.label12.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.TextAlign")));
			this.label12.Visible = ((bool)(resources.GetObject("label12.Visible")));
			// 
			// label11
			// 
			this.label11.AccessibleDescription = ((string)(resources.GetObject("label11.AccessibleDescription")));
			this.label11.AccessibleName = ((string)(resources.GetObject("label11.AccessibleName")));
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label11.Anchor")));
			this.label11.AutoSize = ((bool)(resources.GetObject("label11.AutoSize")));
			this.label11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label11.Dock")));
			this.label11.Enabled = ((bool)(resources.GetObject("label11.Enabled")));
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = ((System.Drawing.Font)(resources.GetObject("label11.Font")));
			this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
			this.label11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.ImageAlign")));
			this.label11.ImageIndex = ((int)(resources.GetObject("label11.ImageIndex")));
			this.label11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label11.ImeMode")));
			this.label11.Location = ((System.Drawing.Point)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label11.RightToLeft")));
			this.label11.Size = ((System.Drawing.Size)(resources.GetObject("label11.Size")));
			this.label11.TabIndex = ((int)(resources.GetObject("label11.TabIndex")));
			this.label11.Text = resources.GetString("label11.Text");
			this.label11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.TextAlign")));
			this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
			// 
			// label10
			// 
			this.label10.AccessibleDescription = ((string)(resources.GetObject("label10.AccessibleDescription")));
			this.label10.AccessibleName = ((string)(resources.GetObject("label10.AccessibleName")));
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label10.Anchor")));
			this.label10.AutoSize = ((bool)(resources.GetObject("label10.AutoSize")));
			this.label10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label10.Dock")));
			this.label10.Enabled = ((bool)(resources.GetObject("label10.Enabled")));
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Font = ((System.Drawing.Font)(resources.GetObject("label10.Font")));
			this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
			this.label10.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.ImageAlign")));
			this.label10.ImageIndex = ((int)(resources.GetObject("label10.ImageIndex")));
			this.label10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label10.ImeMode")));
			this.label10.Location = ((System.Drawing.Point)(resources.GetObject("label10.Location")));
			this.label10.Name = "label10";
			this.label10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label10.RightToLeft")));
			this.label10.Size = ((System.Drawing.Size)(resources.GetObject("label10.Size")));
			this.label10.TabIndex = ((int)(resources.GetObject("label10.TabIndex")));
			this.label10.Text = resources.GetString("label10.Text");
			this.label10.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.TextAlign")));
			this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = ((string)(resources.GetObject("label7.AccessibleDescription")));
			this.label7.AccessibleName = ((string)(resources.GetObject("label7.AccessibleName")));
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// groupBoxTask
			// 
			this.groupBoxTask.AccessibleDescription = ((string)(resources.GetObject("groupBoxTask.AccessibleDescription")));
			this.groupBoxTask.AccessibleName = ((string)(resources.GetObject("groupBoxTask.AccessibleName")));
			this.groupBoxTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxTask.Anchor")));
			this.groupBoxTask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxTask.BackgroundImage")));
			this.groupBoxTask.Controls.Add(this.label6);
			this.groupBoxTask.Controls.Add(this.label5);
			this.groupBoxTask.Controls.Add(this.label4);
			this.groupBoxTask.Controls.Add(this.tbTaskCreated);
			this.groupBoxTask.Controls.Add(this.tbTaskDescription);
			this.groupBoxTask.Controls.Add(this.tbTaskName);
			this.groupBoxTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxTask.Dock")));
			this.groupBoxTask.Enabled = ((bool)(resources.GetObject("groupBoxTask.Enabled")));
			this.groupBoxTask.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxTask.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxTask.Font")));
			this.groupBoxTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxTask.ImeMode")));
			this.groupBoxTask.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxTask.Location")));
			this.groupBoxTask.Name = "groupBoxTask";
			this.groupBoxTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxTask.RightToLeft")));
			this.groupBoxTask.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxTask.Size")));
			this.groupBoxTask.TabIndex = ((int)(resources.GetObject("groupBoxTask.TabIndex")));
			this.groupBoxTask.TabStop = false;
			this.groupBoxTask.Text = resources.GetString("groupBoxTask.Text");
			this.groupBoxTask.Visible = ((bool)(resources.GetObject("groupBoxTask.Visible")));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = ((string)(resources.GetObject("label6.AccessibleDescription")));
			this.label6.AccessibleName = ((string)(resources.GetObject("label6.AccessibleName")));
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = ((string)(resources.GetObject("label5.AccessibleDescription")));
			this.label5.AccessibleName = ((string)(resources.GetObject("label5.AccessibleName")));
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = ((string)(resources.GetObject("label4.AccessibleDescription")));
			this.label4.AccessibleName = ((string)(resources.GetObject("label4.AccessibleName")));
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// tbTaskCreated
			// 
			this.tbTaskCreated.AccessibleDescription = ((string)(resources.GetObject("tbTaskCreated.AccessibleDescription")));
			this.tbTaskCreated.AccessibleName = ((string)(resources.GetObject("tbTaskCreated.AccessibleName")));
			this.tbTaskCreated.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTaskCreated.Anchor")));
			this.tbTaskCreated.AutoSize = ((bool)(resources.GetObject("tbTaskCreated.AutoSize")));
			this.tbTaskCreated.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTaskCreated.BackgroundImage")));
			this.tbTaskCreated.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTaskCreated.Dock")));
			this.tbTaskCreated.Enabled = ((bool)(resources.GetObject("tbTaskCreated.Enabled")));
			this.tbTaskCreated.Font = ((System.Drawing.Font)(resources.GetObject("tbTaskCreated.Font")));
			this.tbTaskCreated.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTaskCreated.ImeMode")));
			this.tbTaskCreated.Location = ((System.Drawing.Point)(resources.GetObject("tbTaskCreated.Location")));
			this.tbTaskCreated.MaxLength = ((int)(resources.GetObject("tbTaskCreated.MaxLength")));
			this.tbTaskCreated.Multiline = ((bool)(resources.GetObject("tbTaskCreated.Multiline")));
			this.tbTaskCreated.Name = "tbTaskCreated";
			this.tbTaskCreated.PasswordChar = ((char)(resources.GetObject("tbTaskCreated.PasswordChar")));
			this.tbTaskCreated.ReadOnly = true;
			this.tbTaskCreated.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTaskCreated.RightToLeft")));
			this.tbTaskCreated.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTaskCreated.ScrollBars")));
			this.tbTaskCreated.Size = ((System.Drawing.Size)(resources.GetObject("tbTaskCreated.Size")));
			this.tbTaskCreated.TabIndex = ((int)(resources.GetObject("tbTaskCreated.TabIndex")));
			this.tbTaskCreated.TabStop = false;
			this.tbTaskCreated.Text = resources.GetString("tbTaskCreated.Text");
			this.tbTaskCreated.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTaskCreated.TextAlign")));
			this.tbTaskCreated.Visible = ((bool)(resources.GetObject("tbTaskCreated.Visible")));
			this.tbTaskCreated.WordWrap = ((bool)(resources.GetObject("tbTaskCreated.WordWrap")));
			// 
			// tbTaskDescription
			// 
			this.tbTaskDescription.AccessibleDescription = ((string)(resources.GetObject("tbTaskDescription.AccessibleDescription")));
			this.tbTaskDescription.AccessibleName = ((string)(resources.GetObject("tbTaskDescription.AccessibleName")));
			this.tbTaskDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTaskDescription.Anchor")));
			this.tbTaskDescription.AutoSize = ((bool)(resources.GetObject("tbTaskDescription.AutoSize")));
			this.tbTaskDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTaskDescription.BackgroundImage")));
			this.tbTaskDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTaskDescription.Dock")));
			this.tbTaskDescription.Enabled = ((bool)(resources.GetObject("tbTaskDescription.Enabled")));
			this.tbTaskDescription.Font = ((System.Drawing.Font)(resources.GetObject("tbTaskDescription.Font")));
			this.tbTaskDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTaskDescription.ImeMode")));
			this.tbTaskDescription.Location = ((System.Drawing.Point)(resources.GetObject("tbTaskDescription.Location")));
			this.tbTaskDescription.MaxLength = ((int)(resources.GetObject("tbTaskDescription.MaxLength")));
			this.tbTaskDescription.Multiline = ((bool)(resources.GetObject("tbTaskDescription.Multiline")));
			this.tbTaskDescription.Name = "tbTaskDescription";
			this.tbTaskDescription.PasswordChar = ((char)(resources.GetObject("tbTaskDescription.PasswordChar")));
			this.tbTaskDescription.ReadOnly = true;
			this.tbTaskDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTaskDescription.RightToLeft")));
			this.tbTaskDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTaskDescription.ScrollBars")));
			this.tbTaskDescription.Size = ((System.Drawing.Size)(resources.GetObject("tbTaskDescription.Size")));
			this.tbTaskDescription.TabIndex = ((int)(resources.GetObject("tbTaskDescription.TabIndex")));
			this.tbTaskDescription.TabStop = false;
			this.tbTaskDescription.Text = resources.GetString("tbTaskDescription.Text");
			this.tbTaskDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTaskDescription.TextAlign")));
			this.tbTaskDescription.Visible = ((bool)(resources.GetObject("tbTaskDescription.Visible")));
			this.tbTaskDescription.WordWrap = ((bool)(resources.GetObject("tbTaskDescription.WordWrap")));
			// 
			// tbTaskName
			// 
			this.tbTaskName.AccessibleDescription = ((string)(resources.GetObject("tbTaskName.AccessibleDescription")));
			this.tbTaskName.AccessibleName = ((string)(resources.GetObject("tbTaskName.AccessibleName")));
			this.tbTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTaskName.Anchor")));
			this.tbTaskName.AutoSize = ((bool)(resources.GetObject("tbTaskName.AutoSize")));
			this.tbTaskName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTaskName.BackgroundImage")));
			this.tbTaskName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTaskName.Dock")));
			this.tbTaskName.Enabled = ((bool)(resources.GetObject("tbTaskName.Enabled")));
			this.tbTaskName.Font = ((System.Drawing.Font)(resources.GetObject("tbTaskName.Font")));
			this.tbTaskName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTaskName.ImeMode")));
			this.tbTaskName.Location = ((System.Drawing.Point)(resources.GetObject("tbTaskName.Location")));
			this.tbTaskName.MaxLength = ((int)(resources.GetObject("tbTaskName.MaxLength")));
			this.tbTaskName.Multiline = ((bool)(resources.GetObject("tbTaskName.Multiline")));
			this.tbTaskName.Name = "tbTaskName";
			this.tbTaskName.PasswordChar = ((char)(resources.GetObject("tbTaskName.PasswordChar")));
			this.tbTaskName.ReadOnly = true;
			this.tbTaskName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTaskName.RightToLeft")));
			this.tbTaskName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTaskName.ScrollBars")));
			this.tbTaskName.Size = ((System.Drawing.Size)(resources.GetObject("tbTaskName.Size")));
			this.tbTaskName.TabIndex = ((int)(resources.GetObject("tbTaskName.TabIndex")));
			this.tbTaskName.TabStop = false;
			this.tbTaskName.Text = resources.GetString("tbTaskName.Text");
			this.tbTaskName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTaskName.TextAlign")));
			this.tbTaskName.Visible = ((bool)(resources.GetObject("tbTaskName.Visible")));
			this.tbTaskName.WordWrap = ((bool)(resources.GetObject("tbTaskName.WordWrap")));
			// 
			// groupBoxProject
			// 
			this.groupBoxProject.AccessibleDescription = ((string)(resources.GetObject("groupBoxProject.AccessibleDescription")));
			this.groupBoxProject.AccessibleName = ((string)(resources.GetObject("groupBoxProject.AccessibleName")));
			this.groupBoxProject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxProject.Anchor")));
			this.groupBoxProject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxProject.BackgroundImage")));
			this.groupBoxProject.Controls.Add(this.tbProjectCreated);
			this.groupBoxProject.Controls.Add(this.tbProjectDescription);
			this.groupBoxProject.Controls.Add(this.tbProjectName);
			this.groupBoxProject.Controls.Add(this.label3);
			this.groupBoxProject.Controls.Add(this.label2);
			this.groupBoxProject.Controls.Add(this.label1);
			this.groupBoxProject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxProject.Dock")));
			this.groupBoxProject.Enabled = ((bool)(resources.GetObject("groupBoxProject.Enabled")));
			this.groupBoxProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxProject.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxProject.Font")));
			this.groupBoxProject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxProject.ImeMode")));
			this.groupBoxProject.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxProject.Location")));
			this.groupBoxProject.Name = "groupBoxProject";
			this.groupBoxProject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxProject.RightToLeft")));
			this.groupBoxProject.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxProject.Size")));
			this.groupBoxProject.TabIndex = ((int)(resources.GetObject("groupBoxProject.TabIndex")));
			this.groupBoxProject.TabStop = false;
			this.groupBoxProject.Text = resources.GetString("groupBoxProject.Text");
			this.groupBoxProject.Visible = ((bool)(resources.GetObject("groupBoxProject.Visible")));
			// 
			// tbProjectCreated
			// 
			this.tbProjectCreated.AccessibleDescription = ((string)(resources.GetObject("tbProjectCreated.AccessibleDescription")));
			this.tbProjectCreated.AccessibleName = ((string)(resources.GetObject("tbProjectCreated.AccessibleName")));
			this.tbProjectCreated.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbProjectCreated.Anchor")));
			this.tbProjectCreated.AutoSize = ((bool)(resources.GetObject("tbProjectCreated.AutoSize")));
			this.tbProjectCreated.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbProjectCreated.BackgroundImage")));
			this.tbProjectCreated.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbProjectCreated.Dock")));
			this.tbProjectCreated.Enabled = ((bool)(resources.GetObject("tbProjectCreated.Enabled")));
			this.tbProjectCreated.Font = ((System.Drawing.Font)(resources.GetObject("tbProjectCreated.Font")));
			this.tbProjectCreated.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbProjectCreated.ImeMode")));
			this.tbProjectCreated.Location = ((System.Drawing.Point)(resources.GetObject("tbProjectCreated.Location")));
			this.tbProjectCreated.MaxLength = ((int)(resources.GetObject("tbProjectCreated.MaxLength")));
			this.tbProjectCreated.Multiline = ((bool)(resources.GetObject("tbProjectCreated.Multiline")));
			this.tbProjectCreated.Name = "tbProjectCreated";
			this.tbProjectCreated.PasswordChar = ((char)(resources.GetObject("tbProjectCreated.PasswordChar")));
			this.tbProjectCreated.ReadOnly = true;
			this.tbProjectCreated.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbProjectCreated.RightToLeft")));
			this.tbProjectCreated.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbProjectCreated.ScrollBars")));
			this.tbProjectCreated.Size = ((System.Drawing.Size)(resources.GetObject("tbProjectCreated.Size")));
			this.tbProjectCreated.TabIndex = ((int)(resources.GetObject("tbProjectCreated.TabIndex")));
			this.tbProjectCreated.TabStop = false;
			this.tbProjectCreated.Text = resources.GetString("tbProjectCreated.Text");
			this.tbProjectCreated.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbProjectCreated.TextAlign")));
			this.tbProjectCreated.Visible = ((bool)(resources.GetObject("tbProjectCreated.Visible")));
			this.tbProjectCreated.WordWrap = ((bool)(resources.GetObject("tbProjectCreated.WordWrap")));
			// 
			// tbProjectDescription
			// 
			this.tbProjectDescription.AccessibleDescription = ((string)(resources.GetObject("tbProjectDescription.AccessibleDescription")));
			this.tbProjectDescription.AccessibleName = ((string)(resources.GetObject("tbProjectDescription.AccessibleName")));
			this.tbProjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbProjectDescription.Anchor")));
			this.tbProjectDescription.AutoSize = ((bool)(resources.GetObject("tbProjectDescription.AutoSize")));
			this.tbProjectDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbProjectDescription.BackgroundImage")));
			this.tbProjectDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbProjectDescription.Dock")));
			this.tbProjectDescription.Enabled = ((bool)(resources.GetObject("tbProjectDescription.Enabled")));
			this.tbProjectDescription.Font = ((System.Drawing.Font)(resources.GetObject("tbProjectDescription.Font")));
			this.tbProjectDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbProjectDescription.ImeMode")));
			this.tbProjectDescription.Location = ((System.Drawing.Point)(resources.GetObject("tbProjectDescription.Location")));
			this.tbProjectDescription.MaxLength = ((int)(resources.GetObject("tbProjectDescription.MaxLength")));
			this.tbProjectDescription.Multiline = ((bool)(resources.GetObject("tbProjectDescription.Multiline")));
			this.tbProjectDescription.Name = "tbProjectDescription";
			this.tbProjectDescription.PasswordChar = ((char)(resources.GetObject("tbProjectDescription.PasswordChar")));
			this.tbProjectDescription.ReadOnly = true;
			this.tbProjectDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbProjectDescription.RightToLeft")));
			this.tbProjectDescription.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbProjectDescription.ScrollBars")));
			this.tbProjectDescription.Size = ((System.Drawing.Size)(resources.GetObject("tbProjectDescription.Size")));
			this.tbProjectDescription.TabIndex = ((int)(resources.GetObject("tbProjectDescription.TabIndex")));
			this.tbProjectDescription.TabStop = false;
			this.tbProjectDescription.Text = resources.GetString("tbProjectDescription.Text");
			this.tbProjectDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbProjectDescription.TextAlign")));
			this.tbProjectDescription.Visible = ((bool)(resources.GetObject("tbProjectDescription.Visible")));
			this.tbProjectDescription.WordWrap = ((bool)(resources.GetObject("tbProjectDescription.WordWrap")));
			// 
			// tbProjectName
			// 
			this.tbProjectName.AccessibleDescription = ((string)(resources.GetObject("tbProjectName.AccessibleDescription")));
			this.tbProjectName.AccessibleName = ((string)(resources.GetObject("tbProjectName.AccessibleName")));
			this.tbProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbProjectName.Anchor")));
			this.tbProjectName.AutoSize = ((bool)(resources.GetObject("tbProjectName.AutoSize")));
			this.tbProjectName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbProjectName.BackgroundImage")));
			this.tbProjectName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbProjectName.Dock")));
			this.tbProjectName.Enabled = ((bool)(resources.GetObject("tbProjectName.Enabled")));
			this.tbProjectName.Font = ((System.Drawing.Font)(resources.GetObject("tbProjectName.Font")));
			this.tbProjectName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbProjectName.ImeMode")));
			this.tbProjectName.Location = ((System.Drawing.Point)(resources.GetObject("tbProjectName.Location")));
			this.tbProjectName.MaxLength = ((int)(resources.GetObject("tbProjectName.MaxLength")));
			this.tbProjectName.Multiline = ((bool)(resources.GetObject("tbProjectName.Multiline")));
			this.tbProjectName.Name = "tbProjectName";
			this.tbProjectName.PasswordChar = ((char)(resources.GetObject("tbProjectName.PasswordChar")));
			this.tbProjectName.ReadOnly = true;
			this.tbProjectName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbProjectName.RightToLeft")));
			this.tbProjectName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbProjectName.ScrollBars")));
			this.tbProjectName.Size = ((System.Drawing.Size)(resources.GetObject("tbProjectName.Size")));
			this.tbProjectName.TabIndex = ((int)(resources.GetObject("tbProjectName.TabIndex")));
			this.tbProjectName.TabStop = false;
			this.tbProjectName.Text = resources.GetString("tbProjectName.Text");
			this.tbProjectName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbProjectName.TextAlign")));
			this.tbProjectName.Visible = ((bool)(resources.GetObject("tbProjectName.Visible")));
			this.tbProjectName.WordWrap = ((bool)(resources.GetObject("tbProjectName.WordWrap")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
			this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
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
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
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
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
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
			// 
			// gbPeriod
			// 
			this.gbPeriod.AccessibleDescription = ((string)(resources.GetObject("gbPeriod.AccessibleDescription")));
			this.gbPeriod.AccessibleName = ((string)(resources.GetObject("gbPeriod.AccessibleName")));
			this.gbPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbPeriod.Anchor")));
			this.gbPeriod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbPeriod.BackgroundImage")));
			this.gbPeriod.Controls.Add(this.label9);
			this.gbPeriod.Controls.Add(this.dtRangeFrom);
			this.gbPeriod.Controls.Add(this.dtRangeTo);
			this.gbPeriod.Controls.Add(this.label8);
			this.gbPeriod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbPeriod.Dock")));
			this.gbPeriod.Enabled = ((bool)(resources.GetObject("gbPeriod.Enabled")));
			this.gbPeriod.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPeriod.Font = ((System.Drawing.Font)(resources.GetObject("gbPeriod.Font")));
			this.gbPeriod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbPeriod.ImeMode")));
			this.gbPeriod.Location = ((System.Drawing.Point)(resources.GetObject("gbPeriod.Location")));
			this.gbPeriod.Name = "gbPeriod";
			this.gbPeriod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbPeriod.RightToLeft")));
			this.gbPeriod.Size = ((System.Drawing.Size)(resources.GetObject("gbPeriod.Size")));
			this.gbPeriod.TabIndex = ((int)(resources.GetObject("gbPeriod.TabIndex")));
			this.gbPeriod.TabStop = false;
			this.gbPeriod.Text = resources.GetString("gbPeriod.Text");
			this.gbPeriod.Visible = ((bool)(resources.GetObject("gbPeriod.Visible")));
			// 
			// label9
			// 
			this.label9.AccessibleDescription = ((string)(resources.GetObject("label9.AccessibleDescription")));
			this.label9.AccessibleName = ((string)(resources.GetObject("label9.AccessibleName")));
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			// 
			// dtRangeFrom
			// 
			this.dtRangeFrom.AccessibleDescription = ((string)(resources.GetObject("dtRangeFrom.AccessibleDescription")));
			this.dtRangeFrom.AccessibleName = ((string)(resources.GetObject("dtRangeFrom.AccessibleName")));
			this.dtRangeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dtRangeFrom.Anchor")));
			this.dtRangeFrom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtRangeFrom.BackgroundImage")));
			this.dtRangeFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dtRangeFrom.Dock")));
			this.dtRangeFrom.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dtRangeFrom.DropDownAlign")));
			this.dtRangeFrom.Enabled = ((bool)(resources.GetObject("dtRangeFrom.Enabled")));
			this.dtRangeFrom.Font = ((System.Drawing.Font)(resources.GetObject("dtRangeFrom.Font")));
			this.dtRangeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtRangeFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dtRangeFrom.ImeMode")));
			this.dtRangeFrom.Location = ((System.Drawing.Point)(resources.GetObject("dtRangeFrom.Location")));
			this.dtRangeFrom.Name = "dtRangeFrom";
			this.dtRangeFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dtRangeFrom.RightToLeft")));
			this.dtRangeFrom.ShowCheckBox = true;
			this.dtRangeFrom.Size = ((System.Drawing.Size)(resources.GetObject("dtRangeFrom.Size")));
			this.dtRangeFrom.TabIndex = ((int)(resources.GetObject("dtRangeFrom.TabIndex")));
			this.dtRangeFrom.Visible = ((bool)(resources.GetObject("dtRangeFrom.Visible")));
			this.dtRangeFrom.ValueChanged += new System.EventHandler(this.dtRangeFrom_ValueChanged);
			// 
			// dtRangeTo
			// 
			this.dtRangeTo.AccessibleDescription = ((string)(resources.GetObject("dtRangeTo.AccessibleDescription")));
			this.dtRangeTo.AccessibleName = ((string)(resources.GetObject("dtRangeTo.AccessibleName")));
			this.dtRangeTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dtRangeTo.Anchor")));
			this.dtRangeTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtRangeTo.BackgroundImage")));
			this.dtRangeTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dtRangeTo.Dock")));
			this.dtRangeTo.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dtRangeTo.DropDownAlign")));
			this.dtRangeTo.Enabled = ((bool)(resources.GetObject("dtRangeTo.Enabled")));
			this.dtRangeTo.Font = ((System.Drawing.Font)(resources.GetObject("dtRangeTo.Font")));
			this.dtRangeTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtRangeTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dtRangeTo.ImeMode")));
			this.dtRangeTo.Location = ((System.Drawing.Point)(resources.GetObject("dtRangeTo.Location")));
			this.dtRangeTo.Name = "dtRangeTo";
			this.dtRangeTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dtRangeTo.RightToLeft")));
			this.dtRangeTo.ShowCheckBox = true;
			this.dtRangeTo.Size = ((System.Drawing.Size)(resources.GetObject("dtRangeTo.Size")));
			this.dtRangeTo.TabIndex = ((int)(resources.GetObject("dtRangeTo.TabIndex")));
			this.dtRangeTo.Visible = ((bool)(resources.GetObject("dtRangeTo.Visible")));
			this.dtRangeTo.ValueChanged += new System.EventHandler(this.dtRangeTo_ValueChanged);
			// 
			// label8
			// 
			this.label8.AccessibleDescription = ((string)(resources.GetObject("label8.AccessibleDescription")));
			this.label8.AccessibleName = ((string)(resources.GetObject("label8.AccessibleName")));
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			// 
			// txtAllTasks
			// 
			this.txtAllTasks.ResText = resources.GetString("txtAllTasks.ResText");
			// 
			// txtNoWork
			// 
			this.txtNoWork.ResText = resources.GetString("txtNoWork.ResText");
			// 
			// panelTree
			// 
			this.panelTree.AccessibleDescription = ((string)(resources.GetObject("panelTree.AccessibleDescription")));
			this.panelTree.AccessibleName = ((string)(resources.GetObject("panelTree.AccessibleName")));
			this.panelTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTree.Anchor")));
			this.panelTree.AutoScroll = ((bool)(resources.GetObject("panelTree.AutoScroll")));
			this.panelTree.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTree.AutoScrollMargin")));
			this.panelTree.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTree.AutoScrollMinSize")));
			this.panelTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTree.BackgroundImage")));
			this.panelTree.Controls.Add(this.tvTasks);
			this.panelTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTree.Dock")));
			this.panelTree.Enabled = ((bool)(resources.GetObject("panelTree.Enabled")));
			this.panelTree.Font = ((System.Drawing.Font)(resources.GetObject("panelTree.Font")));
			this.panelTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTree.ImeMode")));
			this.panelTree.Location = ((System.Drawing.Point)(resources.GetObject("panelTree.Location")));
			this.panelTree.Name = "panelTree";
			this.panelTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTree.RightToLeft")));
			this.panelTree.Size = ((System.Drawing.Size)(resources.GetObject("panelTree.Size")));
			this.panelTree.TabIndex = ((int)(resources.GetObject("panelTree.TabIndex")));
			this.panelTree.Text = resources.GetString("panelTree.Text");
			this.panelTree.Visible = ((bool)(resources.GetObject("panelTree.Visible")));
			// 
			// tvTasks
			// 
			this.tvTasks.AccessibleDescription = ((string)(resources.GetObject("tvTasks.AccessibleDescription")));
			this.tvTasks.AccessibleName = ((string)(resources.GetObject("tvTasks.AccessibleName")));
			this.tvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvTasks.Anchor")));
			this.tvTasks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvTasks.BackgroundImage")));
			this.tvTasks.ContextMenu = this.taskCtxMenu;
			this.tvTasks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvTasks.Dock")));
			this.tvTasks.Enabled = ((bool)(resources.GetObject("tvTasks.Enabled")));
			this.tvTasks.Font = ((System.Drawing.Font)(resources.GetObject("tvTasks.Font")));
			this.tvTasks.HideSelection = false;
			this.tvTasks.ImageIndex = ((int)(resources.GetObject("tvTasks.ImageIndex")));
			this.tvTasks.ImageList = this.summaryImageList;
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
			// taskCtxMenu
			// 
			this.taskCtxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCtxCreateProject,
            this.menuItemCtxChangeProject,
            this.menuItemCtxDeleteProject,
            this.menuItem3,
            this.menuItemCtxCreateTask,
            this.menuItemCtxChangeTask,
            this.menuItemCtxDeleteTask,
            this.menuItem6,
            this.menuItemCtxCreateActivity,
            this.menuItem8,
            this.menuItemArchivalProjects});
			this.taskCtxMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("taskCtxMenu.RightToLeft")));
			this.taskCtxMenu.Popup += new System.EventHandler(this.taskCtxMenu_Popup);
			// 
			// menuItemCtxCreateProject
			// 
			this.menuItemCtxCreateProject.Enabled = ((bool)(resources.GetObject("menuItemCtxCreateProject.Enabled")));
			this.menuItemCtxCreateProject.Index = 0;
			this.menuItemCtxCreateProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxCreateProject.Shortcut")));
			this.menuItemCtxCreateProject.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxCreateProject.ShowShortcut")));
			this.menuItemCtxCreateProject.Text = resources.GetString("menuItemCtxCreateProject.Text");
			this.menuItemCtxCreateProject.Visible = ((bool)(resources.GetObject("menuItemCtxCreateProject.Visible")));
			this.menuItemCtxCreateProject.Click += new System.EventHandler(this.menuItemCtxCreateProject_Click);
			// 
			// menuItemCtxChangeProject
			// 
			this.menuItemCtxChangeProject.Enabled = ((bool)(resources.GetObject("menuItemCtxChangeProject.Enabled")));
			this.menuItemCtxChangeProject.Index = 1;
			this.menuItemCtxChangeProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxChangeProject.Shortcut")));
			this.menuItemCtxChangeProject.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxChangeProject.ShowShortcut")));
			this.menuItemCtxChangeProject.Text = resources.GetString("menuItemCtxChangeProject.Text");
			this.menuItemCtxChangeProject.Visible = ((bool)(resources.GetObject("menuItemCtxChangeProject.Visible")));
			this.menuItemCtxChangeProject.Click += new System.EventHandler(this.menuItemCtxChangeProject_Click);
			// 
			// menuItemCtxDeleteProject
			// 
			this.menuItemCtxDeleteProject.Enabled = ((bool)(resources.GetObject("menuItemCtxDeleteProject.Enabled")));
			this.menuItemCtxDeleteProject.Index = 2;
			this.menuItemCtxDeleteProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxDeleteProject.Shortcut")));
			this.menuItemCtxDeleteProject.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxDeleteProject.ShowShortcut")));
			this.menuItemCtxDeleteProject.Text = resources.GetString("menuItemCtxDeleteProject.Text");
			this.menuItemCtxDeleteProject.Visible = ((bool)(resources.GetObject("menuItemCtxDeleteProject.Visible")));
			this.menuItemCtxDeleteProject.Click += new System.EventHandler(this.menuItemCtxDeleteProject_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 3;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
			// 
			// menuItemCtxCreateTask
			// 
			this.menuItemCtxCreateTask.Enabled = ((bool)(resources.GetObject("menuItemCtxCreateTask.Enabled")));
			this.menuItemCtxCreateTask.Index = 4;
			this.menuItemCtxCreateTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxCreateTask.Shortcut")));
			this.menuItemCtxCreateTask.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxCreateTask.ShowShortcut")));
			this.menuItemCtxCreateTask.Text = resources.GetString("menuItemCtxCreateTask.Text");
			this.menuItemCtxCreateTask.Visible = ((bool)(resources.GetObject("menuItemCtxCreateTask.Visible")));
			this.menuItemCtxCreateTask.Click += new System.EventHandler(this.menuItemCtxCreateTask_Click);
			// 
			// menuItemCtxChangeTask
			// 
			this.menuItemCtxChangeTask.Enabled = ((bool)(resources.GetObject("menuItemCtxChangeTask.Enabled")));
			this.menuItemCtxChangeTask.Index = 5;
			this.menuItemCtxChangeTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxChangeTask.Shortcut")));
			this.menuItemCtxChangeTask.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxChangeTask.ShowShortcut")));
			this.menuItemCtxChangeTask.Text = resources.GetString("menuItemCtxChangeTask.Text");
			this.menuItemCtxChangeTask.Visible = ((bool)(resources.GetObject("menuItemCtxChangeTask.Visible")));
			this.menuItemCtxChangeTask.Click += new System.EventHandler(this.menuItemCtxChangeTask_Click);
			// 
			// menuItemCtxDeleteTask
			// 
			this.menuItemCtxDeleteTask.Enabled = ((bool)(resources.GetObject("menuItemCtxDeleteTask.Enabled")));
			this.menuItemCtxDeleteTask.Index = 6;
			this.menuItemCtxDeleteTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxDeleteTask.Shortcut")));
			this.menuItemCtxDeleteTask.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxDeleteTask.ShowShortcut")));
			this.menuItemCtxDeleteTask.Text = resources.GetString("menuItemCtxDeleteTask.Text");
			this.menuItemCtxDeleteTask.Visible = ((bool)(resources.GetObject("menuItemCtxDeleteTask.Visible")));
			this.menuItemCtxDeleteTask.Click += new System.EventHandler(this.menuItemCtxDeleteTask_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Enabled = ((bool)(resources.GetObject("menuItem6.Enabled")));
			this.menuItem6.Index = 7;
			this.menuItem6.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem6.Shortcut")));
			this.menuItem6.ShowShortcut = ((bool)(resources.GetObject("menuItem6.ShowShortcut")));
			this.menuItem6.Text = resources.GetString("menuItem6.Text");
			this.menuItem6.Visible = ((bool)(resources.GetObject("menuItem6.Visible")));
			// 
			// menuItemCtxCreateActivity
			// 
			this.menuItemCtxCreateActivity.Enabled = ((bool)(resources.GetObject("menuItemCtxCreateActivity.Enabled")));
			this.menuItemCtxCreateActivity.Index = 8;
			this.menuItemCtxCreateActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCtxCreateActivity.Shortcut")));
			this.menuItemCtxCreateActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemCtxCreateActivity.ShowShortcut")));
			this.menuItemCtxCreateActivity.Text = resources.GetString("menuItemCtxCreateActivity.Text");
			this.menuItemCtxCreateActivity.Visible = ((bool)(resources.GetObject("menuItemCtxCreateActivity.Visible")));
			this.menuItemCtxCreateActivity.Click += new System.EventHandler(this.menuItemCtxCreateActivity_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Enabled = ((bool)(resources.GetObject("menuItem8.Enabled")));
			this.menuItem8.Index = 9;
			this.menuItem8.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem8.Shortcut")));
			this.menuItem8.ShowShortcut = ((bool)(resources.GetObject("menuItem8.ShowShortcut")));
			this.menuItem8.Text = resources.GetString("menuItem8.Text");
			this.menuItem8.Visible = ((bool)(resources.GetObject("menuItem8.Visible")));
			// 
			// menuItemArchivalProjects
			// 
			this.menuItemArchivalProjects.Enabled = ((bool)(resources.GetObject("menuItemArchivalProjects.Enabled")));
			this.menuItemArchivalProjects.Index = 10;
			this.menuItemArchivalProjects.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemArchivalProjects.Shortcut")));
			this.menuItemArchivalProjects.ShowShortcut = ((bool)(resources.GetObject("menuItemArchivalProjects.ShowShortcut")));
			this.menuItemArchivalProjects.Text = resources.GetString("menuItemArchivalProjects.Text");
			this.menuItemArchivalProjects.Visible = ((bool)(resources.GetObject("menuItemArchivalProjects.Visible")));
			this.menuItemArchivalProjects.Click += new System.EventHandler(this.menuItemArchivalProjects_Click);
			// 
			// summaryImageList
			// 
			this.summaryImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.summaryImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("summaryImageList.ImageSize")));
			this.summaryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("summaryImageList.ImageStream")));
			this.summaryImageList.TransparentColor = System.Drawing.Color.Transparent;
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
            this.menuItemCreateTask,
            this.menuItemChangeTask,
            this.menuItemDeleteTask,
            this.menuItem4,
            this.menuItemCreateActivity,
            this.menuItem2,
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
			// menuItemCreateTask
			// 
			this.menuItemCreateTask.Enabled = ((bool)(resources.GetObject("menuItemCreateTask.Enabled")));
			this.menuItemCreateTask.Index = 4;
			this.menuItemCreateTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateTask.Shortcut")));
			this.menuItemCreateTask.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateTask.ShowShortcut")));
			this.menuItemCreateTask.Text = resources.GetString("menuItemCreateTask.Text");
			this.menuItemCreateTask.Visible = ((bool)(resources.GetObject("menuItemCreateTask.Visible")));
			this.menuItemCreateTask.Click += new System.EventHandler(this.menuItemCreateTask_Click);
			// 
			// menuItemChangeTask
			// 
			this.menuItemChangeTask.Enabled = ((bool)(resources.GetObject("menuItemChangeTask.Enabled")));
			this.menuItemChangeTask.Index = 5;
			this.menuItemChangeTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemChangeTask.Shortcut")));
			this.menuItemChangeTask.ShowShortcut = ((bool)(resources.GetObject("menuItemChangeTask.ShowShortcut")));
			this.menuItemChangeTask.Text = resources.GetString("menuItemChangeTask.Text");
			this.menuItemChangeTask.Visible = ((bool)(resources.GetObject("menuItemChangeTask.Visible")));
			this.menuItemChangeTask.Click += new System.EventHandler(this.menuItemChangeTask_Click);
			// 
			// menuItemDeleteTask
			// 
			this.menuItemDeleteTask.Enabled = ((bool)(resources.GetObject("menuItemDeleteTask.Enabled")));
			this.menuItemDeleteTask.Index = 6;
			this.menuItemDeleteTask.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemDeleteTask.Shortcut")));
			this.menuItemDeleteTask.ShowShortcut = ((bool)(resources.GetObject("menuItemDeleteTask.ShowShortcut")));
			this.menuItemDeleteTask.Text = resources.GetString("menuItemDeleteTask.Text");
			this.menuItemDeleteTask.Visible = ((bool)(resources.GetObject("menuItemDeleteTask.Visible")));
			this.menuItemDeleteTask.Click += new System.EventHandler(this.menuItemDeleteTask_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
			this.menuItem4.Index = 7;
			this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
			this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
			this.menuItem4.Text = resources.GetString("menuItem4.Text");
			this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
			// 
			// menuItemCreateActivity
			// 
			this.menuItemCreateActivity.Enabled = ((bool)(resources.GetObject("menuItemCreateActivity.Enabled")));
			this.menuItemCreateActivity.Index = 8;
			this.menuItemCreateActivity.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCreateActivity.Shortcut")));
			this.menuItemCreateActivity.ShowShortcut = ((bool)(resources.GetObject("menuItemCreateActivity.ShowShortcut")));
			this.menuItemCreateActivity.Text = resources.GetString("menuItemCreateActivity.Text");
			this.menuItemCreateActivity.Visible = ((bool)(resources.GetObject("menuItemCreateActivity.Visible")));
			this.menuItemCreateActivity.Click += new System.EventHandler(this.menuItemCreateActivity_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 9;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// menuItemArchival
			// 
			this.menuItemArchival.Enabled = ((bool)(resources.GetObject("menuItemArchival.Enabled")));
			this.menuItemArchival.Index = 10;
			this.menuItemArchival.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemArchival.Shortcut")));
			this.menuItemArchival.ShowShortcut = ((bool)(resources.GetObject("menuItemArchival.ShowShortcut")));
			this.menuItemArchival.Text = resources.GetString("menuItemArchival.Text");
			this.menuItemArchival.Visible = ((bool)(resources.GetObject("menuItemArchival.Visible")));
			this.menuItemArchival.Click += new System.EventHandler(this.menuItemArchival_Click);
			// 
			// FrmStatistics
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelTree);
			this.Controls.Add(this.infoPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.menuTop;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmStatistics";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.infoPanel.ResumeLayout(false);
			this.groupBoxStat.ResumeLayout(false);
			this.groupBoxTask.ResumeLayout(false);
			this.groupBoxProject.ResumeLayout(false);
			this.gbPeriod.ResumeLayout(false);
			this.panelTree.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Open the dialog box.
		/// </summary>
		public static void Create(System.Windows.Forms.Form mdi, WinPrivSettingStats sett)
		{
			// Only one window exists at a time. A second call brings the existing window to the
			// front and ignores sett.
			if (gSingleton != null)
			{
				////
				// The dialog box already exists, so simply bring this window to the top
				// of the screen, instead of creating another instance.
				////
				gSingleton.BringToFront();
				return;
			}

			try
			{
				// If the constructor throws, gSingleton is never assigned and stays null. Only a
				// LoadData failure reaches the Dispose below, and Dispose clears gSingleton again.
				gSingleton = new FrmStatistics(sett);
				// LoadData runs before Show, so the tree is already filled and the saved task
				// selected when the window first appears.
				gSingleton.LoadData();
			}
			catch
			{
				if (gSingleton != null)
					gSingleton.Dispose();
				// The bare throw rethrows the original exception with its stack trace.
				throw;
			}

			////
			// Open the window.
			////
			gSingleton.MdiParent = mdi;
			// MdiParent must be set before Show. The query runs only after the window is visible.
			gSingleton.Show();

			////
			// Retrieve the statistics according to the user's criterias.
			////
			gSingleton.QueryStatistics();
		}

		/// <summary>
		/// Sate whether the archival projects should be included in the statistics.
		/// </summary>
		internal bool ShowArchivals { get { return (this.bsStatistics != null) && this.bsStatistics.IncludeArchival; } }

		/// <summary>
		/// Test whether this singleton dialog box is open.
		/// </summary>
		public static bool IsOpen { get { return gSingleton != null && gSingleton.Visible; } }

		/// <summary>
		/// Toggle whether the archival projects are included, and reload the tree.
		/// </summary>
		private void ChangeArchivals()
		{
			// The flag changes first so that the tree reload sees the new inclusion rule.
			this.bsStatistics.IncludeArchival = !this.bsStatistics.IncludeArchival;
			// The tree is rebuilt with true after the flag flips, so the archival projects appear
			// or disappear at once.
			this.mTreeManagerStat.LoadData(true);
		}

		#region Menu management - Main menu

		/// <summary>
		/// Item states are recomputed on every popup instead of on each selection change. Deleting
		/// a task needs a regular task, which is stricter than the non-virtual node that creating
		/// or editing needs.
		/// </summary>
		void menuTopProjects_Popup(object sender, EventArgs e)
		{
			// The check mark mirrors the business flag. Through ShowArchivals, it reads false once
			// the business object has been disposed.
			this.menuItemArchival.Checked = this.ShowArchivals;
			this.menuItemChangeProject.Enabled = this.mTreeManagerStat.IsProjectSelected;
			this.menuItemDeleteProject.Enabled = this.mTreeManagerStat.IsProjectSelected;
			this.menuItemCreateProject.Enabled = true;

			this.menuItemCreateTask.Enabled   = this.mTreeManagerStat.IsNotVirtualNodeSelected;
			this.menuItemChangeTask.Enabled   = this.mTreeManagerStat.IsNotVirtualNodeSelected;
			this.menuItemDeleteTask.Enabled   = this.mTreeManagerStat.IsRegularTaskSelected;
			this.menuItemCreateActivity.Enabled = this.mTreeManagerStat.IsNotVirtualNodeSelected;
		}

		/// <summary>
		/// Same rules as the main menu, so the two menus always agree.
		/// </summary>
		private void taskCtxMenu_Popup(object sender, EventArgs e)
		{
			this.menuItemArchivalProjects.Checked = this.ShowArchivals;
			this.menuItemCtxChangeProject.Enabled = this.mTreeManagerStat.IsProjectSelected;
			this.menuItemCtxDeleteProject.Enabled = this.mTreeManagerStat.IsProjectSelected;
			this.menuItemCtxCreateProject.Enabled = true;

			this.menuItemCtxCreateTask.Enabled   = this.mTreeManagerStat.IsNotVirtualNodeSelected;
			this.menuItemCtxChangeTask.Enabled   = this.mTreeManagerStat.IsNotVirtualNodeSelected;
			this.menuItemCtxDeleteTask.Enabled   = this.mTreeManagerStat.IsRegularTaskSelected;
			this.menuItemCtxCreateActivity.Enabled = this.mTreeManagerStat.IsNotVirtualNodeSelected;
		}

		/// <summary>
		/// Creating a project needs no selection, which is why both menus always enable this item.
		/// </summary>
		private void menuItemCreateProject_Click(object sender, System.EventArgs e)
		{
			FrmCreateProject.CreateOneProject(this);
		}

		private void menuItemChangeProject_Click(object sender, System.EventArgs e)
		{
			// The popup handler enables this item only when a project is selected.
			Dbg.ConditionNegative(this.mTreeManagerStat.SelectedProjectId.IsValid, "Selection of a project expected");
			FrmProjectInfo.EditOneProject(this, this.mTreeManagerStat.SelectedProjectId);
		}
		#endregion

		/// <summary>
		/// The window's associated hlp file entry.
		/// </summary>
		protected override HelpEntry WndHelpEntry
		{
			// Names the help topic this window opens.
			get { return HelpEntry.AppWindowStatistics; }
		}

		/// <summary>
		/// Copies the criteria from the business object into winSettings. The constructor and
		/// LoadData can then restore them whenever ValidData is set.
		/// </summary>
		internal override void RememberSettings()
		{
			// Values are read back from the business object, not the controls, so they match what
			// the last query used. Either date may be null.
			this.winSettings.ArchivalProjects = this.bsStatistics.IncludeArchival;
			this.winSettings.HonorQuantum = this.bsStatistics.HonorQuantum;
			// May be null when a virtual node was selected. LoadData later passes this value to
			// SelectTask.
			this.winSettings.TaskId = this.bsStatistics.TaskId;
			this.winSettings.FromDate = this.bsStatistics.DateFrom;
			this.winSettings.ToDate = this.bsStatistics.DateTo;
		}

		#region Specific code

		/// <summary>
		/// Retrieve the statistics according to the user's criterias.
		/// </summary>
		private void QueryStatistics()
		{
			// Virtual nodes have no task of their own, so they map to a null task id.
			this.bsStatistics.TaskId = this.mTreeManagerStat.IsNotVirtualNodeSelected ? mTreeManagerStat.SelectedTaskId : TpInt32.Null;
			// CheckedChanged already keeps this in step; copying it here makes sure the query uses
			// the box as it stands.
			this.bsStatistics.HonorQuantum = this.chkHonorQuantum.Checked;

			// An unchecked picker leaves the business value as it stands. The ValueChanged
			// handlers have already set it to null when the box was unchecked.
			if (this.dtRangeFrom.Checked)
				this.bsStatistics.DateFrom = new TpDateTime(this.dtRangeFrom.Value.Date);
			if (this.dtRangeTo.Checked)
				this.bsStatistics.DateTo = new TpDateTime(this.dtRangeTo.Value.Date);
			// DisplaySummary is called directly after the query instead of relying on the Refresh
			// event.
			this.bsStatistics.QueryStatistics();
			this.DisplaySummary();
		}


		/// <summary>
		/// Runs from ValueChanged and from the mouse and key handlers, so it can fire several times
		/// for one change; each call just assigns the current state again. Calling .Date drops the
		/// time, so for example 14:30 on a chosen day becomes midnight of that day.
		/// </summary>
		private void dtRangeFrom_ValueChanged(object sender, EventArgs e)
		{
			// Unchecking the picker clears this end of the range, which leaves it open.
			bsStatistics.DateFrom = dtRangeFrom.Checked ? (TpDateTime)dtRangeFrom.Value.Date : TpDateTime.Null;
		}

		private void dtRangeTo_ValueChanged(object sender, EventArgs e)
		{
			// An unchecked end picker stores null, leaving the upper end of the range open.
			bsStatistics.DateTo = dtRangeTo.Checked ? (TpDateTime)dtRangeTo.Value.Date : TpDateTime.Null;
		}

		private void chkHonorQuantum_CheckedChanged(object sender, EventArgs e)
		{
			this.bsStatistics.HonorQuantum = chkHonorQuantum.Checked;
		}

		private void menuItemArchival_Click(object sender, EventArgs e)
		{
			// The main-menu and context-menu archival items both call ChangeArchivals, so the two
			// stay in step.
			ChangeArchivals();
		}

		private void menuItemCtxCreateProject_Click(object sender, System.EventArgs e)
		{
			// Opens the same project creation dialog as the main-menu item.
			FrmCreateProject.CreateOneProject(this);
		}

		private void menuItemCtxChangeProject_Click(object sender, System.EventArgs e)
		{
			// Same check and dialog as the main-menu change-project item.
			Dbg.ConditionNegative(this.mTreeManagerStat.SelectedProjectId.IsValid, "Selection of a project expected");
			FrmProjectInfo.EditOneProject(this, this.mTreeManagerStat.SelectedProjectId);
		}

		private void menuItemArchivalProjects_Click(object sender, EventArgs e)
		{
			this.ChangeArchivals();
		}

		private void tvTasks_MouseDown(object sender, MouseEventArgs e)
		{
			// Only right clicks are passed on, with the pointer position in tree coordinates; left
			// clicks are left to the tree's own selection handling.
			if (e.Button == MouseButtons.Right)
				this.mTreeManagerStat.OnMouseDown(e.X, e.Y);
		}

		private void menuItemCreateTask_Click(object sender, EventArgs e)
		{
			// The popup handler enables this item only when a non-virtual node is selected.
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// The selected task id is handed to the task creation dialog, with this window as the
			// owner.
			FrmCreateTask.CreateOneTask(this, mTreeManagerStat.SelectedTaskId);
		}

		private void menuItemChangeTask_Click(object sender, EventArgs e)
		{
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// Opens the task editor on the selected task id.
			FrmTaskInfo.EditOneTask(this, mTreeManagerStat.SelectedTaskId);
		}

		private void menuItemCreateActivity_Click(object sender, EventArgs e)
		{
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// Starts a new activity for the selected task id.
			FrmCreateChangeActivity.StartAsNew(this, mTreeManagerStat.SelectedTaskId);
		}

		private void menuItemCtxCreateTask_Click(object sender, EventArgs e)
		{
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// Same call as the main-menu create-task item.
			FrmCreateTask.CreateOneTask( this, mTreeManagerStat.SelectedTaskId);
		}

		private void menuItemCtxChangeTask_Click(object sender, EventArgs e)
		{
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// Same call as the main-menu change-task item.
			FrmTaskInfo.EditOneTask( this, mTreeManagerStat.SelectedTaskId);
		}

		private void menuItemCtxCreateActivity_Click(object sender, EventArgs e)
		{
			Dbg.ConditionNegative(this.mTreeManagerStat.IsNotVirtualNodeSelected, "A selection of a task expected");
			// Same call as the main-menu create-activity item.
			FrmCreateChangeActivity.StartAsNew( this, mTreeManagerStat.SelectedTaskId);
		}

		#region Tree management

		/// <summary>
		/// Called when the "Delete project" menu item is selected.
		/// </summary>
		private void menuItemDeleteProject_Click(object sender, System.EventArgs e)
		{
			// Both delete-project items hand the work to the tree manager, which acts on its own
			// current selection.
			this.mTreeManagerStat.DeleteProject();
		}

		/// <summary>
		/// Called when the "Delete project" context menu item is selected.
		/// </summary>
		private void menuItemCtxDeleteProject_Click(object sender, System.EventArgs e)
		{
			this.mTreeManagerStat.DeleteProject();
		}

		private void menuItemCtxDeleteTask_Click(object sender, EventArgs e)
		{
			// Both delete-task items go through the tree manager; the menus enable them only for a
			// regular task.
			this.mTreeManagerStat.DeleteTask();
		}

		private void menuItemDeleteTask_Click(object sender, EventArgs e)
		{
			this.mTreeManagerStat.DeleteTask();
		}

		/// <summary>
		/// Called by the tree whenever a node is selected, no matter whether through a click or through the Select functions.
		/// The purpose is to update the task pane on the right hand side of the window.
		/// </summary>
		private void tvTasks_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// InvokeSelection only stores the new task id, so the boxes change on the next query
			// or Refresh.
			this.InvokeSelection();
		}

		private void bsStatistics_Refresh(object sender, EventArgs e)
		{
			// Redraws from the results the business object already holds; it does not query again.
			this.DisplaySummary();
		}

		private void DisplaySummary()
		{
			// The text is read once and reused for up to four boxes.
			string noWorkText = this.txtNoWork.ResText;

			// Creation dates are formatted with the language helper's provider. That is why a
			// format change redraws the summary.
			IFormatProvider format = LanguageHelper.DateFormatProvider();

			////
			// Description of the project.
			////
			IRowProject project = this.bsStatistics.Project;

			// The Native values of the project row are written straight into the read-only boxes.
			this.tbProjectName.Text = project.Name.Native;
			this.tbProjectDescription.Text = project.Description.Native;
			// A creation date that is not valid shows as an empty box.
			this.tbProjectCreated.Text =  project.Created.IsValid ? project.Created.Native.ToString(format) : String.Empty;

			////
			// Description of the task.
			////
			IRowTask task = this.bsStatistics.Task;
			
			// The task row returned by the business object fills the task group the same way as
			// the project row.
			this.tbTaskName.Text = task.Name.Native;
			this.tbTaskDescription.Text = task.Description.Native;
			this.tbTaskCreated.Text = task.Created.IsValid ? task.Created.Native.ToString(format) : String.Empty;

			////
			// Numeric statistics.
			////
			Statistics stat = this.bsStatistics.Statistics;

			// With zero sessions, both the count and the total time show the no-work text instead
			// of 0 and an empty duration.
			if (stat.StatSessionsLocal > 0)
			{
				// The local totals fill the boxes for the selected task. For example, 3 sessions
				// show "3" and the formatted duration, while 0 sessions show the no-work text in
				// both boxes.
				this.tbSessionsThis      .Text = stat.StatSessionsLocal.ToString();
				this.tbTotalTimeThis     .Text = this.durationFormatter.FormatForStatistics(stat.StatDurationLocal);
			}
			else
			{
				this.tbSessionsThis .Text = noWorkText;
				this.tbTotalTimeThis.Text = noWorkText;
			}

			// The global totals are tested on their own, so a task with no sessions can still show
			// global figures next to the no-work text.
			if (stat.StatSessionsGlobal > 0)
			{
				this.tbSessionsGlobal    .Text = stat.StatSessionsGlobal.ToString();
				this.tbTotalTimeGlobal   .Text = this.durationFormatter.FormatForStatistics(stat.StatDurationGlobal);
			}
			else
			{
				this.tbSessionsGlobal    .Text = noWorkText;
				this.tbTotalTimeGlobal   .Text = noWorkText;
			}
		}

		/// <summary>
		/// Called whenever a node is selected.
		/// </summary>
		internal void InvokeSelection()
		{
			// Only the task id is stored here. This method does not redisplay the summary itself.
			this.bsStatistics.TaskId = this.mTreeManagerStat.IsNotVirtualNodeSelected ? mTreeManagerStat.SelectedTaskId : TpInt32.Null;
		}

		/// <summary>
		/// The seconds setting changes only how durations are formatted, so the summary is redrawn
		/// without a new query.
		/// </summary>
		private void SettingsStat_StatisticsSecsChanged(object sender, EventArgs e)
		{
			this.DisplaySummary();
		}

		/// <summary>
		/// The rounded durations are computed by the query, so a new quantum queries again.
		/// </summary>
		private void VxSettings_TimeQuantumOrFormulaChanged(object sender, EventArgs e)
		{
			this.bsStatistics.QueryStatistics();
			this.DisplaySummary();
		}

		private void SettingsStat_StatisticsDropDownChanged(object sender, EventArgs e)
		{
			this.DropDownChanged();
		}

		private void DropDownChanged()
		{
			// The setting is read fresh on each call, so both the constructor and the change event
			// apply its current value. For example, a calendar setting of true gives ShowUpDown
			// false on both pickers.
			bool do_calendar = MapleXpApp.GetApp().SettingsStat.StatisticsDropDownCalendar;
			// ShowUpDown true replaces the calendar dropdown with spin buttons, so each picker is
			// the opposite of the calendar setting.
			this.dtRangeFrom.ShowUpDown = !do_calendar;
			this.dtRangeTo.ShowUpDown = !do_calendar;
		}

		private void SettingsStat_DateTimeFormatterChanged(object sender, EventArgs e)
		{
			// The pickers are reformatted first. The summary is then redrawn because its creation
			// dates use the date format provider.
			this.SetupPickers();
			this.DisplaySummary();
		}
		#endregion
		#endregion
	}
}
