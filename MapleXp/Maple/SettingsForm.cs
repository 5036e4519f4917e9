/*
 * Builds the tabbed dialog's controls, taking most properties from localized resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Maple
{
	public partial class SettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Setup continues in the InitializeComponentPart methods, called last.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SettingsForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkRestoreEnv = new System.Windows.Forms.CheckBox();
			this.chkOnlyRestoreDb = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblHelpNotAvailable = new System.Windows.Forms.Label();
			this.comboDateTimeFormatter = new System.Windows.Forms.ComboBox();
			this.lblDateTimeFormatter = new System.Windows.Forms.Label();
			this.lblHelpLanguage = new System.Windows.Forms.Label();
			this.comboLanguageHlp = new System.Windows.Forms.ComboBox();
			this.lblLangChangeAtStartUp = new System.Windows.Forms.Label();
			this.comboLanguage = new System.Windows.Forms.ComboBox();
			this.lblAppLanguage = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblMaxRecentDatabases = new System.Windows.Forms.Label();
			this.tbMaxRecentDatabases = new System.Windows.Forms.TextBox();
			this.chkMaxRecentlyUsedDatabases = new System.Windows.Forms.CheckBox();
			this.tabWindows = new System.Windows.Forms.TabPage();
			this.gbStatistics = new System.Windows.Forms.GroupBox();
			this.chkDropDownCalStats = new System.Windows.Forms.CheckBox();
			this.gbActivitiesRec = new System.Windows.Forms.GroupBox();
			this.chkDropDownCal = new System.Windows.Forms.CheckBox();
			this.chkActivityRecSingleDay = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkArchVisStatistics = new System.Windows.Forms.CheckBox();
			this.chkArchVisTasks = new System.Windows.Forms.CheckBox();
			this.lblShowArchivalProjects = new System.Windows.Forms.Label();
			this.chkArchVisProjects = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkJobPadRegular = new System.Windows.Forms.CheckBox();
			this.tabDatabase = new System.Windows.Forms.TabPage();
			this.gbReviewActivity = new System.Windows.Forms.GroupBox();
			this.chkReviewAfterTaskTree = new System.Windows.Forms.CheckBox();
			this.chkReviewAfterSysTray = new System.Windows.Forms.CheckBox();
			this.chkReviewAfterJobPad = new System.Windows.Forms.CheckBox();
			this.lblReviewActDesc = new System.Windows.Forms.Label();
			this.gbDatabaseClose = new System.Windows.Forms.GroupBox();
			this.chkDbCloseTaskOnlyWhenQuitting = new System.Windows.Forms.CheckBox();
			this.cmdActionDbCloseRunTask = new System.Windows.Forms.ComboBox();
			this.lblDbCloseTaskRunning = new System.Windows.Forms.Label();
			this.gbDatabaseOpen = new System.Windows.Forms.GroupBox();
			this.lblDbOpenWarnMinutes = new System.Windows.Forms.Label();
			this.cmbDbOpenWarnMinutes = new System.Windows.Forms.ComboBox();
			this.chkDbOpenWarnRunning = new System.Windows.Forms.CheckBox();
			this.tabFormats = new System.Windows.Forms.TabPage();
			this.gbFormatStatistics = new System.Windows.Forms.GroupBox();
			this.cmbHoursForDay = new System.Windows.Forms.ComboBox();
			this.chkUseDaysForHours = new System.Windows.Forms.CheckBox();
			this.radioFmtStatHHMMSS = new System.Windows.Forms.RadioButton();
			this.radioFmtStatHHMM = new System.Windows.Forms.RadioButton();
			this.gbFormatActivities = new System.Windows.Forms.GroupBox();
			this.radioFmtActHHMMSS = new System.Windows.Forms.RadioButton();
			this.radioFmtActHHMM = new System.Windows.Forms.RadioButton();
			this.tabConfirm = new System.Windows.Forms.TabPage();
			this.gbConfirmations = new System.Windows.Forms.GroupBox();
			this.cmbAskJobCancel = new System.Windows.Forms.ComboBox();
			this.cmbAskDelActivity = new System.Windows.Forms.ComboBox();
			this.cmbAskDelTask = new System.Windows.Forms.ComboBox();
			this.cmbAskDelProject = new System.Windows.Forms.ComboBox();
			this.lblAskJobCancel = new System.Windows.Forms.Label();
			this.lblAskDelActivity = new System.Windows.Forms.Label();
			this.lblAskDelTask = new System.Windows.Forms.Label();
			this.lblAskDelProject = new System.Windows.Forms.Label();
			this.tabQuantum = new System.Windows.Forms.TabPage();
			this.gbShortestActivity = new System.Windows.Forms.GroupBox();
			this.chkDbShortestAskBeforeDelete = new System.Windows.Forms.CheckBox();
			this.lblShortestSec = new System.Windows.Forms.Label();
			this.tbShortest = new System.Windows.Forms.TextBox();
			this.chkShortestTask = new System.Windows.Forms.CheckBox();
			this.gbQuantum = new System.Windows.Forms.GroupBox();
			this.radioCalcWhole = new System.Windows.Forms.RadioButton();
			this.radioCalcRound = new System.Windows.Forms.RadioButton();
			this.radioCalcStarted = new System.Windows.Forms.RadioButton();
			this.lblQuantumFormula = new System.Windows.Forms.Label();
			this.cmbTimeQuantum = new System.Windows.Forms.ComboBox();
			this.lblQuantum = new System.Windows.Forms.Label();
			this.tabSysTray = new System.Windows.Forms.TabPage();
			this.gbTaskBar = new System.Windows.Forms.GroupBox();
			this.tbSupportNever = new System.Windows.Forms.RadioButton();
			this.tbSupportMinimized = new System.Windows.Forms.RadioButton();
			this.tbSupportAlways = new System.Windows.Forms.RadioButton();
			this.gbSysTray = new System.Windows.Forms.GroupBox();
			this.stSupportAlways = new System.Windows.Forms.RadioButton();
			this.stSupportSt = new System.Windows.Forms.RadioButton();
			this.stSupportReg = new System.Windows.Forms.RadioButton();
			this.gbBalloonReminders = new System.Windows.Forms.GroupBox();
			this.pckRemindLate = new System.Windows.Forms.DateTimePicker();
			this.lblRemindWorkingLong = new System.Windows.Forms.Label();
			this.txtRemindWorkingLong = new System.Windows.Forms.TextBox();
			this.lblRemindEveryMins = new System.Windows.Forms.Label();
			this.txtRemindEveryMins = new System.Windows.Forms.TextBox();
			this.chkRemindLate = new System.Windows.Forms.CheckBox();
			this.chkRemindTaskTooLong = new System.Windows.Forms.CheckBox();
			this.chkRemindEveryMins = new System.Windows.Forms.CheckBox();
			this.settingsError = new SettingsErrorProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabWindows.SuspendLayout();
			this.gbStatistics.SuspendLayout();
			this.gbActivitiesRec.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabDatabase.SuspendLayout();
			this.gbReviewActivity.SuspendLayout();
			this.gbDatabaseClose.SuspendLayout();
			this.gbDatabaseOpen.SuspendLayout();
			this.tabFormats.SuspendLayout();
			this.gbFormatStatistics.SuspendLayout();
			this.gbFormatActivities.SuspendLayout();
			this.tabConfirm.SuspendLayout();
			this.gbConfirmations.SuspendLayout();
			this.tabQuantum.SuspendLayout();
			this.gbShortestActivity.SuspendLayout();
			this.gbQuantum.SuspendLayout();
			this.tabSysTray.SuspendLayout();
			this.gbTaskBar.SuspendLayout();
			this.gbSysTray.SuspendLayout();
			this.gbBalloonReminders.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
			this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.chkRestoreEnv);
			this.groupBox1.Controls.Add(this.chkOnlyRestoreDb);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.settingsError.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.settingsError.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.settingsError.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// chkRestoreEnv
			// 
			this.chkRestoreEnv.AccessibleDescription = resources.GetString("chkRestoreEnv.AccessibleDescription");
			this.chkRestoreEnv.AccessibleName = resources.GetString("chkRestoreEnv.AccessibleName");
			this.chkRestoreEnv.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRestoreEnv.Anchor")));
			this.chkRestoreEnv.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRestoreEnv.Appearance")));
			this.chkRestoreEnv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRestoreEnv.BackgroundImage")));
			this.chkRestoreEnv.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRestoreEnv.CheckAlign")));
			this.chkRestoreEnv.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRestoreEnv.Dock")));
			this.chkRestoreEnv.Enabled = ((bool)(resources.GetObject("chkRestoreEnv.Enabled")));
			this.settingsError.SetError(this.chkRestoreEnv, resources.GetString("chkRestoreEnv.Error"));
			this.chkRestoreEnv.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRestoreEnv.FlatStyle")));
			this.chkRestoreEnv.Font = ((System.Drawing.Font)(resources.GetObject("chkRestoreEnv.Font")));
			this.settingsError.SetIconAlignment(this.chkRestoreEnv, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkRestoreEnv.IconAlignment"))));
			this.settingsError.SetIconPadding(this.chkRestoreEnv, ((int)(resources.GetObject("chkRestoreEnv.IconPadding"))));
			this.chkRestoreEnv.Image = ((System.Drawing.Image)(resources.GetObject("chkRestoreEnv.Image")));
			this.chkRestoreEnv.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRestoreEnv.ImageAlign")));
			this.chkRestoreEnv.ImageIndex = ((int)(resources.GetObject("chkRestoreEnv.ImageIndex")));
			this.chkRestoreEnv.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRestoreEnv.ImeMode")));
			this.chkRestoreEnv.Location = ((System.Drawing.Point)(resources.GetObject("chkRestoreEnv.Location")));
			this.chkRestoreEnv.Name = "chkRestoreEnv";
			this.chkRestoreEnv.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRestoreEnv.RightToLeft")));
			this.chkRestoreEnv.Size = ((System.Drawing.Size)(resources.GetObject("chkRestoreEnv.Size")));
			this.chkRestoreEnv.TabIndex = ((int)(resources.GetObject("chkRestoreEnv.TabIndex")));
			this.chkRestoreEnv.Text = resources.GetString("chkRestoreEnv.Text");
			this.chkRestoreEnv.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRestoreEnv.TextAlign")));
			this.chkRestoreEnv.Visible = ((bool)(resources.GetObject("chkRestoreEnv.Visible")));
			this.chkRestoreEnv.CheckedChanged += new System.EventHandler(this.chkRestoreEnv_CheckedChanged);
			// 
			// chkOnlyRestoreDb
			// 
			this.chkOnlyRestoreDb.AccessibleDescription = resources.GetString("chkOnlyRestoreDb.AccessibleDescription");
			this.chkOnlyRestoreDb.AccessibleName = resources.GetString("chkOnlyRestoreDb.AccessibleName");
			this.chkOnlyRestoreDb.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOnlyRestoreDb.Anchor")));
			this.chkOnlyRestoreDb.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOnlyRestoreDb.Appearance")));
			this.chkOnlyRestoreDb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOnlyRestoreDb.BackgroundImage")));
			this.chkOnlyRestoreDb.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyRestoreDb.CheckAlign")));
			this.chkOnlyRestoreDb.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOnlyRestoreDb.Dock")));
			this.chkOnlyRestoreDb.Enabled = ((bool)(resources.GetObject("chkOnlyRestoreDb.Enabled")));
			this.settingsError.SetError(this.chkOnlyRestoreDb, resources.GetString("chkOnlyRestoreDb.Error"));
			this.chkOnlyRestoreDb.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOnlyRestoreDb.FlatStyle")));
			this.chkOnlyRestoreDb.Font = ((System.Drawing.Font)(resources.GetObject("chkOnlyRestoreDb.Font")));
			this.settingsError.SetIconAlignment(this.chkOnlyRestoreDb, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkOnlyRestoreDb.IconAlignment"))));
			this.settingsError.SetIconPadding(this.chkOnlyRestoreDb, ((int)(resources.GetObject("chkOnlyRestoreDb.IconPadding"))));
			this.chkOnlyRestoreDb.Image = ((System.Drawing.Image)(resources.GetObject("chkOnlyRestoreDb.Image")));
			this.chkOnlyRestoreDb.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyRestoreDb.ImageAlign")));
			this.chkOnlyRestoreDb.ImageIndex = ((int)(resources.GetObject("chkOnlyRestoreDb.ImageIndex")));
			this.chkOnlyRestoreDb.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOnlyRestoreDb.ImeMode")));
			this.chkOnlyRestoreDb.Location = ((System.Drawing.Point)(resources.GetObject("chkOnlyRestoreDb.Location")));
			this.chkOnlyRestoreDb.Name = "chkOnlyRestoreDb";
			this.chkOnlyRestoreDb.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOnlyRestoreDb.RightToLeft")));
			this.chkOnlyRestoreDb.Size = ((System.Drawing.Size)(resources.GetObject("chkOnlyRestoreDb.Size")));
			this.chkOnlyRestoreDb.TabIndex = ((int)(resources.GetObject("chkOnlyRestoreDb.TabIndex")));
			this.chkOnlyRestoreDb.Text = resources.GetString("chkOnlyRestoreDb.Text");
			this.chkOnlyRestoreDb.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyRestoreDb.TextAlign")));
			this.chkOnlyRestoreDb.Visible = ((bool)(resources.GetObject("chkOnlyRestoreDb.Visible")));
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = resources.GetString("btnOk.AccessibleDescription");
			this.btnOk.AccessibleName = resources.GetString("btnOk.AccessibleName");
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOk.Anchor")));
			this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
			this.btnOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOk.Dock")));
			this.btnOk.Enabled = ((bool)(resources.GetObject("btnOk.Enabled")));
			this.settingsError.SetError(this.btnOk, resources.GetString("btnOk.Error"));
			this.btnOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOk.FlatStyle")));
			this.btnOk.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Font")));
			this.settingsError.SetIconAlignment(this.btnOk, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOk.IconAlignment"))));
			this.settingsError.SetIconPadding(this.btnOk, ((int)(resources.GetObject("btnOk.IconPadding"))));
			this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
			this.btnOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.ImageAlign")));
			this.btnOk.ImageIndex = ((int)(resources.GetObject("btnOk.ImageIndex")));
			this.btnOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOk.ImeMode")));
			this.btnOk.Location = ((System.Drawing.Point)(resources.GetObject("btnOk.Location")));
			this.btnOk.Name = "btnOk";
			this.btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOk.RightToLeft")));
			this.btnOk.Size = ((System.Drawing.Size)(resources.GetObject("btnOk.Size")));
			this.btnOk.TabIndex = ((int)(resources.GetObject("btnOk.TabIndex")));
			this.btnOk.Text = resources.GetString("btnOk.Text");
			this.btnOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.TextAlign")));
			this.btnOk.Visible = ((bool)(resources.GetObject("btnOk.Visible")));
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.settingsError.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.settingsError.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
			this.settingsError.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// btnHelp
			// 
			this.btnHelp.AccessibleDescription = resources.GetString("btnHelp.AccessibleDescription");
			this.btnHelp.AccessibleName = resources.GetString("btnHelp.AccessibleName");
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHelp.Anchor")));
			this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
			this.btnHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHelp.Dock")));
			this.btnHelp.Enabled = ((bool)(resources.GetObject("btnHelp.Enabled")));
			this.settingsError.SetError(this.btnHelp, resources.GetString("btnHelp.Error"));
			this.btnHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnHelp.FlatStyle")));
			this.btnHelp.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Font")));
			this.settingsError.SetIconAlignment(this.btnHelp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHelp.IconAlignment"))));
			this.settingsError.SetIconPadding(this.btnHelp, ((int)(resources.GetObject("btnHelp.IconPadding"))));
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.ImageAlign")));
			this.btnHelp.ImageIndex = ((int)(resources.GetObject("btnHelp.ImageIndex")));
			this.btnHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHelp.ImeMode")));
			this.btnHelp.Location = ((System.Drawing.Point)(resources.GetObject("btnHelp.Location")));
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHelp.RightToLeft")));
			this.btnHelp.Size = ((System.Drawing.Size)(resources.GetObject("btnHelp.Size")));
			this.btnHelp.TabIndex = ((int)(resources.GetObject("btnHelp.TabIndex")));
			this.btnHelp.Text = resources.GetString("btnHelp.Text");
			this.btnHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.TextAlign")));
			this.btnHelp.Visible = ((bool)(resources.GetObject("btnHelp.Visible")));
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = ((string)(resources.GetObject("groupBox4.AccessibleDescription")));
			this.groupBox4.AccessibleName = ((string)(resources.GetObject("groupBox4.AccessibleName")));
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox4.Anchor")));
			this.groupBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox4.BackgroundImage")));
			this.groupBox4.Controls.Add(this.lblHelpNotAvailable);
			this.groupBox4.Controls.Add(this.comboDateTimeFormatter);
			this.groupBox4.Controls.Add(this.lblDateTimeFormatter);
			this.groupBox4.Controls.Add(this.lblHelpLanguage);
			this.groupBox4.Controls.Add(this.comboLanguageHlp);
			this.groupBox4.Controls.Add(this.lblLangChangeAtStartUp);
			this.groupBox4.Controls.Add(this.comboLanguage);
			this.groupBox4.Controls.Add(this.lblAppLanguage);
			this.groupBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox4.Dock")));
			this.groupBox4.Enabled = ((bool)(resources.GetObject("groupBox4.Enabled")));
			this.settingsError.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = ((System.Drawing.Font)(resources.GetObject("groupBox4.Font")));
			this.settingsError.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
			this.settingsError.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
			this.groupBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox4.ImeMode")));
			this.groupBox4.Location = ((System.Drawing.Point)(resources.GetObject("groupBox4.Location")));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox4.RightToLeft")));
			this.groupBox4.Size = ((System.Drawing.Size)(resources.GetObject("groupBox4.Size")));
			this.groupBox4.TabIndex = ((int)(resources.GetObject("groupBox4.TabIndex")));
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = resources.GetString("groupBox4.Text");
			this.groupBox4.Visible = ((bool)(resources.GetObject("groupBox4.Visible")));
			// 
			// lblHelpNotAvailable
			// 
			this.lblHelpNotAvailable.AccessibleDescription = resources.GetString("lblHelpNotAvailable.AccessibleDescription");
			this.lblHelpNotAvailable.AccessibleName = resources.GetString("lblHelpNotAvailable.AccessibleName");
			this.lblHelpNotAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHelpNotAvailable.Anchor")));
			this.lblHelpNotAvailable.AutoSize = ((bool)(resources.GetObject("lblHelpNotAvailable.AutoSize")));
			this.lblHelpNotAvailable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHelpNotAvailable.Dock")));
			this.lblHelpNotAvailable.Enabled = ((bool)(resources.GetObject("lblHelpNotAvailable.Enabled")));
			this.settingsError.SetError(this.lblHelpNotAvailable, resources.GetString("lblHelpNotAvailable.Error"));
			this.lblHelpNotAvailable.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHelpNotAvailable.Font = ((System.Drawing.Font)(resources.GetObject("lblHelpNotAvailable.Font")));
			this.lblHelpNotAvailable.ForeColor = System.Drawing.Color.Red;
			this.settingsError.SetIconAlignment(this.lblHelpNotAvailable, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHelpNotAvailable.IconAlignment"))));
			this.settingsError.SetIconPadding(this.lblHelpNotAvailable, ((int)(resources.GetObject("lblHelpNotAvailable.IconPadding"))));
			this.lblHelpNotAvailable.Image = ((System.Drawing.Image)(resources.GetObject("lblHelpNotAvailable.Image")));
			this.lblHelpNotAvailable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelpNotAvailable.ImageAlign")));
			this.lblHelpNotAvailable.ImageIndex = ((int)(resources.GetObject("lblHelpNotAvailable.ImageIndex")));
			this.lblHelpNotAvailable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHelpNotAvailable.ImeMode")));
			this.lblHelpNotAvailable.Location = ((System.Drawing.Point)(resources.GetObject("lblHelpNotAvailable.Location")));
			this.lblHelpNotAvailable.Name = "lblHelpNotAvailable";
			this.lblHelpNotAvailable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHelpNotAvailable.RightToLeft")));
			this.lblHelpNotAvailable.Size = ((System.Drawing.Size)(resources.GetObject("lblHelpNotAvailable.Size")));
			this.lblHelpNotAvailable.TabIndex = ((int)(resources.GetObject("lblHelpNotAvailable.TabIndex")));
			this.lblHelpNotAvailable.Text = resources.GetString("lblHelpNotAvailable.Text");
			this.lblHelpNotAvailable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelpNotAvailable.TextAlign")));
			this.lblHelpNotAvailable.Visible = ((bool)(resources.GetObject("lblHelpNotAvailable.Visible")));
			// 
			// comboDateTimeFormatter
			// 
			this.comboDateTimeFormatter.AccessibleDescription = resources.GetString("comboDateTimeFormatter.AccessibleDescription");
			this.comboDateTimeFormatter.AccessibleName = resources.GetString("comboDateTimeFormatter.AccessibleName");
			this.comboDateTimeFormatter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboDateTimeFormatter.Anchor")));
			this.comboDateTimeFormatter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboDateTimeFormatter.BackgroundImage")));
			this.comboDateTimeFormatter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboDateTimeFormatter.Dock")));
			this.comboDateTimeFormatter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDateTimeFormatter.Enabled = ((bool)(resources.GetObject("comboDateTimeFormatter.Enabled")));
			this.settingsError.SetError(this.comboDateTimeFormatter, resources.GetString("comboDateTimeFormatter.Error"));
			this.comboDateTimeFormatter.Font = ((System.Drawing.Font)(resources.GetObject("comboDateTimeFormatter.Font")));
			this.settingsError.SetIconAlignment(this.comboDateTimeFormatter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboDateTimeFormatter.IconAlignment"))));
			this.settingsError.SetIconPadding(this.comboDateTimeFormatter, ((int)(resources.GetObject("comboDateTimeFormatter.IconPadding"))));
			this.comboDateTimeFormatter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboDateTimeFormatter.ImeMode")));
			this.comboDateTimeFormatter.IntegralHeight = ((bool)(resources.GetObject("comboDateTimeFormatter.IntegralHeight")));
			this.comboDateTimeFormatter.ItemHeight = ((int)(resources.GetObject("comboDateTimeFormatter.ItemHeight")));
			this.comboDateTimeFormatter.Items.AddRange(new object[] {
																		resources.GetString("comboDateTimeFormatter.Items")});
			this.comboDateTimeFormatter.Location = ((System.Drawing.Point)(resources.GetObject("comboDateTimeFormatter.Location")));
			this.comboDateTimeFormatter.MaxDropDownItems = ((int)(resources.GetObject("comboDateTimeFormatter.MaxDropDownItems")));
			this.comboDateTimeFormatter.MaxLength = ((int)(resources.GetObject("comboDateTimeFormatter.MaxLength")));
			this.comboDateTimeFormatter.Name = "comboDateTimeFormatter";
			this.comboDateTimeFormatter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboDateTimeFormatter.RightToLeft")));
			this.comboDateTimeFormatter.Size = ((System.Drawing.Size)(resources.GetObject("comboDateTimeFormatter.Size")));
			this.comboDateTimeFormatter.Sorted = false;
			this.comboDateTimeFormatter.TabIndex = ((int)(resources.GetObject("comboDateTimeFormatter.TabIndex")));
			this.comboDateTimeFormatter.Text = resources.GetString("comboDateTimeFormatter.Text");
			this.comboDateTimeFormatter.Visible = ((bool)(resources.GetObject("comboDateTimeFormatter.Visible")));
			// 
			// lblDateTimeFormatter
			// 
			this.lblDateTimeFormatter.AccessibleDescription = resources.GetString("lblDateTimeFormatter.AccessibleDescription");
			this.lblDateTimeFormatter.AccessibleName = resources.GetString("lblDateTimeFormatter.AccessibleName");
			this.lblDateTimeFormatter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDateTimeFormatter.Anchor")));
			this.lblDateTimeFormatter.AutoSize = ((bool)(resources.GetObject("lblDateTimeFormatter.AutoSize")));
			this.lblDateTimeFormatter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDateTimeFormatter.Dock")));
			this.lblDateTimeFormatter.Enabled = ((bool)(resources.GetObject("lblDateTimeFormatter.Enabled")));
			this.settingsError.SetError(this.lblDateTimeFormatter, resources.GetString("lblDateTimeFormatter.Error"));
			this.lblDateTimeFormatter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDateTimeFormatter.Font = ((System.Drawing.Font)(resources.GetObject("lblDateTimeFormatter.Font")));
			this.settingsError.SetIconAlignment(this.lblDateTimeFormatter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDateTimeFormatter.IconAlignment"))));
			this.settingsError.SetIconPadding(this.lblDateTimeFormatter, ((int)(resources.GetObject("lblDateTimeFormatter.IconPadding"))));
			this.lblDateTimeFormatter.Image = ((System.Drawing.Image)(resources.GetObject("lblDateTimeFormatter.Image")));
			this.lblDateTimeFormatter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateTimeFormatter.ImageAlign")));
			this.lblDateTimeFormatter.ImageIndex = ((int)(resources.GetObject("lblDateTimeFormatter.ImageIndex")));
			this.lblDateTimeFormatter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDateTimeFormatter.ImeMode")));
			this.lblDateTimeFormatter.Location = ((System.Drawing.Point)(resources.GetObject("lblDateTimeFormatter.Location")));
			this.lblDateTimeFormatter.Name = "lblDateTimeFormatter";
			this.lblDateTimeFormatter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDateTimeFormatter.RightToLeft")));
			this.lblDateTimeFormatter.Size = ((System.Drawing.Size)(resources.GetObject("lblDateTimeFormatter.Size")));
			this.lblDateTimeFormatter.TabIndex = ((int)(resources.GetObject("lblDateTimeFormatter.TabIndex")));
			this.lblDateTimeFormatter.Text = resources.GetString("lblDateTimeFormatter.Text");
			this.lblDateTimeFormatter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDateTimeFormatter.TextAlign")));
			this.lblDateTimeFormatter.Visible = ((bool)(resources.GetObject("lblDateTimeFormatter.Visible")));
			// 
			// lblHelpLanguage
			// 
			this.lblHelpLanguage.AccessibleDescription = resources.GetString("lblHelpLanguage.AccessibleDescription");
			this.lblHelpLanguage.AccessibleName = resources.GetString("lblHelpLanguage.AccessibleName");
			this.lblHelpLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHelpLanguage.Anchor")));
			this.lblHelpLanguage.AutoSize = ((bool)(resources.GetObject("lblHelpLanguage.AutoSize")));
			this.lblHelpLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHelpLanguage.Dock")));
			this.lblHelpLanguage.Enabled = ((bool)(resources.GetObject("lblHelpLanguage.Enabled")));
			this.settingsError.SetError(this.lblHelpLanguage, resources.GetString("lblHelpLanguage.Error"));
			this.lblHelpLanguage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHelpLanguage.Font = ((System.Drawing.Font)(resources.GetObject("lblHelpLanguage.Font")));
			this.settingsError.SetIconAlignment(this.lblHelpLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHelpLanguage.IconAlignment"))));
			this.settingsError.SetIconPadding(this.lblHelpLanguage, ((int)(resources.GetObject("lblHelpLanguage.IconPadding"))));
			this.lblHelpLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lblHelpLanguage.Image")));
			this.lblHelpLanguage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelpLanguage.ImageAlign")));
			this.lblHelpLanguage.ImageIndex = ((int)(resources.GetObject("lblHelpLanguage.ImageIndex")));
			this.lblHelpLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHelpLanguage.ImeMode")));
			this.lblHelpLanguage.Location = ((System.Drawing.Point)(resources.GetObject("lblHelpLanguage.Location")));
			this.lblHelpLanguage.Name = "lblHelpLanguage";
			this.lblHelpLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHelpLanguage.RightToLeft")));
			this.lblHelpLanguage.Size = ((System.Drawing.Size)(resources.GetObject("lblHelpLanguage.Size")));
			this.lblHelpLanguage.TabIndex = ((int)(resources.GetObject("lblHelpLanguage.TabIndex")));
			this.lblHelpLanguage.Text = resources.GetString("lblHelpLanguage.Text");
			this.lblHelpLanguage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelpLanguage.TextAlign")));
			this.lblHelpLanguage.Visible = ((bool)(resources.GetObject("lblHelpLanguage.Visible")));
			// 
			// comboLanguageHlp
			// 
			this.comboLanguageHlp.AccessibleDescription = resources.GetString("comboLanguageHlp.AccessibleDescription");
			this.comboLanguageHlp.AccessibleName = resources.GetString("comboLanguageHlp.AccessibleName");
			this.comboLanguageHlp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboLanguageHlp.Anchor")));
			this.comboLanguageHlp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboLanguageHlp.BackgroundImage")));
			this.comboLanguageHlp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboLanguageHlp.Dock")));
			this.comboLanguageHlp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLanguageHlp.Enabled = ((bool)(resources.GetObject("comboLanguageHlp.Enabled")));
			this.settingsError.SetError(this.comboLanguageHlp, resources.GetString("comboLanguageHlp.Error"));
			this.comboLanguageHlp.Font = ((System.Drawing.Font)(resources.GetObject("comboLanguageHlp.Font")));
			this.settingsError.SetIconAlignment(this.comboLanguageHlp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLanguageHlp.IconAlignment"))));
			this.settingsError.SetIconPadding(this.comboLanguageHlp, ((int)(resources.GetObject("comboLanguageHlp.IconPadding"))));
			this.comboLanguageHlp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboLanguageHlp.ImeMode")));
			this.comboLanguageHlp.IntegralHeight = ((bool)(resources.GetObject("comboLanguageHlp.IntegralHeight")));
			this.comboLanguageHlp.ItemHeight = ((int)(resources.GetObject("comboLanguageHlp.ItemHeight")));
			this.comboLanguageHlp.Items.AddRange(new object[] {
																  resources.GetString("comboLanguageHlp.Items"),
																  resources.GetString("comboLanguageHlp.Items1")});
			this.comboLanguageHlp.Location = ((System.Drawing.Point)(resources.GetObject("comboLanguageHlp.Location")));
			this.comboLanguageHlp.MaxDropDownItems = ((int)(resources.GetObject("comboLanguageHlp.MaxDropDownItems")));
			this.comboLanguageHlp.MaxLength = ((int)(resources.GetObject("comboLanguageHlp.MaxLength")));
			this.comboLanguageHlp.Name = "comboLanguageHlp";
			this.comboLanguageHlp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboLanguageHlp.RightToLeft")));
			this.comboLanguageHlp.Size = ((System.Drawing.Size)(resources.GetObject("comboLanguageHlp.Size")));
			this.comboLanguageHlp.TabIndex = ((int)(resources.GetObject("comboLanguageHlp.TabIndex")));
			this.comboLanguageHlp.Text = resources.GetString("comboLanguageHlp.Text");
			this.comboLanguageHlp.Visible = ((bool)(resources.GetObject("comboLanguageHlp.Visible")));
			// 
			// lblLangChangeAtStartUp
			// 
			this.lblLangChangeAtStartUp.AccessibleDescription = resources.GetString("lblLangChangeAtStartUp.AccessibleDescription");
			this.lblLangChangeAtStartUp.AccessibleName = resources.GetString("lblLangChangeAtStartUp.AccessibleName");
			this.lblLangChangeAtStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLangChangeAtStartUp.Anchor")));
			this.lblLangChangeAtStartUp.AutoSize = ((bool)(resources.GetObject("lblLangChangeAtStartUp.AutoSize")));
			this.lblLangChangeAtStartUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLangChangeAtStartUp.Dock")));
			this.lblLangChangeAtStartUp.Enabled = ((bool)(resources.GetObject("lblLangChangeAtStartUp.Enabled")));
			this.settingsError.SetError(this.lblLangChangeAtStartUp, resources.GetString("lblLangChangeAtStartUp.Error"));
			this.lblLangChangeAtStartUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLangChangeAtStartUp.Font = ((System.Drawing.Font)(resources.GetObject("lblLangChangeAtStartUp.Font")));
			this.lblLangChangeAtStartUp.ForeColor = System.Drawing.Color.Red;
			this.settingsError.SetIconAlignment(this.lblLangChangeAtStartUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLangChangeAtStartUp.IconAlignment"))));
			this.settingsError.SetIconPadding(this.lblLangChangeAtStartUp, ((int)(resources.GetObject("lblLangChangeAtStartUp.IconPadding"))));
			this.lblLangChangeAtStartUp.Image = ((System.Drawing.Image)(resources.GetObject("lblLangChangeAtStartUp.Image")));
			this.lblLangChangeAtStartUp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLangChangeAtStartUp.ImageAlign")));
			this.lblLangChangeAtStartUp.ImageIndex = ((int)(resources.GetObject("lblLangChangeAtStartUp.ImageIndex")));
			this.lblLangChangeAtStartUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLangChangeAtStartUp.ImeMode")));
			this.lblLangChangeAtStartUp.Location = ((System.Drawing.Point)(resources.GetObject("lblLangChangeAtStartUp.Location")));
			this.lblLangChangeAtStartUp.Name = "lblLangChangeAtStartUp";
			this.lblLangChangeAtStartUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLangChangeAtStartUp.RightToLeft")));
			this.lblLangChangeAtStartUp.Size = ((System.Drawing.Size)(resources.GetObject("lblLangChangeAtStartUp.Size")));
			this.lblLangChangeAtStartUp.TabIndex = ((int)(resources.GetObject("lblLangChangeAtStartUp.TabIndex")));
			this.lblLangChangeAtStartUp.Text = resources.GetString("lblLangChangeAtStartUp.Text");
			this.lblLangChangeAtStartUp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLangChangeAtStartUp.TextAlign")));
			this.lblLangChangeAtStartUp.Visible = ((bool)(resources.GetObject("lblLangChangeAtStartUp.Visible")));
			// 
			// comboLanguage
			// 
			this.comboLanguage.AccessibleDescription = resources.GetString("comboLanguage.AccessibleDescription");
			this.comboLanguage.AccessibleName = resources.GetString("comboLanguage.AccessibleName");
			this.comboLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboLanguage.Anchor")));
			this.comboLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboLanguage.BackgroundImage")));
			this.comboLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboLanguage.Dock")));
			this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLanguage.Enabled = ((bool)(resources.GetObject("comboLanguage.Enabled")));
			this.settingsError.SetError(this.comboLanguage, resources.GetString("comboLanguage.Error"));
			this.comboLanguage.Font = ((System.Drawing.Font)(resources.GetObject("comboLanguage.Font")));
			this.settingsError.SetIconAlignment(this.comboLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboLanguage.IconAlignment"))));
			this.settingsError.SetIconPadding(this.comboLanguage, ((int)(resources.GetObject("comboLanguage.IconPadding"))));
			this.comboLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboLanguage.ImeMode")));
			this.comboLanguage.IntegralHeight = ((bool)(resources.GetObject("comboLanguage.IntegralHeight")));
			this.comboLanguage.ItemHeight = ((int)(resources.GetObject("comboLanguage.ItemHeight")));
			this.comboLanguage.Items.AddRange(new object[] {
															   resources.GetString("comboLanguage.Items"),
															   resources.GetString("comboLanguage.Items1")});
			this.comboLanguage.Location = ((System.Drawing.Point)(resources.GetObject("comboLanguage.Location")));
			this.comboLanguage.MaxDropDownItems = ((int)(resources.GetObject("comboLanguage.MaxDropDownItems")));
			this.comboLanguage.MaxLength = ((int)(resources.GetObject("comboLanguage.MaxLength")));
			this.comboLanguage.Name = "comboLanguage";
			this.comboLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboLanguage.RightToLeft")));
			this.comboLanguage.Size = ((System.Drawing.Size)(resources.GetObject("comboLanguage.Size")));
			this.comboLanguage.TabIndex = ((int)(resources.GetObject("comboLanguage.TabIndex")));
			this.comboLanguage.Text = resources.GetString("comboLanguage.Text");
			this.comboLanguage.Visible = ((bool)(resources.GetObject("comboLanguage.Visible")));
			this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
			// 
			// lblAppLanguage
			// 
			this.lblAppLanguage.AccessibleDescription = resources.GetString("lblAppLanguage.AccessibleDescription");
			this.lblAppLanguage.AccessibleName = resources.GetString("lblAppLanguage.AccessibleName");
			this.lblAppLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAppLanguage.Anchor")));
			this.lblAppLanguage.AutoSize = ((bool)(resources.GetObject("lblAppLanguage.AutoSize")));
			this.lblAppLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAppLanguage.Dock")));
			this.lblAppLanguage.Enabled = ((bool)(resources.GetObject("lblAppLanguage.Enabled")));
			this.settingsError.SetError(this.lblAppLanguage, resources.GetString("lblAppLanguage.Error"));
			this.lblAppLanguage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblAppLanguage.Font = ((System.Drawing.Font)(resources.GetObject("lblAppLanguage.Font")));
			this.settingsError.SetIconAlignment(this.lblAppLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAppLanguage.IconAlignment"))));
			this.settingsError.SetIconPadding(this.lblAppLanguage, ((int)(resources.GetObject("lblAppLanguage.IconPadding"))));
			this.lblAppLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lblAppLanguage.Image")));
			this.lblAppLanguage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAppLanguage.ImageAlign")));
			this.lblAppLanguage.ImageIndex = ((int)(resources.GetObject("lblAppLanguage.ImageIndex")));
			this.lblAppLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAppLanguage.ImeMode")));
			this.lblAppLanguage.Location = ((System.Drawing.Point)(resources.GetObject("lblAppLanguage.Location")));
			this.lblAppLanguage.Name = "lblAppLanguage";
			this.lblAppLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAppLanguage.RightToLeft")));
			this.lblAppLanguage.Size = ((System.Drawing.Size)(resources.GetObject("lblAppLanguage.Size")));
			this.lblAppLanguage.TabIndex = ((int)(resources.GetObject("lblAppLanguage.TabIndex")));
			this.lblAppLanguage.Text = resources.GetString("lblAppLanguage.Text");
			this.lblAppLanguage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAppLanguage.TextAlign")));
			this.lblAppLanguage.Visible = ((bool)(resources.GetObject("lblAppLanguage.Visible")));
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = resources.GetString("tabControl.AccessibleDescription");
			this.tabControl.AccessibleName = resources.GetString("tabControl.AccessibleName");
			this.tabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl.Alignment")));
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl.Anchor")));
			this.tabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl.Appearance")));
			this.tabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl.BackgroundImage")));
			this.tabControl.Controls.Add(this.tabGeneral);
			this.tabControl.Controls.Add(this.tabWindows);
			this.tabControl.Controls.Add(this.tabDatabase);
			this.tabControl.Controls.Add(this.tabFormats);
			this.tabControl.Controls.Add(this.tabConfirm);
			this.tabControl.Controls.Add(this.tabQuantum);
			this.tabControl.Controls.Add(this.tabSysTray);
			this.tabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl.Dock")));
			this.tabControl.Enabled = ((bool)(resources.GetObject("tabControl.Enabled")));
			this.settingsError.SetError(this.tabControl, resources.GetString("tabControl.Error"));
			this.tabControl.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.Font")));
			this.settingsError.SetIconAlignment(this.tabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl.IconAlignment"))));
			this.settingsError.SetIconPadding(this.tabControl, ((int)(resources.GetObject("tabControl.IconPadding"))));
			this.tabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl.ImeMode")));
			this.tabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl.ItemSize")));
			this.tabControl.Location = ((System.Drawing.Point)(resources.GetObject("tabControl.Location")));
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl.Padding")));
			this.tabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl.RightToLeft")));
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = ((bool)(resources.GetObject("tabControl.ShowToolTips")));
			this.tabControl.Size = ((System.Drawing.Size)(resources.GetObject("tabControl.Size")));
			this.tabControl.TabIndex = ((int)(resources.GetObject("tabControl.TabIndex")));
			this.tabControl.Text = resources.GetString("tabControl.Text");
			this.tabControl.Visible = ((bool)(resources.GetObject("tabControl.Visible")));
			// 
			// tabGeneral
			// 
			this.tabGeneral.AccessibleDescription = resources.GetString("tabGeneral.AccessibleDescription");
			this.tabGeneral.AccessibleName = resources.GetString("tabGeneral.AccessibleName");
			this.tabGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabGeneral.Anchor")));
			this.tabGeneral.AutoScroll = ((bool)(resources.GetObject("tabGeneral.AutoScroll")));
			this.tabGeneral.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabGeneral.AutoScrollMargin")));
			this.tabGeneral.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabGeneral.AutoScrollMinSize")));
			this.tabGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabGeneral.BackgroundImage")));
			this.tabGeneral.Controls.Add(this.groupBox5);
			this.tabGeneral.Controls.Add(this.groupBox1);
			this.tabGeneral.Controls.Add(this.groupBox4);
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
			InitializeComponentPart6();
		}
	}
}
