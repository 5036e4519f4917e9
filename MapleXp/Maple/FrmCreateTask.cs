namespace Maple
{
	using System;
	using System.Windows.Forms;
	using Cedar;
	using Cedar.Data.Types;
	using MapleXp;

	/// <summary>
	/// Dialog that creates one task under a given task (the root task stands for the project).
	/// The task trees learn of the new task through the business events.
	/// </summary>
	public class FrmCreateTask : Cedar.Forms.DialogBoxOkCancel
	{
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label lblProjectName;
		private System.Windows.Forms.Label lblParent;
		private System.Windows.Forms.Label lblParentName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.CheckBox chkQuickLink;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		private INewTask bsTask;

		internal FrmCreateTask( TpInt32 parentTaskId )
		{
			InitializeComponent();
			IxBusiness biz = MapleXpApp.GetApp().Business;
			IChosenTask parent = biz.GetInstanceOfChosenTask( parentTaskId );
			Dbg.ConditionNull( parent, "The parent task does not exist" );
			lblProjectName.Text = parent.ProjectName.Native;
			lblParentName.Text = parent.Name.Native;
			bsTask = biz.GetInstanceOfNewTask( parentTaskId );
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
		/// Shows the dialog over the given window; OK creates the task under parentTaskId.
		/// </summary>
		public static void CreateOneTask( Form owner, TpInt32 parentTaskId )
		{
			using( FrmCreateTask dlg = new FrmCreateTask( parentTaskId ) )
			{
				dlg.ShowDialog( owner );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateTask));
			this.lblProject = new System.Windows.Forms.Label();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.lblParent = new System.Windows.Forms.Label();
			this.lblParentName = new System.Windows.Forms.Label();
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
			// lblProject
			// 
			resources.ApplyResources(this.lblProject, "lblProject");
			this.lblProject.Name = "lblProject";
			// 
			// lblProjectName
			// 
			resources.ApplyResources(this.lblProjectName, "lblProjectName");
			this.lblProjectName.Name = "lblProjectName";
			// 
			// lblParent
			// 
			resources.ApplyResources(this.lblParent, "lblParent");
			this.lblParent.Name = "lblParent";
			// 
			// lblParentName
			// 
			resources.ApplyResources(this.lblParentName, "lblParentName");
			this.lblParentName.Name = "lblParentName";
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
			// FrmCreateTask
			// 
			this.Controls.Add(this.lblProject);
			this.Controls.Add(this.lblProjectName);
			this.Controls.Add(this.lblParent);
			this.Controls.Add(this.lblParentName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.chkQuickLink);
			this.HelpButtonVisible = true;
			this.Name = "FrmCreateTask";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The dialog closes only when the input is valid and the business layer created the
		/// task; a refusal (e.g. a name in use under the same parent) is reported and the dialog
		/// stays open.
		/// </summary>
		private void btnOk_Click( object sender, System.EventArgs e )
		{
			bool valid = UiValidator.TaskName( errorProvider, txtName );
			valid &= UiValidator.TaskDescription( errorProvider, txtDescription );
			if( !valid ) return;

			bsTask.Name = txtName.Text;
			bsTask.Description = txtDescription.Text;
			bsTask.QuickLink = chkQuickLink.Checked;
			if( ApplicationCore.ExecuteOperation( new OperationRecord( new OperationRecord.RecordCall( bsTask.Create ), AppString.CreateTaskFailed ) ).Successful )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void OnHelpClicked()
		{
			MapleXpApp.Help( HelpEntry.DialogCreateOneTask );
			base.OnHelpClicked();
		}
	}
}
