namespace Cedar.Forms {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Cedar.Services;

	/// <summary>
	/// Message dialog: a stock icon beside the body text, then label/value pairs of details and,
	/// when added, an OK button. The dialog sizes itself to its texts when it loads.
	/// </summary>
	public class InformationDialog : DialogBox {

		/// <summary>
		/// The body text; its Text is set by the caller.
		/// </summary>
		public Label lblBodyText;

		public InformationDialog()
		{
			this.picIcon = new PictureBox();
			this.picIcon.Bounds = new Rectangle(Gap, Gap, 32, 32);
			this.lblBodyText = new Label();
			this.lblBodyText.Name = "lblBodyText";
			this.Controls.Add(this.picIcon);
			this.Controls.Add(this.lblBodyText);
			this.IdiIcon = IdiIcon.Asterisk;
		}

		/// <summary>
		/// The stock icon shown at the top left.
		/// </summary>
		public IdiIcon IdiIcon {
			get { return idiIcon; }
			set {
				idiIcon = value;
				this.picIcon.Image = GetIcon(value).ToBitmap();
			}
		}

		/// <summary>
		/// Adds the OK button that closes the dialog (also on Enter and Escape).
		/// </summary>
		public void AddOkButton()
		{
			IResStorage res = ApplicationCore.GetProviderOfResources().GetStorage(typeof(InformationDialog));
			this.btnOk = new Button();
			this.btnOk.Text = res.GetString("btnOk.Text");
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(DialogBoxOk.ButtonWidth, DialogBoxOk.ButtonHeight);
			this.btnOk.DialogResult = DialogResult.OK;
			this.Controls.Add(this.btnOk);
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
		}

		/// <summary>
		/// Adds a line of details below the body text: the label, then its value.
		/// </summary>
		public void AddDetailsPair(string label, string value)
		{
			Label lblName = new Label();
			lblName.Text = label;
			Label lblValue = new Label();
			lblValue.Text = value;
			this.Controls.Add(lblName);
			this.Controls.Add(lblValue);
			this.details.Add(new Label[] {lblName, lblValue});
		}

		/// <summary>
		/// Lays out the texts: the body wraps at TextWidth, the labels of the details share one
		/// column, and the OK button sits at the bottom right.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			int left = this.picIcon.Right + Gap;
			int top = Gap;
			this.lblBodyText.Bounds = new Rectangle(left, top, TextWidth, Measure(this.lblBodyText, TextWidth).Height);
			top = Math.Max(this.lblBodyText.Bottom, this.picIcon.Bottom) + Gap;

			int nameWidth = 0;
			foreach (Label[] pair in this.details) {
				nameWidth = Math.Max(nameWidth, Measure(pair[0], TextWidth).Width);
			}
			foreach (Label[] pair in this.details) {
				int valueWidth = TextWidth - nameWidth - Gap / 2;
				int height = Math.Max(Measure(pair[0], nameWidth).Height, Measure(pair[1], valueWidth).Height);
				pair[0].Bounds = new Rectangle(left, top, nameWidth, height);
				pair[1].Bounds = new Rectangle(left + nameWidth + Gap / 2, top, valueWidth, height);
				top += height + Gap / 2;
			}

			int width = left + TextWidth + Gap;
			if (this.btnOk != null) {
				this.btnOk.Location = new Point(width - Gap - this.btnOk.Width, top + Gap / 2);
				top = this.btnOk.Bottom;
			}
			this.ClientSize = new Size(width, top + Gap);
			base.OnLoad(e);
		}

		static Size Measure(Label label, int width)
		{
			return TextRenderer.MeasureText(label.Text, label.Font, new Size(width, 0),
				TextFormatFlags.WordBreak) + new Size(1, 0);
		}

		static Icon GetIcon(IdiIcon icon)
		{
			switch (icon) {
				case IdiIcon.Hand:			return SystemIcons.Hand;
				case IdiIcon.Question:		return SystemIcons.Question;
				case IdiIcon.Exclamation:	return SystemIcons.Exclamation;
				case IdiIcon.Asterisk:		return SystemIcons.Asterisk;
				case IdiIcon.WinLogo:		return SystemIcons.WinLogo;
				default:					return SystemIcons.Application;
			}
		}

		const int Gap = 12;
		const int TextWidth = 320;

		private PictureBox picIcon;
		private Button btnOk = null;
		private IdiIcon idiIcon;
		private System.Collections.ArrayList details = new System.Collections.ArrayList();
	}
}
