namespace Maple
{
	using System;
	using System.Windows.Forms;
	using Cedar;
	using Cedar.Data.Types;
	using MapleXp;

	/// <summary>
	/// Dialog that shows one task and changes its name, description and quick-link flag (a quick
	/// task is offered in the tray menu). Renaming a root task renames its project. The windows
	/// follow the change through the business events.
	/// </summary>
	public class FrmTaskInfo : Cedar.Forms.DialogBoxOkCancel
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.CheckBox chkQuickLink;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		private IModifyTask bsTask;

		internal FrmTaskInfo( TpInt32 taskId )
		{
			InitializeComponent();
			bsTask = MapleXpApp.GetApp().Business.GetInstanceOfModifyTask( taskId );
			Dbg.ConditionNull( bsTask, "The task to change does not exist" );

			txtName.Text = bsTask.Name.Native;
			txtDescription.Text = bsTask.Description.Native;
			chkQuickLink.Checked = bsTask.QuickLink.Native;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Shows the task over the given window; OK saves the changes.
		/// </summary>
		public static void EditOneTask( Form owner, TpInt32 taskId )
		{
			using( FrmTaskInfo dlg = new FrmTaskInfo( taskId ) )
			{
				dlg.ShowDialog( owner );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaskInfo));
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.chkQuickLink = new System.Windows.Forms.CheckBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			// The dialog takes its size before layout is suspended: Mono moves the anchored
			// buttons of the base dialog only on a resize made while layout runs.
			resources.ApplyResources(this, "$this");
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// txtDescription
			// 
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// chkQuickLink
			// 
			resources.ApplyResources(this.chkQuickLink, "chkQuickLink");
			this.chkQuickLink.Name = "chkQuickLink";
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// FrmTaskInfo
			// 
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.chkQuickLink);
			this.HelpButtonVisible = true;
			this.Name = "FrmTaskInfo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The dialog closes only when the input is valid and the business layer saved the
		/// task; a refusal (e.g. a name in use) is reported and the dialog stays open.
		/// </summary>
		private void btnOk_Click( object sender, System.EventArgs e )
		{
			bool valid = UiValidator.TaskName( errorProvider, txtName );
			valid &= UiValidator.TaskDescription( errorProvider, txtDescription );
			if( !valid ) return;

			bsTask.Name = txtName.Text;
			bsTask.Description = txtDescription.Text;
			bsTask.QuickLink = chkQuickLink.Checked;
			if( ApplicationCore.ExecuteOperation( new OperationRecord( new OperationRecord.RecordCall( bsTask.Save ), AppString.ModifyTaskFailed ) ).Successful )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void OnHelpClicked()
		{
			MapleXpApp.Help( HelpEntry.DialogModifyOneTask );
			base.OnHelpClicked();
		}
	}
}
