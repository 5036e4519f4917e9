namespace Cedar.Design
{
	/// <summary>
	/// Container of constants related to Windows-Form designer.
	/// </summary>
	public class Designer
	{
		/// <summary>
		/// Default (root)  category name for Cedar.FX controls.
		/// </summary>
		public const string CedarDesignCategory = "The Cedar Framework";

		/// <summary>
		/// Private constructor: the class only holds constants.
		/// </summary>
		private Designer() {/*With no instances*/}
	}
}
