namespace Cedar.Forms {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Cedar.Services;

	/// <summary>
	/// Dialog with an OK button at the bottom right and a Help button at the bottom left, hidden
	/// until HelpButtonVisible is set. The buttons keep to the bottom corners when a derived dialog
	/// sets its own ClientSize; F1 asks for help as the Help button does.
	/// </summary>
	public class DialogBoxOk : DialogBox {

		// Layout of the bottom button row (8-pixel grid of the default client size)

		internal const int ButtonTop = 384;
		internal const int ButtonWidth = 64;
		internal const int ButtonHeight = 24;

		/// <summary>
		/// Created here; derived designer code may set its DialogResult, style, place, tab index
		/// and Click handler.
		/// </summary>
		protected Button btnOk;

		/// <summary>
		/// Raised when the user asks for help with the Help button or F1.
		/// </summary>
		public event EventHandler HelpClicked;

		public DialogBoxOk()
		{
			IResStorage res = ApplicationCore.GetProviderOfResources().GetStorage(typeof(DialogBoxOk));
			this.ClientSize = new Size(384, 416);

			this.btnOk = AddButton(res.GetString("btnOk.Text"), 312, 100, DialogResult.OK, AnchorStyles.Right);
			this.btnOk.Name = "btnOk";
			this.btnHelp = AddButton(res.GetString("btnHelp.Text"), 8, 102, DialogResult.None, AnchorStyles.Left);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Visible = false;
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
		}

		/// <summary>
		/// Shows or hides the Help button; F1 asks for help only while it is shown.
		/// </summary>
		public bool HelpButtonVisible {
			get { return helpButtonVisible; }
			// Mono does not move a hidden anchored button when the dialog sets its own size, so
			// the Help button takes the OK button's row when it is shown.
			set { helpButtonVisible = value; btnHelp.Top = btnOk.Top; btnHelp.Visible = value; }
		}

		/// <summary>
		/// Raises HelpClicked; derived dialogs show their own help topic here.
		/// </summary>
		protected virtual void OnHelpClicked()
		{
			EventHandler handler = HelpClicked;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			if (helpButtonVisible) {
				hevent.Handled = true;
				OnHelpClicked();
			}
			base.OnHelpRequested(hevent);
		}

		/// <summary>
		/// Adds a button of the bottom row, anchored to the bottom and the given side.
		/// </summary>
		internal Button AddButton(string text, int left, int tabIndex, DialogResult result, AnchorStyles side)
		{
			Button button = new Button();
			button.Text = text;
			button.Bounds = new Rectangle(left, ButtonTop, ButtonWidth, ButtonHeight);
			button.Anchor = AnchorStyles.Bottom | side;
			button.TabIndex = tabIndex;
			button.DialogResult = result;
			this.Controls.Add(button);
			return button;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			OnHelpClicked();
		}

		private Button btnHelp;

		private bool helpButtonVisible = false;
	}
}
