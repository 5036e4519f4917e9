/*
 * Delegate for help requests that carry an integer help identifier.
 */
namespace Cedar.Forms {

	public delegate void FwkHelpRequestedEventHandler(int helpId);
}
