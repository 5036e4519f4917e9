namespace Cedar.Forms {
	using Cedar.Framework;

	/// <summary>
	/// What the About dialog shows; the application derives its own contents from it.
	/// </summary>
	public class AboutContents {

		/// <summary>
		/// The product whose name, edition, version, description and copyright are shown.
		/// </summary>
		public IProductSpec ProductSpec {
			get { return productSpec; }
		}

		public void SetProductSpec(IProductSpec productSpec)
		{
			this.productSpec = productSpec;
		}

		private IProductSpec productSpec = null;
	}
}
