/*
 * Contract for getting the owner form of modal dialogs and checking whether dialogs are locked.
 */
using System.Windows.Forms;

namespace Cedar.Services {

	public interface IWindowManager {

		// Modal dialog
		
		Form	GetModalDialogBoxOwner();
		bool	IsDialogLocked();
	}
}
