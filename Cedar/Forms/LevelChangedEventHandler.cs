/*
 * Delegate for notifications that carry an integer level value.
 */
namespace Cedar.Forms {

	public delegate void LevelChangedEventHandler(int level);

}
