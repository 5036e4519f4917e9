namespace Maple
{
	using System;
	using System.Windows.Forms;
	using Cedar;
	using Cedar.Data.Types;
	using MapleXp;

	/// <summary>
	/// Dialog that shows one project and changes its name, description and archival flag. The
	/// project windows follow the change through the business events.
	/// </summary>
	public class FrmProjectInfo : Cedar.Forms.DialogBoxOkCancel
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblCreated;
		private System.Windows.Forms.Label lblCreatedValue;
		private System.Windows.Forms.CheckBox chkArchival;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		private IModifyProject bsProject;

		internal FrmProjectInfo( TpInt32 projectId )
		{
			InitializeComponent();
			bsProject = MapleXpApp.GetApp().Business.GetInstanceOfModifyProject( projectId );
			Dbg.ConditionNull( bsProject, "The project to change does not exist" );

			txtName.Text = bsProject.Name.Native;
			txtDescription.Text = bsProject.Description.Native;
			lblCreatedValue.Text = bsProject.Created.Native.ToString( LanguageHelper.DateFormatProvider() );
			chkArchival.Checked = bsProject.Archival.Native;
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
		/// Shows the project over the given window; OK saves the changes.
		/// </summary>
		public static void EditOneProject( Form owner, TpInt32 projectId )
		{
			using( FrmProjectInfo dlg = new FrmProjectInfo( projectId ) )
			{
				dlg.ShowDialog( owner );
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectInfo));
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblCreated = new System.Windows.Forms.Label();
			this.lblCreatedValue = new System.Windows.Forms.Label();
			this.chkArchival = new System.Windows.Forms.CheckBox();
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
			// lblCreated
			// 
			resources.ApplyResources(this.lblCreated, "lblCreated");
			this.lblCreated.Name = "lblCreated";
			// 
			// lblCreatedValue
			// 
			resources.ApplyResources(this.lblCreatedValue, "lblCreatedValue");
			this.lblCreatedValue.Name = "lblCreatedValue";
			// 
			// chkArchival
			// 
			resources.ApplyResources(this.chkArchival, "chkArchival");
			this.chkArchival.Name = "chkArchival";
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// FrmProjectInfo
			// 
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblCreated);
			this.Controls.Add(this.lblCreatedValue);
			this.Controls.Add(this.chkArchival);
			this.HelpButtonVisible = true;
			this.Name = "FrmProjectInfo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// The dialog closes only when the input is valid and the business layer saved the
		/// project; a refusal (e.g. a name in use) is reported and the dialog stays open.
		/// </summary>
		private void btnOk_Click( object sender, System.EventArgs e )
		{
			bool valid = UiValidator.ProjectName( errorProvider, txtName );
			valid &= UiValidator.ProjectDescription( errorProvider, txtDescription );
			if( !valid ) return;

			bsProject.Name = txtName.Text;
			bsProject.Description = txtDescription.Text;
			bsProject.Archival = chkArchival.Checked;
			if( ApplicationCore.ExecuteOperation( new OperationRecord( new OperationRecord.RecordCall( bsProject.Save ), AppString.ModifyProjectFailed ) ).Successful )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		protected override void OnHelpClicked()
		{
			MapleXpApp.Help( HelpEntry.DialogModifyOneProject );
			base.OnHelpClicked();
		}
	}
}
