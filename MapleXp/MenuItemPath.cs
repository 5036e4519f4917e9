/*
 * Menu item that keeps a path and shows it with a number prefix: index 2 with path "x.mdb"
 * displays "2. x.mdb".
 */
using System.Windows.Forms;

namespace MapleXp
{
	/// <summary>
	/// Summary description for MenuItemPath.
	/// </summary>
	class MenuItemPath : MenuItem
	{
		string	path = null;
		internal string Path
		{
			get {return path;}
		}
		public MenuItemPath(int index, string path) : base(string.Format("{0}. {1}", index, path))
		{
			this.path = path;
		}
		public MenuItemPath() : base()
		{
			this.path	= null;
		}
	}
}
