/*
 * Lists notify icon version levels, valued 0 to 2 in ascending order.
 */
namespace Cedar.Components
{
	public enum SuperNotifyIconVersion
	{
		VersionPre5			= 0,
		Version5			= 1,
		Version6			= 2
	}
}
