namespace MapleXp
{
	/// <summary>
	/// What the About box of MapleXp shows: the product that SetProductSpec names
	/// (MapleXpApp.ApplicationDesc).
	/// </summary>
	internal class AboutContents : Cedar.Forms.AboutContents
	{
	}
}
