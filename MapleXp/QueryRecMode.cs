using Cedar;
using MapleXp;

namespace MapleXp
{
	/// <summary>
	/// Mode in which records are queried.
	/// </summary>
	internal enum QueryRecMode
	{
		Browse,
		Modify,
		Internal
	}
}
