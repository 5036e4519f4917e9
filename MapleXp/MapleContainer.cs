using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MapleXp
{
	/// <summary>
	/// Container of a window's components that knows the window: a component sited in it gets
	/// the owner form when it asks its site for a Form or an IWin32Window.
	/// </summary>
	internal class MapleContainer : Container
	{
		private Form owner;

		public MapleContainer(Form owner)
		{
			Cedar.Dbg.ParameterIsNull(owner, "owner");
			this.owner = owner;
		}

		protected override object GetService(Type service)
		{
			if (service == typeof(Form) || service == typeof(IWin32Window)) return owner;
			return base.GetService(service);
		}
	}
}
