/*
 * Application description whose name, edition and description text are read from this class's
 * embedded resources when it is constructed.
 */
using Cedar.Components;
using System.ComponentModel;
using System.Resources;

namespace MapleXp
{
	/// <summary>
	/// Description of MapleXpAppDesc.
	/// </summary>
	internal class MapleXpAppDesc : ApplicationDesc
	{
		public MapleXpAppDesc() : base()
		{
			InitializeComponent();
		}
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(MapleXpAppDesc));
			ApplicationDescription = resources.GetString("$this.ApplicationDescription");
			ApplicationEdition		= resources.GetString("$this.ApplicationEdition");
			ApplicationName			= resources.GetString("$this.ApplicationName");
		}
	}
}
