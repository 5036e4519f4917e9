namespace Maple
{
	using System;
	using System.Windows.Forms;
	using Cedar;
	using MapleXp;

	/// <summary>
	/// Dialog that creates one project from its name and description. The project windows learn of
	/// the new project through the business events, so the caller gets nothing back.
	/// </summary>
	public class FrmCreateProject : Cedar.Forms.DialogBoxOkCancel
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		private INewProject bsProject;

		internal FrmCreateProject()
		{
			InitializeComponent();
			bsProject = MapleXpApp.GetApp().Business.GetInstanceOfNewProject();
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
		/// Shows the dialog over the given window; OK creates the project.
		/// </summary>
		public static void CreateOneProject( Form owner )
		{
			using( FrmCreateProject dlg = new FrmCreateProject() )
			{
				dlg.ShowDialog( owner );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateProject));
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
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
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// FrmCreateProject
			// 
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.HelpButtonVisible = true;
			this.Name = "FrmCreateProject";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The dialog closes only when the input is valid and the business layer created the
		/// project; a refusal (e.g. a name in use) is reported and the dialog stays open.
		/// </summary>
		private void btnOk_Click( object sender, System.EventArgs e )
		{
			bool valid = UiValidator.ProjectName( errorProvider, txtName );
			valid &= UiValidator.ProjectDescription( errorProvider, txtDescription );
			if( !valid ) return;

			bsProject.Name = txtName.Text;
			bsProject.Description = txtDescription.Text;
			if( ApplicationCore.ExecuteOperation( new OperationRecord( new OperationRecord.RecordCall( bsProject.Create ), AppString.CreateProjectFailed ) ).Successful )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void OnHelpClicked()
		{
			MapleXpApp.Help( HelpEntry.DialogCreateOneProject );
			base.OnHelpClicked();
		}
	}
}
