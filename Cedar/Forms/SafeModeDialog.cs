namespace Cedar.Forms {
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	/// <summary>
	/// Asks whether to go on starting in safe mode: Yes goes on, No (or closing) stops. It is shown
	/// before the resources provider and the window manager are set up, so it reads its own
	/// resources directly.
	/// </summary>
	public class SafeModeDialog : DialogBox {

		public SafeModeDialog()
		{
			ResourceManager resources = new ResourceManager(typeof(SafeModeDialog));
			this.Text = resources.GetString("$this.Text");
			this.ClientSize = new Size(376, 112);
			this.StartPosition = FormStartPosition.CenterScreen;

			PictureBox picIcon = new PictureBox();
			picIcon.Bounds = new Rectangle(12, 12, 32, 32);
			picIcon.Image = SystemIcons.Question.ToBitmap();
			Label lblQuestion = new Label();
			lblQuestion.Bounds = new Rectangle(56, 12, 308, 56);
			lblQuestion.Text = resources.GetString("lblQuestion.Text");
			Button btnYes = new Button();
			btnYes.Bounds = new Rectangle(232, 76, DialogBoxOk.ButtonWidth, DialogBoxOk.ButtonHeight);
			btnYes.Text = resources.GetString("btnYes.Text");
			btnYes.DialogResult = DialogResult.Yes;
			Button btnNo = new Button();
			btnNo.Bounds = new Rectangle(300, 76, DialogBoxOk.ButtonWidth, DialogBoxOk.ButtonHeight);
			btnNo.Text = resources.GetString("btnNo.Text");
			btnNo.DialogResult = DialogResult.No;

			this.Controls.AddRange(new Control[] {picIcon, lblQuestion, btnYes, btnNo});
			this.AcceptButton = btnYes;
			this.CancelButton = btnNo;
		}
	}
}
