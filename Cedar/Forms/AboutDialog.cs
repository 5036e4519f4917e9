/*
 * Builds a fixed-size About dialog of five stacked labels and fills them from a product spec. The
 * constructor creates the labels and a bold name font, SetAboutContents must then be called to
 * give them text, and Dispose releases the font the dialog owns.
 */
namespace Cedar.Forms {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Cedar.Framework;
	using Cedar.Services;

	/// <summary>
	/// The About box: the product's name, edition, version, description and copyright.
	/// </summary>
	public class AboutDialog : DialogBoxOk {

		public AboutDialog()
		{
			// The client size is set before any label is added because AddLabel reads
			// ClientSize.Width to size each label.
			this.ClientSize = new Size(360, 224);
			this.fontName = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
			this.lblName = AddLabel(16, 24);
			this.lblName.Font = this.fontName;
			this.lblEdition = AddLabel(40, 16);
			this.lblVersion = AddLabel(60, 16);
			this.lblDescription = AddLabel(88, 48);
			this.lblCopyright = AddLabel(144, 32);
		}

		/// <summary>
		/// Fills the dialog from the contents' product.
		/// </summary>
		public void SetAboutContents(AboutContents contents)
		{
			Dbg.ParameterIsNull(contents, "contents");
			IProductSpec product = contents.ProductSpec;
			Dbg.ConditionNull(product, "About contents without a product");

			// The window title and the version line are formatted from this dialog type's resource
			// strings, while the other labels take the product's text unchanged.
			IResStorage res = ApplicationCore.GetProviderOfResources().GetStorage(typeof(AboutDialog));
			this.Text = res.FormatText("$this.Text", product.ProductName);
			this.lblName.Text = product.ProductName;
			this.lblEdition.Text = product.ProductEdition;
			this.lblVersion.Text = res.FormatText("lblVersion.Text", product.ProductVersion);
			this.lblDescription.Text = product.ProductDescription;
			this.lblCopyright.Text = product.ProductCopyright;
		}

		protected override void Dispose(bool disposing)
		{
			// The bold font belongs to this dialog rather than to any label, so it is released
			// here; the labels are children in Controls.
			if (disposing) fontName.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places a label 16 pixels in from each side at the given top; with the 360-wide client
		/// the label is 328 wide (360 - 32).
		/// </summary>
		Label AddLabel(int top, int height)
		{
			Label label = new Label();
			label.Bounds = new Rectangle(16, top, this.ClientSize.Width - 32, height);
			this.Controls.Add(label);
			return label;
		}

		private Font fontName;
		private Label lblName;
		private Label lblEdition;
		private Label lblVersion;
		private Label lblDescription;
		private Label lblCopyright;
	}
}
