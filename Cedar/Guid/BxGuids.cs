namespace Cedar.Guid
{
	/// <summary>
	/// Windows Installer codes of the product and its help components.
	/// </summary>
	/// <remarks>
	/// The real codes are unknown: these are plain fixed GUIDs made for this build, so nothing
	/// installed by Windows Installer matches them.
	/// </remarks>
	public sealed class BxGuids
	{
		private BxGuids() {/*With no instances*/}

		public static System.Guid GetMapleXpGuid()
		{
			return new System.Guid("6F0B3A52-7C1D-4E8A-9B21-3D5E7A90C101");
		}

		public static System.Guid GetMapleXpHelpsGuidPl()
		{
			return new System.Guid("6F0B3A52-7C1D-4E8A-9B21-3D5E7A90C102");
		}

		public static System.Guid GetMapleXpHelpsGuidEn()
		{
			return new System.Guid("6F0B3A52-7C1D-4E8A-9B21-3D5E7A90C103");
		}
	}
}
