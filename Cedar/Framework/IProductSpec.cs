namespace Cedar.Framework {

	using System;

	/// <summary>
	/// Descriptive product data supplied by the application.
	/// </summary>
	public interface IProductSpec {

		string ProductName {
			get;
		}

		string ProductEdition {
			get;
		}

		string ProductDescription {
			get;
		} 
		
		string ProductCopyright {
			get;
		}

		Version ProductVersion {
			get;
		}
	}
}
