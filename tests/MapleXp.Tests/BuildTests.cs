namespace MapleXp.Tests
{
	using Xunit;

	public class BuildTests
	{
		[Fact]
		public void CedarPathCompareIgnoresCase()
		{
			Assert.True(Cedar.IO.PathEx.Compare(@"C:\Db\A.MDB", @"c:\db\a.mdb"));
		}
	}
}
