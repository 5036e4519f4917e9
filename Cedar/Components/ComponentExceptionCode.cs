/*
 * Lists component exception codes, including one for an overlong tool tip.
 */
namespace Cedar.Components {

	internal enum ComponentExceptionCode {

		ToolTipTooLong = 0,
	}
}
