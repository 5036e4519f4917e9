using Cedar;
using MapleXp;

namespace MapleXp
{
	/// <summary>
	/// Mode in which records are queried recursively.
	/// </summary>
	internal enum QueryRecMode
	{
		Browse,
		Modify,
		Internal
	}
}
