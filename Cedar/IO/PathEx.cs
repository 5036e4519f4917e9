/*
 * Tests two path strings for equality as plain text, ignoring letter case.
 */
namespace Cedar.IO
{
	public class PathEx
	{
		private PathEx()  {/*With no instances*/}

		public static bool Compare(string path1, string path2)
		{
			// Two null paths count as equal; separators and relative parts are not normalized.
			return string.Compare(path1, path2, true) == 0;
		}
	}
}
