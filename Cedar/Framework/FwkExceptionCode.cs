/*
 * Framework exception codes; GetInstance raises NoApplicationInstance when no application is
 * running.
 */
namespace Cedar.Framework {
							
	internal enum FwkExceptionCode {

		ButtonCartridgeInvalidControl = 0,

		NoApplicationInstance = 1,
	}
}
