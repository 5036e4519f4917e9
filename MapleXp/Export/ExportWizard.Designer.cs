namespace MapleXp.Export
{
	using System;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml.Xsl;

	using Cedar.Controls;
	using Cedar.Forms;


	/// <summary>
	///    Wizard for exporting MapleXp data.
	/// </summary>
	public partial class ExportWizard : DialogBox
	{
		/// <summary>
		/// Layout and text come from the localized resources; layout stays suspended until every
		/// control is added, and the three page panels share one form.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportWizard));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelPage1 = new System.Windows.Forms.Panel();
            this.gbTimePeriod = new System.Windows.Forms.GroupBox();
            this.lblPeriodTo = new System.Windows.Forms.Label();
            this.lblPeriodFrom = new System.Windows.Forms.Label();
            this.dtp6To = new System.Windows.Forms.DateTimePicker();
            this.dtp6From = new System.Windows.Forms.DateTimePicker();
            this.rdg6Custom = new System.Windows.Forms.RadioButton();
            this.rdg6LastDay = new System.Windows.Forms.RadioButton();
            this.rdg6LastWeek = new System.Windows.Forms.RadioButton();
            this.rdg6LastMonth = new System.Windows.Forms.RadioButton();
            this.rdg6LastYear = new System.Windows.Forms.RadioButton();
            this.rdg6AllData = new System.Windows.Forms.RadioButton();
            this.gbDuration = new System.Windows.Forms.GroupBox();
            this.lblHrs = new System.Windows.Forms.Label();
            this.cmb5Hours = new System.Windows.Forms.ComboBox();
            this.chk5UseDays = new System.Windows.Forms.CheckBox();
            this.chk5UseSeconds = new System.Windows.Forms.CheckBox();
            this.rbg5Readable = new System.Windows.Forms.RadioButton();
            this.rbg5Minutes = new System.Windows.Forms.RadioButton();
            this.rbg5Hours = new System.Windows.Forms.RadioButton();
            this.gbFormating = new System.Windows.Forms.GroupBox();
            this.chk4HeaderRow = new System.Windows.Forms.CheckBox();
            this.rbg4Semicolon = new System.Windows.Forms.RadioButton();
            this.rbg4Comma = new System.Windows.Forms.RadioButton();
            this.gbWorkItems = new System.Windows.Forms.GroupBox();
            this.chk3ExportComments = new System.Windows.Forms.CheckBox();
            this.chk3ExportSessions = new System.Windows.Forms.CheckBox();
            this.rbg3Individual = new System.Windows.Forms.RadioButton();
            this.rbg3Summary = new System.Windows.Forms.RadioButton();
            this.rbg3None = new System.Windows.Forms.RadioButton();
            this.gbTasks = new System.Windows.Forms.GroupBox();
            this.chk2ExportTaskPaths = new System.Windows.Forms.CheckBox();
            this.rgb2Selected = new System.Windows.Forms.RadioButton();
            this.rgb2All = new System.Windows.Forms.RadioButton();
            this.rgb2None = new System.Windows.Forms.RadioButton();
            this.gbProjects = new System.Windows.Forms.GroupBox();
            this.rbg1OneProject = new System.Windows.Forms.RadioButton();
            this.rbg1Selected = new System.Windows.Forms.RadioButton();
            this.rbg1AllProjectsArch = new System.Windows.Forms.RadioButton();
            this.rbg1AllProjects = new System.Windows.Forms.RadioButton();
            this.exportErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.panelPage2 = new System.Windows.Forms.Panel();
            this.gbProjectsChoice = new System.Windows.Forms.GroupBox();
            this.projectList = new Cedar.Controls.ListViewEx();
            this.columnProjectName = new System.Windows.Forms.ColumnHeader();
            this.columnProjectDesc = new System.Windows.Forms.ColumnHeader();
            this.columnCreated = new System.Windows.Forms.ColumnHeader();
            this.projectImageList = new System.Windows.Forms.ImageList(this.components);
            this.panelPage3 = new System.Windows.Forms.Panel();
            this.gbChoiceOfTasks = new System.Windows.Forms.GroupBox();
            this.lblTasks = new System.Windows.Forms.Label();
            this.projectListForTasks = new Cedar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.chosenTasks = new System.Windows.Forms.CheckedListBox();
            this.panelPage1.SuspendLayout();
            this.gbTimePeriod.SuspendLayout();
            this.gbDuration.SuspendLayout();
            this.gbFormating.SuspendLayout();
            this.gbWorkItems.SuspendLayout();
            this.gbTasks.SuspendLayout();
            this.gbProjects.SuspendLayout();
            this.panelPage2.SuspendLayout();
            this.gbProjectsChoice.SuspendLayout();
            this.panelPage3.SuspendLayout();
            this.gbChoiceOfTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.exportErrorProvider.SetError(this.btnClose, resources.GetString("btnClose.Error"));
            this.exportErrorProvider.SetIconAlignment(this.btnClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnClose.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.btnClose, ((int)(resources.GetObject("btnClose.IconPadding"))));
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.exportErrorProvider.SetError(this.btnPrevious, resources.GetString("btnPrevious.Error"));
            this.exportErrorProvider.SetIconAlignment(this.btnPrevious, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPrevious.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.btnPrevious, ((int)(resources.GetObject("btnPrevious.IconPadding"))));
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.exportErrorProvider.SetError(this.btnNext, resources.GetString("btnNext.Error"));
            this.exportErrorProvider.SetIconAlignment(this.btnNext, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnNext.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.btnNext, ((int)(resources.GetObject("btnNext.IconPadding"))));
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.exportErrorProvider.SetError(this.btnFinish, resources.GetString("btnFinish.Error"));
            this.exportErrorProvider.SetIconAlignment(this.btnFinish, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFinish.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.btnFinish, ((int)(resources.GetObject("btnFinish.IconPadding"))));
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.exportErrorProvider.SetError(this.btnHelp, resources.GetString("btnHelp.Error"));
            this.exportErrorProvider.SetIconAlignment(this.btnHelp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHelp.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.btnHelp, ((int)(resources.GetObject("btnHelp.IconPadding"))));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelPage1
            // 
            resources.ApplyResources(this.panelPage1, "panelPage1");
            this.panelPage1.Controls.Add(this.gbTimePeriod);
            this.panelPage1.Controls.Add(this.gbDuration);
            this.panelPage1.Controls.Add(this.gbFormating);
            this.panelPage1.Controls.Add(this.gbWorkItems);
            this.panelPage1.Controls.Add(this.gbTasks);
            this.panelPage1.Controls.Add(this.gbProjects);
            this.exportErrorProvider.SetError(this.panelPage1, resources.GetString("panelPage1.Error"));
            this.exportErrorProvider.SetIconAlignment(this.panelPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPage1.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.panelPage1, ((int)(resources.GetObject("panelPage1.IconPadding"))));
            this.panelPage1.Name = "panelPage1";
            // 
            // gbTimePeriod
            // 
            resources.ApplyResources(this.gbTimePeriod, "gbTimePeriod");
            this.gbTimePeriod.Controls.Add(this.lblPeriodTo);
            this.gbTimePeriod.Controls.Add(this.lblPeriodFrom);
            this.gbTimePeriod.Controls.Add(this.dtp6To);
            this.gbTimePeriod.Controls.Add(this.dtp6From);
            this.gbTimePeriod.Controls.Add(this.rdg6Custom);
            this.gbTimePeriod.Controls.Add(this.rdg6LastDay);
            this.gbTimePeriod.Controls.Add(this.rdg6LastWeek);
            this.gbTimePeriod.Controls.Add(this.rdg6LastMonth);
            this.gbTimePeriod.Controls.Add(this.rdg6LastYear);
            this.gbTimePeriod.Controls.Add(this.rdg6AllData);
            this.exportErrorProvider.SetError(this.gbTimePeriod, resources.GetString("gbTimePeriod.Error"));
            this.gbTimePeriod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbTimePeriod, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbTimePeriod.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbTimePeriod, ((int)(resources.GetObject("gbTimePeriod.IconPadding"))));
            this.gbTimePeriod.Name = "gbTimePeriod";
            this.gbTimePeriod.TabStop = false;
            // 
            // lblPeriodTo
            // 
            resources.ApplyResources(this.lblPeriodTo, "lblPeriodTo");
            this.exportErrorProvider.SetError(this.lblPeriodTo, resources.GetString("lblPeriodTo.Error"));
            this.exportErrorProvider.SetIconAlignment(this.lblPeriodTo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPeriodTo.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.lblPeriodTo, ((int)(resources.GetObject("lblPeriodTo.IconPadding"))));
            this.lblPeriodTo.Name = "lblPeriodTo";
            // 
            // lblPeriodFrom
            // 
            resources.ApplyResources(this.lblPeriodFrom, "lblPeriodFrom");
            this.exportErrorProvider.SetError(this.lblPeriodFrom, resources.GetString("lblPeriodFrom.Error"));
            this.exportErrorProvider.SetIconAlignment(this.lblPeriodFrom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPeriodFrom.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.lblPeriodFrom, ((int)(resources.GetObject("lblPeriodFrom.IconPadding"))));
            this.lblPeriodFrom.Name = "lblPeriodFrom";
            // 
            // dtp6To
            // 
            resources.ApplyResources(this.dtp6To, "dtp6To");
            this.exportErrorProvider.SetError(this.dtp6To, resources.GetString("dtp6To.Error"));
            this.dtp6To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.exportErrorProvider.SetIconAlignment(this.dtp6To, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtp6To.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.dtp6To, ((int)(resources.GetObject("dtp6To.IconPadding"))));
            this.dtp6To.Name = "dtp6To";
            this.dtp6To.Value = new System.DateTime(2006, 9, 12, 22, 36, 19, 933);
            this.dtp6To.ValueChanged += new System.EventHandler(this.dtp6To_ValueChanged);
            // 
            // dtp6From
            // 
            resources.ApplyResources(this.dtp6From, "dtp6From");
            this.exportErrorProvider.SetError(this.dtp6From, resources.GetString("dtp6From.Error"));
            this.dtp6From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.exportErrorProvider.SetIconAlignment(this.dtp6From, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dtp6From.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.dtp6From, ((int)(resources.GetObject("dtp6From.IconPadding"))));
            this.dtp6From.Name = "dtp6From";
            this.dtp6From.Value = new System.DateTime(2006, 9, 12, 22, 36, 19, 964);
            this.dtp6From.ValueChanged += new System.EventHandler(this.dtp6From_ValueChanged);
            // 
            // rdg6Custom
            // 
            resources.ApplyResources(this.rdg6Custom, "rdg6Custom");
            this.exportErrorProvider.SetError(this.rdg6Custom, resources.GetString("rdg6Custom.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6Custom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6Custom.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6Custom, ((int)(resources.GetObject("rdg6Custom.IconPadding"))));
            this.rdg6Custom.Name = "rdg6Custom";
            this.rdg6Custom.CheckedChanged += new System.EventHandler(this.rdg6Custom_CheckedChanged);
            // 
            // rdg6LastDay
            // 
            resources.ApplyResources(this.rdg6LastDay, "rdg6LastDay");
            this.exportErrorProvider.SetError(this.rdg6LastDay, resources.GetString("rdg6LastDay.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6LastDay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6LastDay.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6LastDay, ((int)(resources.GetObject("rdg6LastDay.IconPadding"))));
            this.rdg6LastDay.Name = "rdg6LastDay";
            this.rdg6LastDay.CheckedChanged += new System.EventHandler(this.rdg6LastDay_CheckedChanged);
            // 
            // rdg6LastWeek
            // 
            resources.ApplyResources(this.rdg6LastWeek, "rdg6LastWeek");
            this.exportErrorProvider.SetError(this.rdg6LastWeek, resources.GetString("rdg6LastWeek.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6LastWeek, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6LastWeek.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6LastWeek, ((int)(resources.GetObject("rdg6LastWeek.IconPadding"))));
            this.rdg6LastWeek.Name = "rdg6LastWeek";
            this.rdg6LastWeek.CheckedChanged += new System.EventHandler(this.rdg6LastWeek_CheckedChanged);
            // 
            // rdg6LastMonth
            // 
            resources.ApplyResources(this.rdg6LastMonth, "rdg6LastMonth");
            this.exportErrorProvider.SetError(this.rdg6LastMonth, resources.GetString("rdg6LastMonth.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6LastMonth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6LastMonth.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6LastMonth, ((int)(resources.GetObject("rdg6LastMonth.IconPadding"))));
            this.rdg6LastMonth.Name = "rdg6LastMonth";
            this.rdg6LastMonth.CheckedChanged += new System.EventHandler(this.rdg6LastMonth_CheckedChanged);
            // 
            // rdg6LastYear
            // 
            resources.ApplyResources(this.rdg6LastYear, "rdg6LastYear");
            this.exportErrorProvider.SetError(this.rdg6LastYear, resources.GetString("rdg6LastYear.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6LastYear, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6LastYear.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6LastYear, ((int)(resources.GetObject("rdg6LastYear.IconPadding"))));
            this.rdg6LastYear.Name = "rdg6LastYear";
            this.rdg6LastYear.CheckedChanged += new System.EventHandler(this.rdg6LastYear_CheckedChanged);
            // 
            // rdg6AllData
            // 
            resources.ApplyResources(this.rdg6AllData, "rdg6AllData");
            this.exportErrorProvider.SetError(this.rdg6AllData, resources.GetString("rdg6AllData.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rdg6AllData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rdg6AllData.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rdg6AllData, ((int)(resources.GetObject("rdg6AllData.IconPadding"))));
            this.rdg6AllData.Name = "rdg6AllData";
            this.rdg6AllData.CheckedChanged += new System.EventHandler(this.rdg6AllData_CheckedChanged);
            // 
            // gbDuration
            // 
            resources.ApplyResources(this.gbDuration, "gbDuration");
            this.gbDuration.Controls.Add(this.lblHrs);
            this.gbDuration.Controls.Add(this.cmb5Hours);
            this.gbDuration.Controls.Add(this.chk5UseDays);
            this.gbDuration.Controls.Add(this.chk5UseSeconds);
            this.gbDuration.Controls.Add(this.rbg5Readable);
            this.gbDuration.Controls.Add(this.rbg5Minutes);
            this.gbDuration.Controls.Add(this.rbg5Hours);
            this.exportErrorProvider.SetError(this.gbDuration, resources.GetString("gbDuration.Error"));
            this.gbDuration.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbDuration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbDuration.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbDuration, ((int)(resources.GetObject("gbDuration.IconPadding"))));
            this.gbDuration.Name = "gbDuration";
            this.gbDuration.TabStop = false;
            // 
            // lblHrs
            // 
            resources.ApplyResources(this.lblHrs, "lblHrs");
            this.exportErrorProvider.SetError(this.lblHrs, resources.GetString("lblHrs.Error"));
            this.exportErrorProvider.SetIconAlignment(this.lblHrs, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHrs.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.lblHrs, ((int)(resources.GetObject("lblHrs.IconPadding"))));
            this.lblHrs.Name = "lblHrs";
            // 
            // cmb5Hours
            // 
            this.cmb5Hours.Items.AddRange(new object[] {
            resources.GetString("cmb5Hours.Items"),
            resources.GetString("cmb5Hours.Items1"),
            resources.GetString("cmb5Hours.Items2"),
            resources.GetString("cmb5Hours.Items3")});
            resources.ApplyResources(this.cmb5Hours, "cmb5Hours");
            this.exportErrorProvider.SetError(this.cmb5Hours, resources.GetString("cmb5Hours.Error"));
            this.exportErrorProvider.SetIconAlignment(this.cmb5Hours, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmb5Hours.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.cmb5Hours, ((int)(resources.GetObject("cmb5Hours.IconPadding"))));
            this.cmb5Hours.Name = "cmb5Hours";
            // 
            // chk5UseDays
            // 
            resources.ApplyResources(this.chk5UseDays, "chk5UseDays");
            this.exportErrorProvider.SetError(this.chk5UseDays, resources.GetString("chk5UseDays.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk5UseDays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk5UseDays.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk5UseDays, ((int)(resources.GetObject("chk5UseDays.IconPadding"))));
            this.chk5UseDays.Name = "chk5UseDays";
            this.chk5UseDays.CheckedChanged += new System.EventHandler(this.chk5UseDays_CheckedChanged);
            // 
            // chk5UseSeconds
            // 
            resources.ApplyResources(this.chk5UseSeconds, "chk5UseSeconds");
            this.exportErrorProvider.SetError(this.chk5UseSeconds, resources.GetString("chk5UseSeconds.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk5UseSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk5UseSeconds.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk5UseSeconds, ((int)(resources.GetObject("chk5UseSeconds.IconPadding"))));
            this.chk5UseSeconds.Name = "chk5UseSeconds";
            // 
            // rbg5Readable
            // 
            resources.ApplyResources(this.rbg5Readable, "rbg5Readable");
            this.exportErrorProvider.SetError(this.rbg5Readable, resources.GetString("rbg5Readable.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg5Readable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg5Readable.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg5Readable, ((int)(resources.GetObject("rbg5Readable.IconPadding"))));
            this.rbg5Readable.Name = "rbg5Readable";
            this.rbg5Readable.CheckedChanged += new System.EventHandler(this.rbg5Readable_CheckedChanged);
            // 
            // rbg5Minutes
            // 
            resources.ApplyResources(this.rbg5Minutes, "rbg5Minutes");
            this.exportErrorProvider.SetError(this.rbg5Minutes, resources.GetString("rbg5Minutes.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg5Minutes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg5Minutes.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg5Minutes, ((int)(resources.GetObject("rbg5Minutes.IconPadding"))));
            this.rbg5Minutes.Name = "rbg5Minutes";
            this.rbg5Minutes.CheckedChanged += new System.EventHandler(this.rbg5Minutes_CheckedChanged);
            // 
            // rbg5Hours
            // 
            resources.ApplyResources(this.rbg5Hours, "rbg5Hours");
            this.exportErrorProvider.SetError(this.rbg5Hours, resources.GetString("rbg5Hours.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg5Hours, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg5Hours.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg5Hours, ((int)(resources.GetObject("rbg5Hours.IconPadding"))));
            this.rbg5Hours.Name = "rbg5Hours";
            this.rbg5Hours.CheckedChanged += new System.EventHandler(this.rbg5Hours_CheckedChanged);
            // 
            // gbFormating
            // 
            resources.ApplyResources(this.gbFormating, "gbFormating");
            this.gbFormating.Controls.Add(this.chk4HeaderRow);
            this.gbFormating.Controls.Add(this.rbg4Semicolon);
            this.gbFormating.Controls.Add(this.rbg4Comma);
            this.exportErrorProvider.SetError(this.gbFormating, resources.GetString("gbFormating.Error"));
            this.gbFormating.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbFormating, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbFormating.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbFormating, ((int)(resources.GetObject("gbFormating.IconPadding"))));
            this.gbFormating.Name = "gbFormating";
            this.gbFormating.TabStop = false;
            // 
            // chk4HeaderRow
            // 
            resources.ApplyResources(this.chk4HeaderRow, "chk4HeaderRow");
            this.exportErrorProvider.SetError(this.chk4HeaderRow, resources.GetString("chk4HeaderRow.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk4HeaderRow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk4HeaderRow.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk4HeaderRow, ((int)(resources.GetObject("chk4HeaderRow.IconPadding"))));
            this.chk4HeaderRow.Name = "chk4HeaderRow";
            // 
            // rbg4Semicolon
            // 
            resources.ApplyResources(this.rbg4Semicolon, "rbg4Semicolon");
            this.exportErrorProvider.SetError(this.rbg4Semicolon, resources.GetString("rbg4Semicolon.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg4Semicolon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg4Semicolon.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg4Semicolon, ((int)(resources.GetObject("rbg4Semicolon.IconPadding"))));
            this.rbg4Semicolon.Name = "rbg4Semicolon";
            // 
            // rbg4Comma
            // 
            resources.ApplyResources(this.rbg4Comma, "rbg4Comma");
            this.exportErrorProvider.SetError(this.rbg4Comma, resources.GetString("rbg4Comma.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg4Comma, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg4Comma.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg4Comma, ((int)(resources.GetObject("rbg4Comma.IconPadding"))));
            this.rbg4Comma.Name = "rbg4Comma";
            // 
            // gbWorkItems
            // 
            resources.ApplyResources(this.gbWorkItems, "gbWorkItems");
            this.gbWorkItems.Controls.Add(this.chk3ExportComments);
            this.gbWorkItems.Controls.Add(this.chk3ExportSessions);
            this.gbWorkItems.Controls.Add(this.rbg3Individual);
            this.gbWorkItems.Controls.Add(this.rbg3Summary);
            this.gbWorkItems.Controls.Add(this.rbg3None);
            this.exportErrorProvider.SetError(this.gbWorkItems, resources.GetString("gbWorkItems.Error"));
            this.gbWorkItems.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbWorkItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbWorkItems.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbWorkItems, ((int)(resources.GetObject("gbWorkItems.IconPadding"))));
            this.gbWorkItems.Name = "gbWorkItems";
            this.gbWorkItems.TabStop = false;
            // 
            // chk3ExportComments
            // 
            resources.ApplyResources(this.chk3ExportComments, "chk3ExportComments");
            this.exportErrorProvider.SetError(this.chk3ExportComments, resources.GetString("chk3ExportComments.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk3ExportComments, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk3ExportComments.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk3ExportComments, ((int)(resources.GetObject("chk3ExportComments.IconPadding"))));
            this.chk3ExportComments.Name = "chk3ExportComments";
            // 
            // chk3ExportSessions
            // 
            resources.ApplyResources(this.chk3ExportSessions, "chk3ExportSessions");
            this.exportErrorProvider.SetError(this.chk3ExportSessions, resources.GetString("chk3ExportSessions.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk3ExportSessions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk3ExportSessions.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk3ExportSessions, ((int)(resources.GetObject("chk3ExportSessions.IconPadding"))));
            this.chk3ExportSessions.Name = "chk3ExportSessions";
            // 
            // rbg3Individual
            // 
            resources.ApplyResources(this.rbg3Individual, "rbg3Individual");
            this.exportErrorProvider.SetError(this.rbg3Individual, resources.GetString("rbg3Individual.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg3Individual, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg3Individual.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg3Individual, ((int)(resources.GetObject("rbg3Individual.IconPadding"))));
            this.rbg3Individual.Name = "rbg3Individual";
            this.rbg3Individual.CheckedChanged += new System.EventHandler(this.rbg3Individual_CheckedChanged);
            // 
            // rbg3Summary
            // 
            resources.ApplyResources(this.rbg3Summary, "rbg3Summary");
            this.exportErrorProvider.SetError(this.rbg3Summary, resources.GetString("rbg3Summary.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg3Summary, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg3Summary.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg3Summary, ((int)(resources.GetObject("rbg3Summary.IconPadding"))));
            this.rbg3Summary.Name = "rbg3Summary";
            this.rbg3Summary.CheckedChanged += new System.EventHandler(this.rbg3Summary_CheckedChanged);
            // 
            // rbg3None
            // 
            resources.ApplyResources(this.rbg3None, "rbg3None");
            this.exportErrorProvider.SetError(this.rbg3None, resources.GetString("rbg3None.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg3None, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg3None.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg3None, ((int)(resources.GetObject("rbg3None.IconPadding"))));
            this.rbg3None.Name = "rbg3None";
            this.rbg3None.CheckedChanged += new System.EventHandler(this.rbg3None_CheckedChanged);
            // 
            // gbTasks
            // 
            resources.ApplyResources(this.gbTasks, "gbTasks");
            this.gbTasks.Controls.Add(this.chk2ExportTaskPaths);
            this.gbTasks.Controls.Add(this.rgb2Selected);
            this.gbTasks.Controls.Add(this.rgb2All);
            this.gbTasks.Controls.Add(this.rgb2None);
            this.exportErrorProvider.SetError(this.gbTasks, resources.GetString("gbTasks.Error"));
            this.gbTasks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbTasks, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbTasks.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbTasks, ((int)(resources.GetObject("gbTasks.IconPadding"))));
            this.gbTasks.Name = "gbTasks";
            this.gbTasks.TabStop = false;
            // 
            // chk2ExportTaskPaths
            // 
            resources.ApplyResources(this.chk2ExportTaskPaths, "chk2ExportTaskPaths");
            this.exportErrorProvider.SetError(this.chk2ExportTaskPaths, resources.GetString("chk2ExportTaskPaths.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chk2ExportTaskPaths, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chk2ExportTaskPaths.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chk2ExportTaskPaths, ((int)(resources.GetObject("chk2ExportTaskPaths.IconPadding"))));
            this.chk2ExportTaskPaths.Name = "chk2ExportTaskPaths";
            // 
            // rgb2Selected
            // 
            resources.ApplyResources(this.rgb2Selected, "rgb2Selected");
            this.exportErrorProvider.SetError(this.rgb2Selected, resources.GetString("rgb2Selected.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rgb2Selected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rgb2Selected.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rgb2Selected, ((int)(resources.GetObject("rgb2Selected.IconPadding"))));
            this.rgb2Selected.Name = "rgb2Selected";
            this.rgb2Selected.CheckedChanged += new System.EventHandler(this.rgb2Selected_CheckedChanged);
            // 
            // rgb2All
            // 
            resources.ApplyResources(this.rgb2All, "rgb2All");
            this.exportErrorProvider.SetError(this.rgb2All, resources.GetString("rgb2All.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rgb2All, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rgb2All.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rgb2All, ((int)(resources.GetObject("rgb2All.IconPadding"))));
            this.rgb2All.Name = "rgb2All";
            this.rgb2All.CheckedChanged += new System.EventHandler(this.rgb2All_CheckedChanged);
            // 
            // rgb2None
            // 
            resources.ApplyResources(this.rgb2None, "rgb2None");
            this.exportErrorProvider.SetError(this.rgb2None, resources.GetString("rgb2None.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rgb2None, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rgb2None.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rgb2None, ((int)(resources.GetObject("rgb2None.IconPadding"))));
            this.rgb2None.Name = "rgb2None";
            this.rgb2None.CheckedChanged += new System.EventHandler(this.rgb2None_CheckedChanged);
            // 
            // gbProjects
            // 
            resources.ApplyResources(this.gbProjects, "gbProjects");
            this.gbProjects.Controls.Add(this.rbg1OneProject);
            this.gbProjects.Controls.Add(this.rbg1Selected);
            this.gbProjects.Controls.Add(this.rbg1AllProjectsArch);
            this.gbProjects.Controls.Add(this.rbg1AllProjects);
            this.exportErrorProvider.SetError(this.gbProjects, resources.GetString("gbProjects.Error"));
            this.gbProjects.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbProjects, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbProjects.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbProjects, ((int)(resources.GetObject("gbProjects.IconPadding"))));
            this.gbProjects.Name = "gbProjects";
            this.gbProjects.TabStop = false;
            // 
            // rbg1OneProject
            // 
            resources.ApplyResources(this.rbg1OneProject, "rbg1OneProject");
            this.exportErrorProvider.SetError(this.rbg1OneProject, resources.GetString("rbg1OneProject.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg1OneProject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg1OneProject.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg1OneProject, ((int)(resources.GetObject("rbg1OneProject.IconPadding"))));
            this.rbg1OneProject.Name = "rbg1OneProject";
            this.rbg1OneProject.CheckedChanged += new System.EventHandler(this.rbg1OneProject_CheckedChanged);
            // 
            // rbg1Selected
            // 
            resources.ApplyResources(this.rbg1Selected, "rbg1Selected");
            this.exportErrorProvider.SetError(this.rbg1Selected, resources.GetString("rbg1Selected.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg1Selected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg1Selected.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg1Selected, ((int)(resources.GetObject("rbg1Selected.IconPadding"))));
            this.rbg1Selected.Name = "rbg1Selected";
            this.rbg1Selected.CheckedChanged += new System.EventHandler(this.rbg1Selected_CheckedChanged);
            // 
            // rbg1AllProjectsArch
            // 
            resources.ApplyResources(this.rbg1AllProjectsArch, "rbg1AllProjectsArch");
            this.exportErrorProvider.SetError(this.rbg1AllProjectsArch, resources.GetString("rbg1AllProjectsArch.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg1AllProjectsArch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg1AllProjectsArch.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg1AllProjectsArch, ((int)(resources.GetObject("rbg1AllProjectsArch.IconPadding"))));
            this.rbg1AllProjectsArch.Name = "rbg1AllProjectsArch";
            this.rbg1AllProjectsArch.CheckedChanged += new System.EventHandler(this.rbg1AllProjectsArch_CheckedChanged);
            // 
            // rbg1AllProjects
            // 
            resources.ApplyResources(this.rbg1AllProjects, "rbg1AllProjects");
            this.exportErrorProvider.SetError(this.rbg1AllProjects, resources.GetString("rbg1AllProjects.Error"));
            this.exportErrorProvider.SetIconAlignment(this.rbg1AllProjects, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbg1AllProjects.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.rbg1AllProjects, ((int)(resources.GetObject("rbg1AllProjects.IconPadding"))));
            this.rbg1AllProjects.Name = "rbg1AllProjects";
            this.rbg1AllProjects.CheckedChanged += new System.EventHandler(this.rbg1AllProjects_CheckedChanged);
            // 
            // exportErrorProvider
            // 
            this.exportErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.exportErrorProvider, "exportErrorProvider");
            // 
            // panelPage2
            // 
            resources.ApplyResources(this.panelPage2, "panelPage2");
            this.panelPage2.BackColor = System.Drawing.SystemColors.Control;
            this.panelPage2.Controls.Add(this.gbProjectsChoice);
            this.exportErrorProvider.SetError(this.panelPage2, resources.GetString("panelPage2.Error"));
            this.exportErrorProvider.SetIconAlignment(this.panelPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPage2.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.panelPage2, ((int)(resources.GetObject("panelPage2.IconPadding"))));
            this.panelPage2.Name = "panelPage2";
            // 
            // gbProjectsChoice
            // 
            resources.ApplyResources(this.gbProjectsChoice, "gbProjectsChoice");
            this.gbProjectsChoice.Controls.Add(this.projectList);
            this.exportErrorProvider.SetError(this.gbProjectsChoice, resources.GetString("gbProjectsChoice.Error"));
            this.gbProjectsChoice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbProjectsChoice, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbProjectsChoice.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbProjectsChoice, ((int)(resources.GetObject("gbProjectsChoice.IconPadding"))));
            this.gbProjectsChoice.Name = "gbProjectsChoice";
            this.gbProjectsChoice.TabStop = false;
            // 
            // projectList
            // 
            this.projectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnProjectName,
            this.columnProjectDesc,
            this.columnCreated});
            resources.ApplyResources(this.projectList, "projectList");
            this.exportErrorProvider.SetError(this.projectList, resources.GetString("projectList.Error"));
            this.projectList.FullRowSelect = true;
            this.projectList.GridLines = true;
            this.projectList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.projectList.HideSelection = false;
            this.exportErrorProvider.SetIconAlignment(this.projectList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("projectList.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.projectList, ((int)(resources.GetObject("projectList.IconPadding"))));
            this.projectList.Name = "projectList";
            this.projectList.SmallImageList = this.projectImageList;
            this.projectList.View = System.Windows.Forms.View.Details;
            this.projectList.SelectedIndexChanged += new System.EventHandler(this.projectList_SelectedIndexChanged);
            // 
            // columnProjectName
            // 
            resources.ApplyResources(this.columnProjectName, "columnProjectName");
            // 
            // columnProjectDesc
            // 
            resources.ApplyResources(this.columnProjectDesc, "columnProjectDesc");
            // 
            // columnCreated
            // 
            resources.ApplyResources(this.columnCreated, "columnCreated");
            // 
            // projectImageList
            // 
            this.projectImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.projectImageList, "projectImageList");
            this.projectImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelPage3
            // 
            resources.ApplyResources(this.panelPage3, "panelPage3");
            this.panelPage3.BackColor = System.Drawing.SystemColors.Control;
            this.panelPage3.Controls.Add(this.gbChoiceOfTasks);
            this.exportErrorProvider.SetError(this.panelPage3, resources.GetString("panelPage3.Error"));
            this.exportErrorProvider.SetIconAlignment(this.panelPage3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelPage3.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.panelPage3, ((int)(resources.GetObject("panelPage3.IconPadding"))));
            this.panelPage3.Name = "panelPage3";
            // 
            // gbChoiceOfTasks
            // 
            resources.ApplyResources(this.gbChoiceOfTasks, "gbChoiceOfTasks");
            this.gbChoiceOfTasks.Controls.Add(this.lblTasks);
            this.gbChoiceOfTasks.Controls.Add(this.projectListForTasks);
            this.gbChoiceOfTasks.Controls.Add(this.chosenTasks);
            this.exportErrorProvider.SetError(this.gbChoiceOfTasks, resources.GetString("gbChoiceOfTasks.Error"));
            this.gbChoiceOfTasks.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.exportErrorProvider.SetIconAlignment(this.gbChoiceOfTasks, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbChoiceOfTasks.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.gbChoiceOfTasks, ((int)(resources.GetObject("gbChoiceOfTasks.IconPadding"))));
            this.gbChoiceOfTasks.Name = "gbChoiceOfTasks";
            this.gbChoiceOfTasks.TabStop = false;
            // 
            // lblTasks
            // 
            resources.ApplyResources(this.lblTasks, "lblTasks");
            this.exportErrorProvider.SetError(this.lblTasks, resources.GetString("lblTasks.Error"));
            this.exportErrorProvider.SetIconAlignment(this.lblTasks, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTasks.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.lblTasks, ((int)(resources.GetObject("lblTasks.IconPadding"))));
            this.lblTasks.Name = "lblTasks";
            // 
            // projectListForTasks
            // 
            this.projectListForTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.projectListForTasks, "projectListForTasks");
            this.exportErrorProvider.SetError(this.projectListForTasks, resources.GetString("projectListForTasks.Error"));
            this.projectListForTasks.FullRowSelect = true;
            this.projectListForTasks.GridLines = true;
            this.projectListForTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.projectListForTasks.HideSelection = false;
            this.exportErrorProvider.SetIconAlignment(this.projectListForTasks, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("projectListForTasks.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.projectListForTasks, ((int)(resources.GetObject("projectListForTasks.IconPadding"))));
            this.projectListForTasks.MultiSelect = false;
            this.projectListForTasks.Name = "projectListForTasks";
            this.projectListForTasks.SmallImageList = this.projectImageList;
            this.projectListForTasks.View = System.Windows.Forms.View.Details;
            this.projectListForTasks.SelectedIndexChanged += new System.EventHandler(this.projectListForTasks_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // chosenTasks
            // 
            resources.ApplyResources(this.chosenTasks, "chosenTasks");
            this.exportErrorProvider.SetError(this.chosenTasks, resources.GetString("chosenTasks.Error"));
            this.exportErrorProvider.SetIconAlignment(this.chosenTasks, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chosenTasks.IconAlignment"))));
            this.exportErrorProvider.SetIconPadding(this.chosenTasks, ((int)(resources.GetObject("chosenTasks.IconPadding"))));
            this.chosenTasks.Name = "chosenTasks";
            this.chosenTasks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chosenTasks_ItemCheck);
            // 
            // ExportWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelPage1);
            this.Controls.Add(this.panelPage3);
            this.Controls.Add(this.panelPage2);
            this.Name = "ExportWizard";
            this.panelPage1.ResumeLayout(false);
            this.gbTimePeriod.ResumeLayout(false);
            this.gbDuration.ResumeLayout(false);
            this.gbFormating.ResumeLayout(false);
            this.gbWorkItems.ResumeLayout(false);
            this.gbTasks.ResumeLayout(false);
            this.gbProjects.ResumeLayout(false);
            this.panelPage2.ResumeLayout(false);
            this.gbProjectsChoice.ResumeLayout(false);
            this.panelPage3.ResumeLayout(false);
            this.gbChoiceOfTasks.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
