/*
 * Shows the installed version, asks a NewVersionManager for the newest stable and development
 * versions, and fetches a change log once the user opens its tab. Load fills lblCurrent and starts
 * the version query, and a 250 ms timer moves the progress bar while the dialog waits. The manager
 * calls back OnVersionLoaded, which stops the bar and either fills the version labels or closes
 * the dialog; it may also start the log download. OnLogLoaded then writes the log into the rich
 * text box, with bold headings. Any failure is kept in ExcCaught for the owner to read after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace MapleXp
{
	/// <summary>
	/// The OK button btnOk is inherited from Cedar.Forms.DialogBoxOk; the rest of the layout and
	/// all localized texts come from this form's resources.
	/// </summary>
	public class NewVersionDialog : Cedar.Forms.DialogBoxOk
	{
		private System.Windows.Forms.GroupBox gbConnecting;
		private System.Windows.Forms.GroupBox gbQuery;
		private System.Windows.Forms.Label lblConnecting;
		private System.Windows.Forms.ProgressBar progressBarChecking;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblCurrent;
		private System.Windows.Forms.Label lblNewStable;
		private System.Windows.Forms.Label lblNewDevelopment;
		private System.Windows.Forms.TabPage tabQueryResult;
		private System.Windows.Forms.TabControl tbControl;
		private System.Windows.Forms.TabPage tabChangeLog;
		private System.Windows.Forms.RichTextBox changeLog;
		private System.Timers.Timer timer;
		private Cedar.Components.TextTranslator textNone;
		private Cedar.Components.TextTranslator textChangeLogLabel;
		private Cedar.Components.TextTranslator textChangeLogDownload;
		private Cedar.Components.TextTranslator textMostRecent;
		private Cedar.Components.TextTranslator textChangeLogStable;
		private Cedar.Components.TextTranslator textChangeLogDevel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Font fontBold = null;
		private Font fontItalic = null;
		/// <summary>
		/// Created before InitializeComponent with this dialog passed in, so it can call
		/// OnVersionLoaded and OnLogLoaded back; it is set to null once disposed.
		/// </summary>
		private NewVersionManager versionManager = null;
		/// <summary>
		/// Holds the failure from whichever query failed; when it is non-null, the dialog has
		/// closed itself.
		/// </summary>
		private Exception excCaught = null;
		/// <summary>
		/// Set in OnVersionLoaded, and true only when the version query succeeded.
		/// </summary>
		private bool verDownloaded = false;
		/// <summary>
		/// Set before the log download starts, so at most one download is ever started.
		/// </summary>
		private bool logDownloaded = false;
		/// <summary>
		/// Set the first time the change log tab is selected, and never cleared.
		/// </summary>
		private bool shouldDownloadLog = false;

		public NewVersionDialog()
		{
			versionManager = new NewVersionManager(this);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Mono does not move the inherited bottom-anchored buttons when InitializeComponent
			// sets the ClientSize with layout suspended; the Help button follows btnOk's row.
			btnOk.Top = ClientSize.Height - 32;

			// The handler is attached here because tbControl only exists once InitializeComponent
			// has run.
			tbControl.SelectedIndexChanged += 
				new EventHandler( tbControl_SelectedIndexChanged );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( versionManager != null )
				{
					versionManager.Dispose();
					versionManager = null;
				}

				// The timer is not in components; closed while counting, it would go on ticking.
				timer.Dispose();

				if( fontBold != null )
				{
					fontBold.Dispose();
					fontBold = null;
				}

				if( fontItalic != null )
				{
					fontItalic.Dispose();
					fontItalic = null;
				}

				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs when the version query completes; the bar is stopped first so it shows full whether
		/// results appear or the dialog closes.
		/// </summary>
		internal void OnVersionLoaded()
		{
			StopCounting();
			DisplayResults();
			// After a failed query the dialog is closing, so no change log is asked for.
			verDownloaded = excCaught == null;
			DownloadLog();
		}

		/// <summary>
		/// Runs when the change log query completes.
		/// </summary>
		internal void OnLogLoaded()
		{
			StopCounting();
			DisplayResultsLog();
		}

		/// <summary>
		/// Shows a full bar to mark the wait as over.
		/// </summary>
		private void StopCounting()
		{
			timer.Stop();
			progressBarChecking.Value = progressBarChecking.Maximum;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(NewVersionDialog));
			this.gbConnecting = new System.Windows.Forms.GroupBox();
			this.progressBarChecking = new System.Windows.Forms.ProgressBar();
			this.lblConnecting = new System.Windows.Forms.Label();
			this.gbQuery = new System.Windows.Forms.GroupBox();
			this.lblNewDevelopment = new System.Windows.Forms.Label();
			this.lblNewStable = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.timer = new System.Timers.Timer();
			this.tbControl = new System.Windows.Forms.TabControl();
			this.tabQueryResult = new System.Windows.Forms.TabPage();
			this.tabChangeLog = new System.Windows.Forms.TabPage();
			this.changeLog = new System.Windows.Forms.RichTextBox();
			this.textNone = new Cedar.Components.TextTranslator(this.components);
			this.textMostRecent = new Cedar.Components.TextTranslator(this.components);
			this.textChangeLogStable = new Cedar.Components.TextTranslator(this.components);
			this.textChangeLogDevel = new Cedar.Components.TextTranslator(this.components);
			this.textChangeLogLabel = new Cedar.Components.TextTranslator(this.components);
			this.textChangeLogDownload = new Cedar.Components.TextTranslator(this.components);
			this.gbConnecting.SuspendLayout();
			this.gbQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
			this.tbControl.SuspendLayout();
			this.tabQueryResult.SuspendLayout();
			this.tabChangeLog.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbConnecting
			// 
			this.gbConnecting.AccessibleDescription = ((string)(resources.GetObject("gbConnecting.AccessibleDescription")));
			this.gbConnecting.AccessibleName = ((string)(resources.GetObject("gbConnecting.AccessibleName")));
			this.gbConnecting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbConnecting.Anchor")));
			this.gbConnecting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbConnecting.BackgroundImage")));
			this.gbConnecting.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.progressBarChecking,
																					   this.lblConnecting});
			this.gbConnecting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbConnecting.Dock")));
			this.gbConnecting.Enabled = ((bool)(resources.GetObject("gbConnecting.Enabled")));
			this.gbConnecting.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbConnecting.Font = ((System.Drawing.Font)(resources.GetObject("gbConnecting.Font")));
			this.gbConnecting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbConnecting.ImeMode")));
			this.gbConnecting.Location = ((System.Drawing.Point)(resources.GetObject("gbConnecting.Location")));
			this.gbConnecting.Name = "gbConnecting";
			this.gbConnecting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbConnecting.RightToLeft")));
			this.gbConnecting.Size = ((System.Drawing.Size)(resources.GetObject("gbConnecting.Size")));
			this.gbConnecting.TabIndex = ((int)(resources.GetObject("gbConnecting.TabIndex")));
			this.gbConnecting.TabStop = false;
			this.gbConnecting.Text = resources.GetString("gbConnecting.Text");
			this.gbConnecting.Visible = ((bool)(resources.GetObject("gbConnecting.Visible")));
			// 
			// progressBarChecking
			// 
			this.progressBarChecking.AccessibleDescription = ((string)(resources.GetObject("progressBarChecking.AccessibleDescription")));
			this.progressBarChecking.AccessibleName = ((string)(resources.GetObject("progressBarChecking.AccessibleName")));
			this.progressBarChecking.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBarChecking.Anchor")));
			this.progressBarChecking.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBarChecking.BackgroundImage")));
			this.progressBarChecking.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBarChecking.Dock")));
			this.progressBarChecking.Enabled = ((bool)(resources.GetObject("progressBarChecking.Enabled")));
			this.progressBarChecking.Font = ((System.Drawing.Font)(resources.GetObject("progressBarChecking.Font")));
			this.progressBarChecking.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBarChecking.ImeMode")));
			this.progressBarChecking.Location = ((System.Drawing.Point)(resources.GetObject("progressBarChecking.Location")));
			this.progressBarChecking.Name = "progressBarChecking";
			this.progressBarChecking.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBarChecking.RightToLeft")));
			this.progressBarChecking.Size = ((System.Drawing.Size)(resources.GetObject("progressBarChecking.Size")));
			this.progressBarChecking.Step = 1;
			this.progressBarChecking.TabIndex = ((int)(resources.GetObject("progressBarChecking.TabIndex")));
			this.progressBarChecking.Text = resources.GetString("progressBarChecking.Text");
			this.progressBarChecking.Visible = ((bool)(resources.GetObject("progressBarChecking.Visible")));
			// 
			// lblConnecting
			// 
			this.lblConnecting.AccessibleDescription = ((string)(resources.GetObject("lblConnecting.AccessibleDescription")));
			this.lblConnecting.AccessibleName = ((string)(resources.GetObject("lblConnecting.AccessibleName")));
			this.lblConnecting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConnecting.Anchor")));
			this.lblConnecting.AutoSize = ((bool)(resources.GetObject("lblConnecting.AutoSize")));
			this.lblConnecting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConnecting.Dock")));
			this.lblConnecting.Enabled = ((bool)(resources.GetObject("lblConnecting.Enabled")));
			this.lblConnecting.Font = ((System.Drawing.Font)(resources.GetObject("lblConnecting.Font")));
			this.lblConnecting.Image = ((System.Drawing.Image)(resources.GetObject("lblConnecting.Image")));
			this.lblConnecting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnecting.ImageAlign")));
			this.lblConnecting.ImageIndex = ((int)(resources.GetObject("lblConnecting.ImageIndex")));
			this.lblConnecting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConnecting.ImeMode")));
			this.lblConnecting.Location = ((System.Drawing.Point)(resources.GetObject("lblConnecting.Location")));
			this.lblConnecting.Name = "lblConnecting";
			this.lblConnecting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConnecting.RightToLeft")));
			this.lblConnecting.Size = ((System.Drawing.Size)(resources.GetObject("lblConnecting.Size")));
			this.lblConnecting.TabIndex = ((int)(resources.GetObject("lblConnecting.TabIndex")));
			this.lblConnecting.Text = resources.GetString("lblConnecting.Text");
			this.lblConnecting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnecting.TextAlign")));
			this.lblConnecting.Visible = ((bool)(resources.GetObject("lblConnecting.Visible")));
			// 
			// gbQuery
			// 
			this.gbQuery.AccessibleDescription = ((string)(resources.GetObject("gbQuery.AccessibleDescription")));
			this.gbQuery.AccessibleName = ((string)(resources.GetObject("gbQuery.AccessibleName")));
			this.gbQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbQuery.Anchor")));
			this.gbQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbQuery.BackgroundImage")));
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.lblNewDevelopment,
																				  this.lblNewStable,
																				  this.lblCurrent,
																				  this.label3,
																				  this.label2,
																				  this.label1});
			this.gbQuery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbQuery.Dock")));
			this.gbQuery.Enabled = ((bool)(resources.GetObject("gbQuery.Enabled")));
			this.gbQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbQuery.Font = ((System.Drawing.Font)(resources.GetObject("gbQuery.Font")));
			this.gbQuery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbQuery.ImeMode")));
			this.gbQuery.Location = ((System.Drawing.Point)(resources.GetObject("gbQuery.Location")));
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbQuery.RightToLeft")));
			this.gbQuery.Size = ((System.Drawing.Size)(resources.GetObject("gbQuery.Size")));
			this.gbQuery.TabIndex = ((int)(resources.GetObject("gbQuery.TabIndex")));
			this.gbQuery.TabStop = false;
			this.gbQuery.Text = resources.GetString("gbQuery.Text");
			this.gbQuery.Visible = ((bool)(resources.GetObject("gbQuery.Visible")));
			// 
			// lblNewDevelopment
			// 
			this.lblNewDevelopment.AccessibleDescription = ((string)(resources.GetObject("lblNewDevelopment.AccessibleDescription")));
			this.lblNewDevelopment.AccessibleName = ((string)(resources.GetObject("lblNewDevelopment.AccessibleName")));
			this.lblNewDevelopment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNewDevelopment.Anchor")));
			this.lblNewDevelopment.AutoSize = ((bool)(resources.GetObject("lblNewDevelopment.AutoSize")));
			this.lblNewDevelopment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNewDevelopment.Dock")));
			this.lblNewDevelopment.Enabled = ((bool)(resources.GetObject("lblNewDevelopment.Enabled")));
			this.lblNewDevelopment.Font = ((System.Drawing.Font)(resources.GetObject("lblNewDevelopment.Font")));
			this.lblNewDevelopment.Image = ((System.Drawing.Image)(resources.GetObject("lblNewDevelopment.Image")));
			this.lblNewDevelopment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewDevelopment.ImageAlign")));
			this.lblNewDevelopment.ImageIndex = ((int)(resources.GetObject("lblNewDevelopment.ImageIndex")));
			this.lblNewDevelopment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNewDevelopment.ImeMode")));
			this.lblNewDevelopment.Location = ((System.Drawing.Point)(resources.GetObject("lblNewDevelopment.Location")));
			this.lblNewDevelopment.Name = "lblNewDevelopment";
			this.lblNewDevelopment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNewDevelopment.RightToLeft")));
			this.lblNewDevelopment.Size = ((System.Drawing.Size)(resources.GetObject("lblNewDevelopment.Size")));
			this.lblNewDevelopment.TabIndex = ((int)(resources.GetObject("lblNewDevelopment.TabIndex")));
			this.lblNewDevelopment.Text = resources.GetString("lblNewDevelopment.Text");
			this.lblNewDevelopment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewDevelopment.TextAlign")));
			this.lblNewDevelopment.Visible = ((bool)(resources.GetObject("lblNewDevelopment.Visible")));
			// 
			// lblNewStable
			// 
			this.lblNewStable.AccessibleDescription = ((string)(resources.GetObject("lblNewStable.AccessibleDescription")));
			this.lblNewStable.AccessibleName = ((string)(resources.GetObject("lblNewStable.AccessibleName")));
			this.lblNewStable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNewStable.Anchor")));
			this.lblNewStable.AutoSize = ((bool)(resources.GetObject("lblNewStable.AutoSize")));
			this.lblNewStable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNewStable.Dock")));
			this.lblNewStable.Enabled = ((bool)(resources.GetObject("lblNewStable.Enabled")));
			this.lblNewStable.Font = ((System.Drawing.Font)(resources.GetObject("lblNewStable.Font")));
			this.lblNewStable.Image = ((System.Drawing.Image)(resources.GetObject("lblNewStable.Image")));
			this.lblNewStable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewStable.ImageAlign")));
			this.lblNewStable.ImageIndex = ((int)(resources.GetObject("lblNewStable.ImageIndex")));
			this.lblNewStable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNewStable.ImeMode")));
			this.lblNewStable.Location = ((System.Drawing.Point)(resources.GetObject("lblNewStable.Location")));
			this.lblNewStable.Name = "lblNewStable";
			this.lblNewStable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNewStable.RightToLeft")));
			this.lblNewStable.Size = ((System.Drawing.Size)(resources.GetObject("lblNewStable.Size")));
			this.lblNewStable.TabIndex = ((int)(resources.GetObject("lblNewStable.TabIndex")));
			this.lblNewStable.Text = resources.GetString("lblNewStable.Text");
			this.lblNewStable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewStable.TextAlign")));
			this.lblNewStable.Visible = ((bool)(resources.GetObject("lblNewStable.Visible")));
			// 
			// lblCurrent
			// 
			this.lblCurrent.AccessibleDescription = ((string)(resources.GetObject("lblCurrent.AccessibleDescription")));
			this.lblCurrent.AccessibleName = ((string)(resources.GetObject("lblCurrent.AccessibleName")));
			this.lblCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCurrent.Anchor")));
			this.lblCurrent.AutoSize = ((bool)(resources.GetObject("lblCurrent.AutoSize")));
			this.lblCurrent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCurrent.Dock")));
			this.lblCurrent.Enabled = ((bool)(resources.GetObject("lblCurrent.Enabled")));
			this.lblCurrent.Font = ((System.Drawing.Font)(resources.GetObject("lblCurrent.Font")));
			this.lblCurrent.Image = ((System.Drawing.Image)(resources.GetObject("lblCurrent.Image")));
			this.lblCurrent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrent.ImageAlign")));
			this.lblCurrent.ImageIndex = ((int)(resources.GetObject("lblCurrent.ImageIndex")));
			this.lblCurrent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCurrent.ImeMode")));
			this.lblCurrent.Location = ((System.Drawing.Point)(resources.GetObject("lblCurrent.Location")));
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCurrent.RightToLeft")));
			this.lblCurrent.Size = ((System.Drawing.Size)(resources.GetObject("lblCurrent.Size")));
			this.lblCurrent.TabIndex = ((int)(resources.GetObject("lblCurrent.TabIndex")));
			this.lblCurrent.Text = resources.GetString("lblCurrent.Text");
			this.lblCurrent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrent.TextAlign")));
			this.lblCurrent.Visible = ((bool)(resources.GetObject("lblCurrent.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
			this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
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
			// timer
			// 
			this.timer.Interval = 250;
			this.timer.SynchronizingObject = this;
			this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
			// 
			// tbControl
			// 
			this.tbControl.AccessibleDescription = ((string)(resources.GetObject("tbControl.AccessibleDescription")));
			this.tbControl.AccessibleName = ((string)(resources.GetObject("tbControl.AccessibleName")));
			this.tbControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tbControl.Alignment")));
			this.tbControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbControl.Anchor")));
			this.tbControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tbControl.Appearance")));
			this.tbControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbControl.BackgroundImage")));
			this.tbControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tabQueryResult,
																					this.tabChangeLog});
			this.tbControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbControl.Dock")));
			this.tbControl.Enabled = ((bool)(resources.GetObject("tbControl.Enabled")));
			this.tbControl.Font = ((System.Drawing.Font)(resources.GetObject("tbControl.Font")));
			this.tbControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbControl.ImeMode")));
			this.tbControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("tbControl.ItemSize")));
			this.tbControl.Location = ((System.Drawing.Point)(resources.GetObject("tbControl.Location")));
			this.tbControl.Name = "tbControl";
			this.tbControl.Padding = ((System.Drawing.Point)(resources.GetObject("tbControl.Padding")));
			this.tbControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbControl.RightToLeft")));
			this.tbControl.SelectedIndex = 0;
			this.tbControl.ShowToolTips = ((bool)(resources.GetObject("tbControl.ShowToolTips")));
			this.tbControl.Size = ((System.Drawing.Size)(resources.GetObject("tbControl.Size")));
			this.tbControl.TabIndex = ((int)(resources.GetObject("tbControl.TabIndex")));
			this.tbControl.Text = resources.GetString("tbControl.Text");
			this.tbControl.Visible = ((bool)(resources.GetObject("tbControl.Visible")));
			// 
			// tabQueryResult
			// 
			this.tabQueryResult.AccessibleDescription = ((string)(resources.GetObject("tabQueryResult.AccessibleDescription")));
			this.tabQueryResult.AccessibleName = ((string)(resources.GetObject("tabQueryResult.AccessibleName")));
			this.tabQueryResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabQueryResult.Anchor")));
			this.tabQueryResult.AutoScroll = ((bool)(resources.GetObject("tabQueryResult.AutoScroll")));
			this.tabQueryResult.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabQueryResult.AutoScrollMargin")));
			this.tabQueryResult.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabQueryResult.AutoScrollMinSize")));
			this.tabQueryResult.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabQueryResult.BackgroundImage")));
			this.tabQueryResult.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.gbQuery});
			this.tabQueryResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabQueryResult.Dock")));
			this.tabQueryResult.Enabled = ((bool)(resources.GetObject("tabQueryResult.Enabled")));
			this.tabQueryResult.Font = ((System.Drawing.Font)(resources.GetObject("tabQueryResult.Font")));
			this.tabQueryResult.ImageIndex = ((int)(resources.GetObject("tabQueryResult.ImageIndex")));
			this.tabQueryResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabQueryResult.ImeMode")));
			this.tabQueryResult.Location = ((System.Drawing.Point)(resources.GetObject("tabQueryResult.Location")));
			this.tabQueryResult.Name = "tabQueryResult";
			this.tabQueryResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabQueryResult.RightToLeft")));
			this.tabQueryResult.Size = ((System.Drawing.Size)(resources.GetObject("tabQueryResult.Size")));
			this.tabQueryResult.TabIndex = ((int)(resources.GetObject("tabQueryResult.TabIndex")));
			this.tabQueryResult.Text = resources.GetString("tabQueryResult.Text");
			this.tabQueryResult.ToolTipText = resources.GetString("tabQueryResult.ToolTipText");
			this.tabQueryResult.Visible = ((bool)(resources.GetObject("tabQueryResult.Visible")));
			// 
			// tabChangeLog
			// 
			this.tabChangeLog.AccessibleDescription = ((string)(resources.GetObject("tabChangeLog.AccessibleDescription")));
			this.tabChangeLog.AccessibleName = ((string)(resources.GetObject("tabChangeLog.AccessibleName")));
			this.tabChangeLog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabChangeLog.Anchor")));
			this.tabChangeLog.AutoScroll = ((bool)(resources.GetObject("tabChangeLog.AutoScroll")));
			this.tabChangeLog.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabChangeLog.AutoScrollMargin")));
			this.tabChangeLog.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabChangeLog.AutoScrollMinSize")));
			this.tabChangeLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabChangeLog.BackgroundImage")));
			this.tabChangeLog.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.changeLog});
			this.tabChangeLog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabChangeLog.Dock")));
			this.tabChangeLog.Enabled = ((bool)(resources.GetObject("tabChangeLog.Enabled")));
			this.tabChangeLog.Font = ((System.Drawing.Font)(resources.GetObject("tabChangeLog.Font")));
			this.tabChangeLog.ImageIndex = ((int)(resources.GetObject("tabChangeLog.ImageIndex")));
			this.tabChangeLog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabChangeLog.ImeMode")));
			this.tabChangeLog.Location = ((System.Drawing.Point)(resources.GetObject("tabChangeLog.Location")));
			this.tabChangeLog.Name = "tabChangeLog";
			this.tabChangeLog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabChangeLog.RightToLeft")));
			this.tabChangeLog.Size = ((System.Drawing.Size)(resources.GetObject("tabChangeLog.Size")));
			this.tabChangeLog.TabIndex = ((int)(resources.GetObject("tabChangeLog.TabIndex")));
			this.tabChangeLog.Text = resources.GetString("tabChangeLog.Text");
			this.tabChangeLog.ToolTipText = resources.GetString("tabChangeLog.ToolTipText");
			this.tabChangeLog.Visible = ((bool)(resources.GetObject("tabChangeLog.Visible")));
			// 
			// changeLog
			// 
			this.changeLog.AccessibleDescription = ((string)(resources.GetObject("changeLog.AccessibleDescription")));
			this.changeLog.AccessibleName = ((string)(resources.GetObject("changeLog.AccessibleName")));
			this.changeLog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("changeLog.Anchor")));
			this.changeLog.AutoSize = ((bool)(resources.GetObject("changeLog.AutoSize")));
			this.changeLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("changeLog.BackgroundImage")));
			this.changeLog.BulletIndent = ((int)(resources.GetObject("changeLog.BulletIndent")));
			this.changeLog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("changeLog.Dock")));
			this.changeLog.Enabled = ((bool)(resources.GetObject("changeLog.Enabled")));
			this.changeLog.Font = ((System.Drawing.Font)(resources.GetObject("changeLog.Font")));
			this.changeLog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("changeLog.ImeMode")));
			this.changeLog.Location = ((System.Drawing.Point)(resources.GetObject("changeLog.Location")));
			this.changeLog.MaxLength = ((int)(resources.GetObject("changeLog.MaxLength")));
			this.changeLog.Multiline = ((bool)(resources.GetObject("changeLog.Multiline")));
			this.changeLog.Name = "changeLog";
			this.changeLog.ReadOnly = true;
			this.changeLog.RightMargin = ((int)(resources.GetObject("changeLog.RightMargin")));
			this.changeLog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("changeLog.RightToLeft")));
			this.changeLog.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("changeLog.ScrollBars")));
			this.changeLog.Size = ((System.Drawing.Size)(resources.GetObject("changeLog.Size")));
			this.changeLog.TabIndex = ((int)(resources.GetObject("changeLog.TabIndex")));
			this.changeLog.Text = resources.GetString("changeLog.Text");
			this.changeLog.Visible = ((bool)(resources.GetObject("changeLog.Visible")));
			this.changeLog.WordWrap = ((bool)(resources.GetObject("changeLog.WordWrap")));
			this.changeLog.ZoomFactor = ((System.Single)(resources.GetObject("changeLog.ZoomFactor")));
			// 
			// textNone
			// 
			this.textNone.ResText = resources.GetString("textNone.ResText");
			// 
			// textMostRecent
			// 
			this.textMostRecent.ResText = resources.GetString("textMostRecent.ResText");
			// 
			// textChangeLogStable
			// 
			this.textChangeLogStable.ResText = resources.GetString("textChangeLogStable.ResText");
			// 
			// textChangeLogDevel
			// 
			this.textChangeLogDevel.ResText = resources.GetString("textChangeLogDevel.ResText");
			// 
			// textChangeLogLabel
			// 
			this.textChangeLogLabel.ResText = resources.GetString("textChangeLogLabel.ResText");
			// 
			// textChangeLogDownload
			// 
			this.textChangeLogDownload.ResText = resources.GetString("textChangeLogDownload.ResText");
			// 
			// NewVersionDialog
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tbControl,
																		  this.gbConnecting});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "NewVersionDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.NewVersionDialog_Load);
			this.Controls.SetChildIndex(this.gbConnecting, 0);
			this.Controls.SetChildIndex(this.tbControl, 0);
			this.gbConnecting.ResumeLayout(false);
			this.gbQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();
			this.tbControl.ResumeLayout(false);
			this.tabQueryResult.ResumeLayout(false);
			this.tabChangeLog.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Starts the 250 ms ticks that move progressBarChecking until StopCounting stops them.
		/// </summary>
		internal void StartTimer()
		{
			Cedar.Dbg.ConditionPositive( timer == null || timer.Enabled,
				"Invalid timer state");
			timer.Start();
		}

		/// <summary>
		/// Runs once when the form first loads, so the installed version is shown before the query
		/// begins.
		/// </summary>
		private void NewVersionDialog_Load(object sender, System.EventArgs e)
		{
			lblCurrent.Text = Cedar.ApplicationCore.GetVersion().ToString();
			versionManager.StartLoadVersion();
		}

		private void DownloadLog()
		{
			// The change log loads only once the version query has finished and the user has
			// opened the change log tab. Both events call this method, so whichever comes second
			// starts the download. The flag is set before starting so later tab switches don't
			// repeat it.
			if( verDownloaded && shouldDownloadLog && !logDownloaded )
			{
				logDownloaded = true;
				// The placeholder text and the label tell the user the log is loading until
				// OnLogLoaded replaces them.
				changeLog.Text = textChangeLogDownload.ResText;
				lblConnecting.Text = textChangeLogLabel.ResText;
				versionManager.StartLoadLog();
			}
		}

		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The timer raises Elapsed on the UI thread through SynchronizingObject, so a tick
			// queued before Stop can still arrive afterwards. This check keeps that tick from
			// moving the bar.
			if( timer.Enabled )
			{
				// With Step 1 every 250 ms, the bar fills and then wraps back to 1, so it keeps
				// moving for as long as the wait lasts.
				if( progressBarChecking.Value >= progressBarChecking.Maximum )
				{
					progressBarChecking.Value = 1;
				}
				else
				{
					progressBarChecking.Value += 1;
				}
			}
		}

		/// <summary>
		/// Reads the results from the manager's VerChecker; a version that is null is shown as the
		/// textNone text through VersionToString.
		/// </summary>
		private void DisplayResults()
		{
			// When the query fails, the dialog stores the exception and closes, and its owner
			// reads it through ExcCaught.
			if( versionManager.VerChecker.ExcCaught != null )
			{
				excCaught = versionManager.VerChecker.ExcCaught;
				Close();
			}
			else
			{
				lblNewStable.Text = VersionToString(versionManager.VerChecker.VersionStable);
				lblNewDevelopment.Text = VersionToString(versionManager.VerChecker.VersionDevelopment);
			}
		}

		/// <summary>
		/// Rebuilds changeLog from the manager's two checkers: on an error the dialog closes, on an
		/// up-to-date install one italic line is shown, and otherwise a stable section is followed
		/// by a development section.
		/// </summary>
		private void DisplayResultsLog()
		{
			NewVersionChecker verChecker = versionManager.VerChecker;
			NewVersionCheckerLog verChkLog = versionManager.VerChkLog;

			Cedar.Dbg.ConditionNull( verChecker, "Version Checker not available" );
			Cedar.Dbg.ConditionNull( verChkLog, "Log Checker not available" );

			// Clear removes the download placeholder before the results are written.
			changeLog.Clear();

			if( verChkLog.ExcCaught != null )
			{
				excCaught = versionManager.VerChkLog.ExcCaught;
				Close();
				return;
			}
			else if( verChkLog.LatestInstalled )
			{
				AppendInFont( textMostRecent.ResText, false );
				return;
			}
		
			Cedar.Dbg.ConditionPositive( verChkLog.LogDevel.Count == 0 &&
				verChkLog.LogStable.Count == 0, "No change log information is available" );

			// The development log continues from where the stable log stopped. For example, with
			// 1.2 installed, stable 1.4 and development 1.5, the headings read "1.2 - 1.4" and
			// then "1.4 - 1.5". With no stable entries, the development log starts at 1.2.
			bool stableAdded = AddChangeLog( true, verChkLog.LogStable, 
				Cedar.ApplicationCore.GetVersion(), verChecker.VersionStable );
			AddChangeLog( false, verChkLog.LogDevel,
				stableAdded ? verChecker.VersionStable : Cedar.ApplicationCore.GetVersion(), 
				verChecker.VersionDevelopment);
		}

		/// <summary>
		/// Appends text and gives only that text the bold or italic font, then resets the font at
		/// the caret.
		/// </summary>
		private void AppendInFont( string text, bool boldOrItalic )
		{
			int start = changeLog.TextLength;
			changeLog.AppendText( text );
			// The appended range is selected so that only the new text gets the font: true gives
			// bold, false italic.
			changeLog.Select(start, text.Length);
			changeLog.SelectionFont = boldOrItalic ? 
				GetFontBold() : GetFontItalic();
			// Text appended later would take the font of the text before it.
			changeLog.Select(changeLog.TextLength, 0);
			changeLog.SelectionFont = changeLog.Font;
		}
	
		/// <summary>
		/// Writes one section: a bold heading, one bullet line per LogEntry as "• Type: Info", then
		/// a blank line. On an empty list it writes nothing and returns false, and
		/// DisplayResultsLog uses that result to choose where the development section starts.
		/// </summary>
		private bool AddChangeLog( bool stable, ArrayList logEntries, Version fromVersion, Version toVersion )
		{
			Cedar.Dbg.ParameterIsNull( logEntries, "logEntries" );

			if( logEntries.Count == 0 )
			{
				return false;
			}

			Cedar.Dbg.ParameterIsNull( fromVersion, "fromVersion" );
			Cedar.Dbg.ParameterIsNull( toVersion, "toVersion" );

			// The label fills {2} and comes first, so a stable range from 1.2 to 1.4 gives the
			// stable label, then " 1.2 - 1.4", then two newlines.
			AppendInFont( string.Format( "{2} {0} - {1}\n\n", 
				fromVersion.ToString(),
				toVersion.ToString(),
				stable ? textChangeLogStable.ResText : textChangeLogDevel.ResText ), true );

			foreach( LogEntry e in logEntries )
			{
				changeLog.AppendText( string.Format("• {0}: {1}", e.Type, e.Info ) );
				changeLog.AppendText("\n");
			}

			changeLog.AppendText("\n");
			return true;
		}

		private Font GetFontBold()
		{
			// The font is created once on first use and disposed in Dispose.
			if( fontBold == null )
			{
				fontBold = new Font( changeLog.Font, FontStyle.Bold );
			}
			return fontBold;
		}

		/// <summary>
		/// Created from changeLog.Font on first use and disposed in Dispose, like the bold font.
		/// </summary>
		private Font GetFontItalic()
		{
			if( fontItalic == null )
			{
				fontItalic = new Font( changeLog.Font, FontStyle.Italic );
			}
			return fontItalic;
		}

		/// <summary>
		/// A null version means the checker reported none, and the textNone text is shown instead.
		/// </summary>
		private string VersionToString( Version v )
		{
			if( v == null )
			{
				return textNone.ResText;
			}
			return v.ToString();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			MapleXpApp.Help( HelpEntry.DialogBoxCheckWeb );
		}

		/// <summary>
		/// Read by the owner after the dialog closes; it is null unless a query failed.
		/// </summary>
		internal Exception ExcCaught
		{ get { return excCaught; } }

		private void tbControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 1 is tabChangeLog, the second page added to tbControl.
			if( tbControl.SelectedIndex != 1 )
			{
				return;
			}
			// This flag can be set before the version query ends; in that case the DownloadLog
			// call in OnVersionLoaded starts the download later.
			shouldDownloadLog = true;
			DownloadLog();
		}
	}
}
