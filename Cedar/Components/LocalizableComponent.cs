using System.ComponentModel;

namespace Cedar.Components
{
	/// <summary>
	/// Base of the components whose [Localizable] properties are read from their resources
	/// by the derived class.
	/// </summary>
	public class LocalizableComponent : Component
	{
		public LocalizableComponent() {}
	}
}
