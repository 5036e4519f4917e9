/*
 * Contract for enabling, disabling and resetting the wait cursor.
 */
namespace Cedar.Services {

	public interface ICursorManager {
		
		void WaitCursorEnable();
		void WaitCursorDisable();
		void WaitCursorReset();
	}
}
