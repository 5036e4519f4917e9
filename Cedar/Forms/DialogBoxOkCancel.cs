namespace Cedar.Forms {
	using System.Drawing;
	using System.Windows.Forms;

	using Cedar.Services;

	/// <summary>
	/// Dialog with OK and Cancel at the bottom right; Escape cancels.
	/// </summary>
	public class DialogBoxOkCancel : DialogBoxOk {

		protected Button btnCancel;

		public DialogBoxOkCancel()
		{
			IResStorage res = ApplicationCore.GetProviderOfResources().GetStorage(typeof(DialogBoxOkCancel));

			this.btnOk.Location = new Point(240, ButtonTop);
			this.btnCancel = AddButton(res.GetString("btnCancel.Text"), 312, 101, DialogResult.Cancel, AnchorStyles.Right);
			this.btnCancel.Name = "btnCancel";
			this.CancelButton = this.btnCancel;
		}

		/// <summary>
		/// Lets the dialog refuse OK until its input is complete.
		/// </summary>
		public bool BtnOkEnabled {
			get { return btnOk.Enabled; }
			set { btnOk.Enabled = value; }
		}
	}
}
