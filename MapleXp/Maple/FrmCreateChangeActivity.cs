/*
 * A dialog that edits one activity through a business record: either a new record built for a
 * task, or an existing record loaded by id. The static entry points build that record, show the
 * dialog modally and dispose it. The constructor fills the controls from whichever record is set.
 * The OK handler validates the input, writes the controls back into the record and runs Create or
 * Save as one reported operation. The task chooser serves both the first choice of task and the
 * change button; it changes the record's task, and the labels are then reread from the record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cedar;
using Cedar.Data.Types;

namespace Maple
{
	/// <summary>
	/// Creates an activity of a task, or changes an existing one (also to review the activity
	/// a stopped task has just logged): its start, finish, description and, through the task
	/// chooser, its task.
	/// </summary>
	public class FrmCreateChangeActivity : Cedar.Forms.DialogBoxOkCancel
	{

		// ---- ---- ---- ---- entry points ---- ---- ---- ----

		/// <summary>
		/// Creates an activity of the task; a null task id lets the user choose the task first.
		/// </summary>
		public static void StartAsNew(Form owner, TpInt32 taskId)
		{
			// The chooser appears only when no task is given. Cancelling it ends without opening
			// the dialog.
			if(taskId.IsNull)
			{
				MapleXp.IChosenTask task = ChooseTask(owner, taskId);
				if(null == task)
					return;
				taskId = task.TaskId;
			}

			// Nothing is stored unless OK succeeds, because Create is called only from the OK
			// handler.
			MapleXp.INewActivity activity =
				MapleXp.MapleXpApp.GetApp().Business.GetInstanceOfNewActivity(taskId);
			using(FrmCreateChangeActivity dlg = new FrmCreateChangeActivity(activity, null))
				dlg.ShowDialog(owner);
		} // StartAsNew


		/// <summary>
		/// Changes an existing activity.
		/// </summary>
		internal static void StartAsChange(Form owner, TpInt32 activityId)
		{
			MapleXp.IModifyActivity activity =
				MapleXp.MapleXpApp.GetApp().Business.GetInstanceOfModifyActivity(activityId);
			// The activity may have been deleted meanwhile.
			if(null == activity)
				return;

			using(FrmCreateChangeActivity dlg = new FrmCreateChangeActivity(null, activity))
				dlg.ShowDialog(owner);
		} // StartAsChange


		/// <summary>
		/// Shows the activity just logged by a stopped task, to change it at once; the dialog
		/// belongs to the topmost dialog or the main window.
		/// </summary>
		public static void StartAsReview(TpInt32 activityId)
		{
			StartAsChange(MapleXp.MapleXpApp.GetApp().GetModalDialogBoxOwner(), activityId);
		} // StartAsReview


		/// <summary>
		/// The task chooser over owner, preset to taskId; null when the user cancels.
		/// </summary>
		static MapleXp.IChosenTask ChooseTask(IWin32Window owner, TpInt32 taskId)
		{
			using(MapleXp.TaskChooser chooser = new MapleXp.TaskChooser())
			{
				chooser.Initialize(taskId);
				// Any result other than OK, including closing the window, counts as a cancel.
				if(DialogResult.OK != chooser.ShowDialog(owner))
					return null;
				return chooser.ChosenTask;
			}
		} // ChooseTask


		// ---- ---- ---- ---- ---- ---- ---- ---- ----

		// Exactly one of the two records is set: the new one or the one to change.
		MapleXp.INewActivity bsNewActivity;
		MapleXp.IModifyActivity bsModifyActivity;

		FrmCreateChangeActivity(
			MapleXp.INewActivity newActivity, MapleXp.IModifyActivity modifyActivity)
		{
			bsNewActivity = newActivity;
			bsModifyActivity = modifyActivity;

			InitializeComponent();
			// This runs after InitializeComponent because resources is created there and would
			// still be null before it.
			Text = IsNew ?
				resources.GetString("$this.TextNew") : resources.GetString("$this.TextChange");

			// The pickers show the date and the time of day in the application's format.
			System.Globalization.DateTimeFormatInfo fmt =
				MapleXp.LanguageHelper.DateTimeFormatProvider();
			// The custom format takes effect because InitializeComponent set both pickers to
			// Custom format.
			dtpStarted.CustomFormat = dtpFinished.CustomFormat =
				fmt.ShortDatePattern + " " + fmt.LongTimePattern;

			// Stops typing beyond the business limit; ValidateInput checks the description again
			// on OK.
			txtDescription.MaxLength =
				MapleXp.MapleXpApp.GetApp().Business.Constraints.ActivityDescriptionMaxLength;

			LoadData();
		} // constructor


		bool IsNew
		{
			get { return null != bsNewActivity; }
		} // IsNew


		TpInt32 TaskId
		{
			get { return IsNew ? bsNewActivity.TaskId : bsModifyActivity.TaskId; }
		} // TaskId


		void LoadData()
		{
			DateTime started, finished;
			if(IsNew)
			{
				// A new activity starts and finishes now; the user sets the period.
				DateTime now = DateTime.Now;
				// Cuts the time to whole seconds, so 12:00:05.730 becomes 12:00:05.000. The
				// pickers then match the stored values, and the duration starts at zero.
				started = finished = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
				txtDescription.Text = bsNewActivity.Description.IsNull ?
					string.Empty : bsNewActivity.Description.Native;
			}
			else
			{
				started = bsModifyActivity.StartedOn.Native;
				finished = bsModifyActivity.FinishedOn.Native;
				txtDescription.Text = bsModifyActivity.Description.IsNull ?
					string.Empty : bsModifyActivity.Description.Native;
			}
			// Each assignment raises dtp_ValueChanged. After the first one, the finish may precede
			// the start and leave the duration empty; the explicit ShowDuration below shows the
			// final value.
			dtpStarted.Value = started;
			dtpFinished.Value = finished;
			ShowTask();
			ShowDuration();
		} // LoadData


		void ShowTask()
		{
			lblProject.Text = (IsNew ?
				bsNewActivity.ProjectName : bsModifyActivity.ProjectName).Native;
			lblTask.Text = (IsNew ?
				bsNewActivity.TaskName : bsModifyActivity.TaskName).Native;
		} // ShowTask


		void ShowDuration()
		{
			// A negative span, such as a start at 10:00 and a finish at 9:30, shows an empty label
			// rather than a negative duration; OK rejects that period.
			TimeSpan span = dtpFinished.Value - dtpStarted.Value;
			lblDuration.Text = (span < TimeSpan.Zero) ? string.Empty :
				new MapleXp.ActivityDurationFormatter(
				MapleXp.MapleXpApp.GetApp().SettingsStat).FormatWithSecs(span);
		} // ShowDuration


		/// <summary>
		/// The description must fit and the activity must not finish before it starts.
		/// </summary>
		bool ValidateInput()
		{
			// The description check always runs, so its error and the period error can both show
			// at once.
			bool bValid = MapleXp.UiValidator.ActivityDescription(errorProvider, txtDescription);
			// Equal start and finish pass, giving a zero-length activity.
			if(dtpFinished.Value < dtpStarted.Value)
			{
				errorProvider.SetError(dtpFinished, MapleXp.MapleXpApp.GetApp().
					GetFormattedString(MapleXp.AppString.ValActivityPeriod));
				bValid = false;
			}
			else
				errorProvider.SetError(dtpFinished, string.Empty);
			return bValid;
		} // ValidateInput


		// ---- ---- ---- ---- handlers ---- ---- ---- ----


		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(!ValidateInput())
				return;

			// Empty text is stored as null, the reverse of LoadData's mapping of null to empty
			// text.
			TpString desc = (0 == txtDescription.Text.Length) ?
				TpString.Null : new TpString(txtDescription.Text);
			TpDateTime started = new TpDateTime(dtpStarted.Value);
			TpDateTime finished = new TpDateTime(dtpFinished.Value);
			if(IsNew)
			{
				bsNewActivity.Description = desc;
				bsNewActivity.StartedOn = started;
				bsNewActivity.FinishedOn = finished;
			}
			else
			{
				bsModifyActivity.Description = desc;
				bsModifyActivity.StartedOn = started;
				bsModifyActivity.FinishedOn = finished;
			}

			// A failed operation has been reported; the dialog stays open to try again.
			if(ApplicationCore.ExecuteOperation(new MapleXp.OperationRecord(IsNew ?
				new MapleXp.OperationRecord.RecordCall(bsNewActivity.Create) : new MapleXp.OperationRecord.RecordCall(bsModifyActivity.Save),
				IsNew ? MapleXp.AppString.CreateActivityFailed : MapleXp.AppString.ModifyActivityFailed)).NotSuccessful)
				return;

			// Reached only when the operation succeeded. The result is set here by hand because
			// btnOk's DialogResult is None, which keeps the dialog open after a failure.
			DialogResult = DialogResult.OK;
			Close();
		} // btnOk_Click


		private void btnChangeTask_Click(object sender, System.EventArgs e)
		{
			// The chooser is preset to the activity's current task. Cancelling leaves the record
			// unchanged.
			MapleXp.IChosenTask task = ChooseTask(this, TaskId);
			if(null == task)
				return;

			if(IsNew)
				bsNewActivity.ChangeTask(task);
			else
				bsModifyActivity.ChangeTask(task);
			// Only the task labels change; the times and the description keep what the user
			// entered.
			ShowTask();
		} // btnChangeTask_Click


		private void dtp_ValueChanged(object sender, System.EventArgs e)
		{
			ShowDuration();
		} // dtp_ValueChanged


		protected override void OnHelpClicked()
		{
			// The help entry depends on whether the dialog creates or changes the activity.
			MapleXp.MapleXpApp.Help(IsNew ?
				MapleXp.HelpEntry.DialogCreateOneActivity : MapleXp.HelpEntry.DialogModifyOneActivity);
			base.OnHelpClicked();
		} // OnHelpClicked


		// ---- ---- ---- ---- ---- ---- ---- ---- ----

		System.ComponentModel.IContainer components;
		System.Resources.ResourceManager resources;
		System.Windows.Forms.GroupBox gbTask;
		System.Windows.Forms.Label lblProjectCaption;
		System.Windows.Forms.Label lblProject;
		System.Windows.Forms.Label lblTaskCaption;
		System.Windows.Forms.Label lblTask;
		System.Windows.Forms.Button btnChangeTask;
		System.Windows.Forms.Label lblStarted;
		System.Windows.Forms.DateTimePicker dtpStarted;
		System.Windows.Forms.Label lblFinished;
		System.Windows.Forms.DateTimePicker dtpFinished;
		System.Windows.Forms.Label lblDurationCaption;
		System.Windows.Forms.Label lblDuration;
		System.Windows.Forms.Label lblDescription;
		System.Windows.Forms.TextBox txtDescription;
		System.Windows.Forms.ErrorProvider errorProvider;


		protected override void Dispose(bool disposing)
		{
			// components holds the ErrorProvider, which is created with it, so disposing the
			// container releases that provider too.
			if(disposing && null != components)
				components.Dispose();
			base.Dispose(disposing);
		} // Dispose


		/// <summary>
		/// Creates the resource manager and the controls, so the constructor calls it before it
		/// touches either one.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.resources = new System.Resources.ResourceManager(typeof(FrmCreateChangeActivity));
			this.gbTask = new System.Windows.Forms.GroupBox();
			this.lblProjectCaption = new System.Windows.Forms.Label();
			this.lblProject = new System.Windows.Forms.Label();
			this.lblTaskCaption = new System.Windows.Forms.Label();
			this.lblTask = new System.Windows.Forms.Label();
			this.btnChangeTask = new System.Windows.Forms.Button();
			this.lblStarted = new System.Windows.Forms.Label();
			this.dtpStarted = new System.Windows.Forms.DateTimePicker();
			this.lblFinished = new System.Windows.Forms.Label();
			this.dtpFinished = new System.Windows.Forms.DateTimePicker();
			this.lblDurationCaption = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			// The dialog takes its size before the layout is suspended, so the button row of the
			// base moves to the new bottom.
			this.ClientSize = new System.Drawing.Size(384, 304);
			this.gbTask.SuspendLayout();
			this.SuspendLayout();

			this.gbTask.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblProjectCaption, this.lblProject, this.lblTaskCaption, this.lblTask, this.btnChangeTask});
			this.gbTask.Location = new System.Drawing.Point(8, 8);
			this.gbTask.Size = new System.Drawing.Size(368, 72);
			this.gbTask.TabIndex = 0;
			this.gbTask.TabStop = false;
			this.gbTask.Text = resources.GetString("gbTask.Text");

			this.lblProjectCaption.Location = new System.Drawing.Point(8, 20);
			this.lblProjectCaption.Size = new System.Drawing.Size(64, 20);
			this.lblProjectCaption.Text = resources.GetString("lblProjectCaption.Text");
			this.lblProject.Location = new System.Drawing.Point(72, 20);
			this.lblProject.Size = new System.Drawing.Size(208, 20);
			this.lblProject.UseMnemonic = false;
			this.lblTaskCaption.Location = new System.Drawing.Point(8, 44);
			this.lblTaskCaption.Size = new System.Drawing.Size(64, 20);
			this.lblTaskCaption.Text = resources.GetString("lblTaskCaption.Text");
			this.lblTask.Location = new System.Drawing.Point(72, 44);
			this.lblTask.Size = new System.Drawing.Size(208, 20);
			this.lblTask.UseMnemonic = false;
			this.btnChangeTask.Location = new System.Drawing.Point(288, 40);
			this.btnChangeTask.Size = new System.Drawing.Size(72, 24);
			this.btnChangeTask.TabIndex = 0;
			this.btnChangeTask.Text = resources.GetString("btnChangeTask.Text");
			this.btnChangeTask.Click += new System.EventHandler(this.btnChangeTask_Click);

			this.lblStarted.Location = new System.Drawing.Point(8, 96);
			this.lblStarted.Size = new System.Drawing.Size(80, 20);
			this.lblStarted.TabIndex = 1;
			this.lblStarted.Text = resources.GetString("lblStarted.Text");
			this.dtpStarted.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStarted.Location = new System.Drawing.Point(88, 92);
			this.dtpStarted.Size = new System.Drawing.Size(192, 20);
			this.dtpStarted.TabIndex = 2;
			this.dtpStarted.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);

			this.lblFinished.Location = new System.Drawing.Point(8, 124);
			this.lblFinished.Size = new System.Drawing.Size(80, 20);
			this.lblFinished.TabIndex = 3;
			this.lblFinished.Text = resources.GetString("lblFinished.Text");
			this.dtpFinished.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFinished.Location = new System.Drawing.Point(88, 120);
			this.dtpFinished.Size = new System.Drawing.Size(192, 20);
			this.dtpFinished.TabIndex = 4;
			this.dtpFinished.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);

			this.lblDurationCaption.Location = new System.Drawing.Point(8, 152);
			this.lblDurationCaption.Size = new System.Drawing.Size(80, 20);
			this.lblDurationCaption.Text = resources.GetString("lblDurationCaption.Text");
			this.lblDuration.Location = new System.Drawing.Point(88, 152);
			this.lblDuration.Size = new System.Drawing.Size(192, 20);

			this.lblDescription.Location = new System.Drawing.Point(8, 180);
			this.lblDescription.Size = new System.Drawing.Size(200, 16);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(8, 198);
			this.txtDescription.Multiline = true;
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(352, 64);
			this.txtDescription.TabIndex = 6;

			this.errorProvider.ContainerControl = this;

			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gbTask, this.lblStarted, this.dtpStarted, this.lblFinished, this.dtpFinished,
				this.lblDurationCaption, this.lblDuration, this.lblDescription, this.txtDescription});
			this.HelpButtonVisible = true;
			this.Name = "FrmCreateChangeActivity";

			this.gbTask.ResumeLayout(false);
			this.ResumeLayout(false);
		} // InitializeComponent

	} // class FrmCreateChangeActivity
} // namespace Maple
