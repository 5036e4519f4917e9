/*
 * Shows and controls the running job in one owned tool window. ShowHide creates the single
 * instance in gSingleton, shows it, and only then calls LoadData. LoadData queries the business
 * object and subscribes to its Changed event. From then on every change of the job runs
 * RefreshJob, and a one-second timer keeps the elapsed time current. Each button builds an
 * OperationJob and runs it through ApplicationCore.ExecuteOperation; the button code never
 * refreshes the display itself, the Changed event does. Place, size and view are copied into the
 * window settings while the pad is shown in normal state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cedar;
using Cedar.Data.Types;

namespace Maple
{
	/// <summary>
	/// The job pad: a small tool window owned by the main window (not an MDI child) that shows the
	/// running job and controls it through the business layer: start another task, stop, restart
	/// the last task, cancel, and the job's description. Its close box only hides it; the pad is
	/// closed with the database. The regular view shows the job's details, the compact one a single
	/// line; SettingsStat.WindowJobPadRegular chooses between them.
	/// </summary>
	public class JobPad : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// The only instance. It is null before the first ShowHide and again after Dispose, so the
		/// next ShowHide creates a new pad.
		/// </summary>
		static JobPad gSingleton = null;

		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label lblProjectValue;
		private System.Windows.Forms.Label lblTask;
		private System.Windows.Forms.Label lblTaskValue;
		private System.Windows.Forms.Label lblStarted;
		private System.Windows.Forms.Label lblStartedValue;
		private System.Windows.Forms.Label lblElapsed;
		private System.Windows.Forms.Label lblElapsedValue;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Button btnDescription;
		private System.Windows.Forms.Label lblCompact;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnRestart;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Timer timerElapsed;
		private Cedar.Components.TextTranslator txtNoTask;
		private Cedar.Components.TextTranslator txtCompactRunning;
		private System.ComponentModel.IContainer components = null;

		private MapleXp.IJobPad bsJobPad;
		private MapleXp.WinPrivSettingJobPad winSettings;
		private MapleXp.SettingsStat settingsStat;
		private MapleXp.ActivityDurationFormatter durationFormatter;
		private System.Windows.Forms.ToolBarButton toolbarButton;
		/// <summary>
		/// Set by SetupView and saved as LastViewRegular, so a saved height is reused only in the
		/// view it was taken in.
		/// </summary>
		private bool viewRegular;
		/// <summary>
		/// Stays Empty when there are no valid settings. A Height of 0 keeps the height that
		/// SetupView gave the current view, while the saved width is still restored.
		/// </summary>
		private Size savedClientSize = Size.Empty;
		/// <summary>
		/// The description as last loaded from the business layer; txtDescription_TextChanged
		/// compares the box against it.
		/// </summary>
		private string storedDescription = string.Empty;
		#endregion

		#region Lifetime

		private JobPad(MapleXp.WinPrivSettingJobPad sett, System.Windows.Forms.ToolBarButton button)
		{
			winSettings = sett;
			toolbarButton = button;
			InitializeComponent();

			MapleXp.MapleXpApp app = MapleXp.MapleXpApp.GetApp();
			settingsStat = app.SettingsStat;
			durationFormatter = new MapleXp.ActivityDurationFormatter(settingsStat);
			settingsStat.JobPadRegularChanged += new EventHandler(SettingsStat_JobPadRegularChanged);
			settingsStat.DateTimeFormatterChanged += new EventHandler(SettingsStat_DateTimeFormatterChanged);

			// SetupView runs before the saved size is read because it sets the client height for
			// the view; OnLoad later applies the saved size over it.
			bool regular = settingsStat.WindowJobPadRegular;
			SetupView(regular);
			// Example: 300 by 120 saved in the regular view and the compact view now chosen gives
			// Size(300, 0), so OnLoad sets width 300 and keeps the compact height.
			if (winSettings.ValidCore)
			{
				StartPosition = FormStartPosition.Manual;
				Location = winSettings.location;
				// The saved height belongs to the view it was taken in; the other view keeps its own.
				savedClientSize = new Size(winSettings.clientSize.Width,
					(winSettings.LastViewRegular == regular) ? winSettings.clientSize.Height : 0);
			}

			// Obtained here but not queried until LoadData, after the pad is shown.
			bsJobPad = app.Business.GetInstanceOfJobPad();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				gSingleton = null;
				if (bsJobPad != null)
				{
					bsJobPad.Changed -= new EventHandler(bsJobPad_Changed);
					bsJobPad.Dispose();
				}
				// settingsStat outlives the pad, so without these removals its events would keep
				// calling into the disposed form.
				settingsStat.JobPadRegularChanged -= new EventHandler(SettingsStat_JobPadRegularChanged);
				settingsStat.DateTimeFormatterChanged -= new EventHandler(SettingsStat_DateTimeFormatterChanged);
				// Pops the toolbar button so it matches the closed pad.
				toolbarButton.Pushed = false;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void LoadData()
		{
			// Query runs before the subscription and before RefreshJob, so the first display reads
			// loaded data.
			bsJobPad.Query();
			bsJobPad.Changed += new EventHandler(bsJobPad_Changed);
			RefreshJob();
		}

		/// <summary>
		/// Closes the pad with the database, shown or hidden.
		/// </summary>
		public static void CloseWnd()
		{
			// Does nothing when the pad was never created or is already closed.
			if (gSingleton != null)
			{
				gSingleton.Dispose();
				gSingleton = null;
			}
		}

		/// <summary>
		/// Shows the pad, creating it at the first call, or hides it when it is shown. The toolbar's
		/// toggle button follows the pad's visibility. Failures are reported here, because the
		/// callers have no handler of their own.
		/// </summary>
		public static void ShowHide(Form mdi, System.Windows.Forms.ToolBarButton button, MapleXp.WinPrivSettingJobPad sett)
		{
			Dbg.ParameterIsNull(mdi, "mdi");
			Dbg.ParameterIsNull(button, "button");
			Dbg.ParameterIsNull(sett, "sett");
			try
			{
				// The first call creates the pad; later calls only toggle its visibility.
				if (gSingleton == null)
				{
					try
					{
						gSingleton = new JobPad(sett, button);
						// Shown first: Mono places the error mark, which LoadData sets, only then right.
						gSingleton.Owner = mdi;
						gSingleton.Show();
						gSingleton.LoadData();
					}
					catch
					{	// Clean up on failure
						// Dispose also resets gSingleton, so the next ShowHide tries a fresh
						// creation. The rethrow reaches the outer catch, which reports the
						// failure.
						if (gSingleton != null)
						{
							gSingleton.Dispose();
						}
						throw;
					}
				}
				else
				{
					gSingleton.Visible = !gSingleton.Visible;
				}
			}
			catch (Exception ex)
			{
				ApplicationCore.GetProviderOfNotification().Notify(Notification.GetInstanceOfUnhandledOperEx(ex));
			}
			// Runs after success and after a reported failure; after a failed creation gSingleton
			// is null, so the button ends up unpushed.
			button.Pushed = IsVisible;
		}

		/// <summary>
		/// A pad that exists but is hidden counts as neither visible nor open.
		/// </summary>
		public static bool IsVisible { get { return gSingleton != null && gSingleton.Visible; } }

		public static bool IsOpen { get { return IsVisible; } }

		/// <summary>
		/// The close box hides the pad; only the application's own closing lets it close.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			MapleMDI mdi = Owner as MapleMDI;
			if (mdi == null || !mdi.IsAppClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnClosing(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// A hide from the close box also pops the toolbar button.
			toolbarButton.Pushed = Visible;
			RememberSettings();
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			RememberSettings();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			RememberSettings();
		}

		/// <summary>
		/// Place, size and view are taken while the pad is shown, so they are at hand whenever the
		/// settings are saved.
		/// </summary>
		private void RememberSettings()
		{
			// Minimized, maximized or hidden bounds are never recorded, so the saved values always
			// describe a normal window.
			if (!Visible || WindowState != FormWindowState.Normal) return;

			winSettings.state = FormWindowState.Normal;
			winSettings.location = Location;
			winSettings.clientSize = ClientSize;
			winSettings.LastViewRegular = viewRegular;
			winSettings.ValidCore = true;
			winSettings.ValidData = true;
		}

		/// <summary>
		/// The saved size is set after the form has scaled itself to the font at load, else it
		/// would be scaled a second time. Without saved settings the pad goes near the main
		/// window's upper right corner.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!savedClientSize.IsEmpty)
			{
				// Example: saved 300 by 0 with a current ClientSize of 280 by 70 gives 300 by 70.
				ClientSize = new Size(savedClientSize.Width, (savedClientSize.Height > 0) ? savedClientSize.Height : ClientSize.Height);
			}
			else if (Owner != null)
			{
				// Example: an owner with Left 0 and Right 1000 and a pad 200 wide gives x = max(0,
				// 768) = 768. With a narrow owner, Math.Max keeps the pad at the owner's Left.
				Location = new Point(Math.Max(Owner.Left, Owner.Right - Width - 32), Owner.Top + 96);
			}
		}

		/// <summary>
		/// The compact view hides the details and shows one line above the buttons instead.
		/// </summary>
		private void SetupView(bool regular)
		{
			viewRegular = regular;
			pnlDetails.Visible = regular;
			lblCompact.Visible = !regular;
			// Mono leaves a hidden control out when the pad's width changes; it gets it when shown.
			Control shown = regular ? (Control)pnlDetails : lblCompact;
			// The shown control gets equal margins left and right. Example: client width 300 and
			// Left 8 give a width of 284.
			shown.Width = ClientSize.Width - 2 * shown.Left;
			// The height is the bottom of the shown part plus the button panel. Example:
			// lblCompact.Bottom 30 and pnlButtons.Height 40 give 70. viewRegular is set first, so
			// the size change this triggers records the new view with its height.
			ClientSize = new Size(ClientSize.Width, (regular ? pnlDetails.Bottom : lblCompact.Bottom) + pnlButtons.Height);
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Positions, sizes, anchors and texts all come from the JobPad resources. Enter acts as
		/// btnDescription through AcceptButton. timerElapsed ticks every 1000 ms but is started
		/// only by RefreshJob.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JobPad));
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.lblProject = new System.Windows.Forms.Label();
			this.lblProjectValue = new System.Windows.Forms.Label();
			this.lblTask = new System.Windows.Forms.Label();
			this.lblTaskValue = new System.Windows.Forms.Label();
			this.lblStarted = new System.Windows.Forms.Label();
			this.lblStartedValue = new System.Windows.Forms.Label();
			this.lblElapsed = new System.Windows.Forms.Label();
			this.lblElapsedValue = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnDescription = new System.Windows.Forms.Button();
			this.lblCompact = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnRestart = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.timerElapsed = new System.Windows.Forms.Timer(this.components);
			this.txtNoTask = new Cedar.Components.TextTranslator(this.components);
			this.txtCompactRunning = new Cedar.Components.TextTranslator(this.components);
			this.pnlDetails.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDetails
			// 
			this.pnlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlDetails.Anchor")));
			this.pnlDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lblProject,
																					 this.lblProjectValue,
																					 this.lblTask,
																					 this.lblTaskValue,
																					 this.lblStarted,
																					 this.lblStartedValue,
																					 this.lblElapsed,
																					 this.lblElapsedValue,
																					 this.lblDescription,
																					 this.txtDescription,
																					 this.btnDescription});
			this.pnlDetails.Location = ((System.Drawing.Point)(resources.GetObject("pnlDetails.Location")));
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = ((System.Drawing.Size)(resources.GetObject("pnlDetails.Size")));
			this.pnlDetails.TabIndex = ((int)(resources.GetObject("pnlDetails.TabIndex")));
			// 
			// lblProject
			// 
			this.lblProject.Location = ((System.Drawing.Point)(resources.GetObject("lblProject.Location")));
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = ((System.Drawing.Size)(resources.GetObject("lblProject.Size")));
			this.lblProject.TabIndex = ((int)(resources.GetObject("lblProject.TabIndex")));
			this.lblProject.Text = resources.GetString("lblProject.Text");
			// 
			// lblProjectValue
			// 
			this.lblProjectValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProjectValue.Anchor")));
			this.lblProjectValue.Location = ((System.Drawing.Point)(resources.GetObject("lblProjectValue.Location")));
			this.lblProjectValue.Name = "lblProjectValue";
			this.lblProjectValue.Size = ((System.Drawing.Size)(resources.GetObject("lblProjectValue.Size")));
			this.lblProjectValue.TabIndex = ((int)(resources.GetObject("lblProjectValue.TabIndex")));
			// 
			// lblTask
			// 
			this.lblTask.Location = ((System.Drawing.Point)(resources.GetObject("lblTask.Location")));
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = ((System.Drawing.Size)(resources.GetObject("lblTask.Size")));
			this.lblTask.TabIndex = ((int)(resources.GetObject("lblTask.TabIndex")));
			this.lblTask.Text = resources.GetString("lblTask.Text");
			// 
			// lblTaskValue
			// 
			this.lblTaskValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTaskValue.Anchor")));
			this.lblTaskValue.Location = ((System.Drawing.Point)(resources.GetObject("lblTaskValue.Location")));
			this.lblTaskValue.Name = "lblTaskValue";
			this.lblTaskValue.Size = ((System.Drawing.Size)(resources.GetObject("lblTaskValue.Size")));
			this.lblTaskValue.TabIndex = ((int)(resources.GetObject("lblTaskValue.TabIndex")));
			// 
			// lblStarted
			// 
			this.lblStarted.Location = ((System.Drawing.Point)(resources.GetObject("lblStarted.Location")));
			this.lblStarted.Name = "lblStarted";
			this.lblStarted.Size = ((System.Drawing.Size)(resources.GetObject("lblStarted.Size")));
			this.lblStarted.TabIndex = ((int)(resources.GetObject("lblStarted.TabIndex")));
			this.lblStarted.Text = resources.GetString("lblStarted.Text");
			// 
			// lblStartedValue
			// 
			this.lblStartedValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStartedValue.Anchor")));
			this.lblStartedValue.Location = ((System.Drawing.Point)(resources.GetObject("lblStartedValue.Location")));
			this.lblStartedValue.Name = "lblStartedValue";
			this.lblStartedValue.Size = ((System.Drawing.Size)(resources.GetObject("lblStartedValue.Size")));
			this.lblStartedValue.TabIndex = ((int)(resources.GetObject("lblStartedValue.TabIndex")));
			// 
			// lblElapsed
			// 
			this.lblElapsed.Location = ((System.Drawing.Point)(resources.GetObject("lblElapsed.Location")));
			this.lblElapsed.Name = "lblElapsed";
			this.lblElapsed.Size = ((System.Drawing.Size)(resources.GetObject("lblElapsed.Size")));
			this.lblElapsed.TabIndex = ((int)(resources.GetObject("lblElapsed.TabIndex")));
			this.lblElapsed.Text = resources.GetString("lblElapsed.Text");
			// 
			// lblElapsedValue
			// 
			this.lblElapsedValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblElapsedValue.Anchor")));
			this.lblElapsedValue.Location = ((System.Drawing.Point)(resources.GetObject("lblElapsedValue.Location")));
			this.lblElapsedValue.Name = "lblElapsedValue";
			this.lblElapsedValue.Size = ((System.Drawing.Size)(resources.GetObject("lblElapsedValue.Size")));
			this.lblElapsedValue.TabIndex = ((int)(resources.GetObject("lblElapsedValue.TabIndex")));
			// 
			// lblDescription
			// 
			this.lblDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblDescription.Location")));
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblDescription.Size")));
			this.lblDescription.TabIndex = ((int)(resources.GetObject("lblDescription.TabIndex")));
			this.lblDescription.Text = resources.GetString("lblDescription.Text");
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDescription.Anchor")));
			this.txtDescription.Location = ((System.Drawing.Point)(resources.GetObject("txtDescription.Location")));
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = ((System.Drawing.Size)(resources.GetObject("txtDescription.Size")));
			this.txtDescription.TabIndex = ((int)(resources.GetObject("txtDescription.TabIndex")));
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// btnDescription
			// 
			this.btnDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDescription.Anchor")));
			this.btnDescription.Location = ((System.Drawing.Point)(resources.GetObject("btnDescription.Location")));
			this.btnDescription.Name = "btnDescription";
			this.btnDescription.Size = ((System.Drawing.Size)(resources.GetObject("btnDescription.Size")));
			this.btnDescription.TabIndex = ((int)(resources.GetObject("btnDescription.TabIndex")));
			this.btnDescription.Text = resources.GetString("btnDescription.Text");
			this.btnDescription.Click += new System.EventHandler(this.btnDescription_Click);
			// 
			// lblCompact
			// 
			this.lblCompact.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompact.Anchor")));
			this.lblCompact.Location = ((System.Drawing.Point)(resources.GetObject("lblCompact.Location")));
			this.lblCompact.Name = "lblCompact";
			this.lblCompact.Size = ((System.Drawing.Size)(resources.GetObject("lblCompact.Size")));
			this.lblCompact.TabIndex = ((int)(resources.GetObject("lblCompact.TabIndex")));
			this.lblCompact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlButtons.Anchor")));
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnStart,
																					 this.btnStop,
																					 this.btnRestart,
																					 this.btnCancel,
																					 this.btnHelp});
			this.pnlButtons.Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
			this.pnlButtons.TabIndex = ((int)(resources.GetObject("pnlButtons.TabIndex")));
			// 
			// btnStart
			// 
			this.btnStart.Location = ((System.Drawing.Point)(resources.GetObject("btnStart.Location")));
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = ((System.Drawing.Size)(resources.GetObject("btnStart.Size")));
			this.btnStart.TabIndex = ((int)(resources.GetObject("btnStart.TabIndex")));
			this.btnStart.Text = resources.GetString("btnStart.Text");
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = ((System.Drawing.Point)(resources.GetObject("btnStop.Location")));
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = ((System.Drawing.Size)(resources.GetObject("btnStop.Size")));
			this.btnStop.TabIndex = ((int)(resources.GetObject("btnStop.TabIndex")));
			this.btnStop.Text = resources.GetString("btnStop.Text");
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnRestart
			// 
			this.btnRestart.Location = ((System.Drawing.Point)(resources.GetObject("btnRestart.Location")));
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = ((System.Drawing.Size)(resources.GetObject("btnRestart.Size")));
			this.btnRestart.TabIndex = ((int)(resources.GetObject("btnRestart.TabIndex")));
			this.btnRestart.Text = resources.GetString("btnRestart.Text");
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHelp.Anchor")));
			this.btnHelp.Location = ((System.Drawing.Point)(resources.GetObject("btnHelp.Location")));
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = ((System.Drawing.Size)(resources.GetObject("btnHelp.Size")));
			this.btnHelp.TabIndex = ((int)(resources.GetObject("btnHelp.TabIndex")));
			this.btnHelp.Text = resources.GetString("btnHelp.Text");
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// timerElapsed
			// 
			this.timerElapsed.Interval = 1000;
			this.timerElapsed.Tick += new System.EventHandler(this.timerElapsed_Tick);
			// 
			// txtNoTask
			// 
			this.txtNoTask.ResText = resources.GetString("txtNoTask.ResText");
			// 
			// txtCompactRunning
			// 
			this.txtCompactRunning.ResText = resources.GetString("txtCompactRunning.ResText");
			// 
			// JobPad
			// 
			this.AcceptButton = this.btnDescription;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlDetails,
																		  this.lblCompact,
																		  this.pnlButtons});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "JobPad";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.pnlDetails.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Code

		/// <summary>
		/// Shows the job as the business layer has it now: the running job with its start and
		/// running time, else that no task runs (with the last task, which Restart starts again).
		/// </summary>
		private void RefreshJob()
		{
			MapleXp.IActiveTask task = bsJobPad.ActiveTask;
			bool running = bsJobPad.IsRunning;

			// With no running job but a last task, that task is still shown, and Restart is
			// enabled for it.
			lblProjectValue.Text = (task != null) ? task.ProjectName.Native : string.Empty;
			lblTaskValue.Text = (task != null) ? task.TaskName.Native : string.Empty;
			lblStartedValue.Text = running
				? task.StartedOn.Native.ToString(MapleXp.LanguageHelper.DateTimeFormatProvider()) : string.Empty;
			// storedDescription is set before the text, so the TextChanged that the assignment may
			// raise finds no difference and leaves btnDescription off.
			storedDescription = (task != null) ? task.Description.Native : string.Empty;
			txtDescription.Text = storedDescription;
			txtDescription.Enabled = task != null;
			// Clears a length error left from earlier typing, since the text was just reset.
			errorProvider.SetError(txtDescription, string.Empty);

			btnStop.Enabled = running;
			btnCancel.Enabled = running;
			btnRestart.Enabled = (task != null) && !running;
			btnDescription.Enabled = false;
			// The timer runs only while a job runs. The direct RefreshElapsed call fills the
			// labels without waiting a second.
			timerElapsed.Enabled = running;
			RefreshElapsed();
		}

		private void RefreshElapsed()
		{
			if (bsJobPad.IsRunning)
			{
				MapleXp.IActiveTask task = bsJobPad.ActiveTask;
				// Project, task and elapsed time are passed to the txtCompactRunning pattern as
				// arguments 0, 1 and 2.
				string elapsed = durationFormatter.FormatWithSecs(DateTime.Now - task.StartedOn.Native);
				lblElapsedValue.Text = elapsed;
				lblCompact.Text = string.Format(txtCompactRunning.ResText, task.ProjectName.Native, task.TaskName.Native, elapsed);
			}
			else
			{
				lblElapsedValue.Text = txtNoTask.ResText;
				lblCompact.Text = txtNoTask.ResText;
			}
		}

		/// <summary>
		/// The description as typed, checked for length; false (with the error shown) when too long.
		/// </summary>
		private bool GetDescription(out TpString desc)
		{
			desc = TpString.Null;
			// A disabled box, which means no task, yields Null and success. Stop and Restart then
			// send Null, and Describe returns early.
			if (!txtDescription.Enabled) return true;
			if (!MapleXp.UiValidator.JobDescription(errorProvider, txtDescription)) return false;
			desc = txtDescription.Text;
			return true;
		}

		/// <summary>
		/// Runs a job operation; an activity it logged is opened for review when the settings ask
		/// for it.
		/// </summary>
		private void ExecuteJobOperation(OperationJob op)
		{
			INotification result = ApplicationCore.ExecuteOperation(op);
			// Restart, Cancel and Describe never set AddedActivityId, which keeps its initial
			// TpInt32.Null.
			if (result.Successful && op.AddedActivityId.IsValid && settingsStat.ReviewActivityWhenFromJobPad)
			{
				FrmCreateChangeActivity.StartAsReview(op.AddedActivityId);
			}
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			TpString descOld;
			// The running job's description is checked before the chooser opens, so too-long text
			// stops the start before any dialog appears.
			if (!GetDescription(out descOld)) return;

			MapleXp.IChosenTask chosenTask;
			using (MapleXp.TaskChooser dlg = new MapleXp.TaskChooser())
			{
				// Preselects the current task, or nothing when there is none.
				dlg.Initialize((bsJobPad.ActiveTask != null) ? bsJobPad.ActiveTask.TaskId : TpInt32.Null);
				// Over the main window: centred on the small pad it may leave the screen.
				if (Cedar.Forms.DialogBoxStack.ShowDialogBox(dlg, (Owner != null) ? Owner : this) != DialogResult.OK) return;
				chosenTask = dlg.ChosenTask;
			}
			// The dialog is already disposed here; only chosenTask is kept from it.
			ExecuteJobOperation(new OperationJob(JobAction.Start, descOld, chosenTask));
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			TpString desc;
			if (!GetDescription(out desc)) return;
			ExecuteJobOperation(new OperationJob(JobAction.Stop, desc, null));
		}

		private void btnRestart_Click(object sender, System.EventArgs e)
		{
			TpString desc;
			if (!GetDescription(out desc)) return;
			ExecuteJobOperation(new OperationJob(JobAction.Restart, desc, null));
		}

		/// <summary>
		/// The business layer asks first when PolicyCancelJob says so.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel sends no description, so the text box is not validated.
			ExecuteJobOperation(new OperationJob(JobAction.Cancel, TpString.Null, null));
		}

		private void btnDescription_Click(object sender, System.EventArgs e)
		{
			TpString desc;
			if (!GetDescription(out desc) || desc.IsNull) return;
			ExecuteJobOperation(new OperationJob(JobAction.Describe, desc, null));
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			// False whenever the box is disabled, even if the text differs.
			btnDescription.Enabled = txtDescription.Enabled && txtDescription.Text != storedDescription;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			MapleXp.MapleXpApp.Help(MapleXp.HelpEntry.DialogJobPadActivity);
		}

		/// <summary>
		/// Mono hands F1's help request to the focused control only: the key gives it to the pad.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Every key other than F1 takes the normal route.
			if (keyData != Keys.F1) return base.ProcessCmdKey(ref msg, keyData);
			OnHelpRequested(new HelpEventArgs(MousePosition));
			// Returning true keeps F1 from being processed again by the focused control.
			return true;
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			MapleXp.MapleXpApp.Help(MapleXp.HelpEntry.DialogJobPadActivity);
			hevent.Handled = true;
		}

		private void timerElapsed_Tick(object sender, System.EventArgs e)
		{
			RefreshElapsed();
		}

		/// <summary>
		/// Any change of the job, made here or elsewhere (tray, task tree, another pad).
		/// </summary>
		private void bsJobPad_Changed(object sender, EventArgs e)
		{
			RefreshJob();
		}

		private void SettingsStat_JobPadRegularChanged(object sender, EventArgs e)
		{
			// The re-layout changes ClientSize, so OnSizeChanged records the new view and height.
			SetupView(settingsStat.WindowJobPadRegular);
		}

		private void SettingsStat_DateTimeFormatterChanged(object sender, EventArgs e)
		{
			// Rebuilds the start time text with the new format; durationFormatter reads
			// settingsStat itself.
			RefreshJob();
		}

		#endregion

		#region Operations

		/// <summary>
		/// Describe is the default branch in both switches of OperationJob.
		/// </summary>
		private enum JobAction { Start, Stop, Restart, Cancel, Describe }

		/// <summary>
		/// One job operation of the pad; Start logs the running job with desc and starts the chosen
		/// task without a description, Stop logs it with desc, Restart starts the last task again.
		/// </summary>
		private sealed class OperationJob : FwkOperation
		{
			private JobAction action;
			private TpString desc;
			private MapleXp.IChosenTask task;
			/// <summary>
			/// Stays Null unless JobStart or JobStop fills it.
			/// </summary>
			private TpInt32 addedActivityId = TpInt32.Null;

			internal OperationJob(JobAction action, TpString desc, MapleXp.IChosenTask task)
			{
				Dbg.ConditionPositive(action == JobAction.Start && task == null, "A task to start was expected");
				this.action = action;
				this.desc = desc;
				this.task = task;
			}

			internal TpInt32 AddedActivityId { get { return addedActivityId; } }

			public override INotification Execute()
			{
				MapleXp.IxBusiness business = MapleXp.MapleXpApp.GetApp().Business;
				switch (action)
				{
					case JobAction.Start:
						// desc goes with the job being logged; the new task starts with
						// TpString.Empty as its description.
						return business.JobStart(task.TaskId, desc, TpString.Empty, out addedActivityId);
					case JobAction.Stop:
						return business.JobStop(desc, out addedActivityId);
					case JobAction.Restart:
						return business.JobRestart(desc);
					case JobAction.Cancel:
						return business.JobCancel();
					default:
						return business.JobChangeDescription(desc);
				}
			}

			public override string ExceptionDescription
			{
				get
				{
					MapleXp.MapleXpApp app = MapleXp.MapleXpApp.GetApp();
					switch (action)
					{
						case JobAction.Start:
							return app.GetFormattedString(MapleXp.AppString.SwitchToTaskFailed, task.ProjectName.Native + " - " + task.Name.Native);
						case JobAction.Stop:
							return app.GetFormattedString(MapleXp.AppString.StopCurrentTaskFailed);
						case JobAction.Restart:
							return app.GetFormattedString(MapleXp.AppString.StartCurrentTaskFailed);
						case JobAction.Cancel:
							return app.GetFormattedString(MapleXp.AppString.CancelCurrentTaskFailed);
						default:
							// Describe has no failure text of its own.
							return null;
					}
				}
			}

			protected override bool ShowWaitCursor
			{
				// The wait cursor is shown for every action, Cancel and Describe included.
				get { return true; }
			}
		}

		#endregion
	}
}
