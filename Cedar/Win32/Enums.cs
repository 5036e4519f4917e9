using System;

namespace Cedar.Win32
{
	/// <summary>
	/// Window messages (WM_*).
	/// </summary>
	public enum WmMessage
	{
		NULL			= 0x0000,
		CLOSE			= 0x0010,
		COMMAND			= 0x0111,
		MOUSEMOVE		= 0x0200,
		LBUTTONDOWN		= 0x0201,
		LBUTTONUP		= 0x0202,
		LBUTTONDBLCLK	= 0x0203,
		RBUTTONDOWN		= 0x0204,
		RBUTTONUP		= 0x0205,
		RBUTTONDBLCLK	= 0x0206,
	}

	/// <summary>
	/// Messages sent by the shell about a notification icon's balloon (NIN_*).
	/// </summary>
	public enum NinMessages
	{
		BalloonShow			= 0x0402,
		BalloonHide			= 0x0403,
		BalloonTimeout		= 0x0404,
		BalloonUserClick	= 0x0405,
	}

	/// <summary>
	/// NOTIFYICONDATA.uFlags (NIF_*).
	/// </summary>
	[Flags]
	public enum NifFlags
	{
		MESSAGE	= 0x01,
		ICON	= 0x02,
		TIP		= 0x04,
		INFO	= 0x10,
	}

	/// <summary>
	/// Balloon icon (NIIF_*).
	/// </summary>
	public enum NiifFlags
	{
		None	= 0,
		Info	= 1,
		Warning	= 2,
		Error	= 3,
	}

	/// <summary>
	/// TrackPopupMenuEx flags (TPM_*).
	/// </summary>
	[Flags]
	public enum TpmFlags
	{
		VERTICAL	= 0x0040,
	}

	/// <summary>
	/// Windows hook types (WH_*).
	/// </summary>
	public enum HookType
	{
		WH_CALLWNDPROC	= 4,
	}

	/// <summary>
	/// Hook codes (HC_*).
	/// </summary>
	public enum HookCode
	{
		HC_ACTION	= 0,
	}

	/// <summary>
	/// WM_SETICON wParam (ICON_SMALL, ICON_BIG).
	/// </summary>
	public enum SetIconType
	{
		SmallIcon	= 0,
		BigIcon		= 1,
	}

	/// <summary>
	/// Tree view window styles (TVS_*).
	/// </summary>
	[Flags]
	public enum TvsStyles
	{
		NoScroll	= 0x2000,
		NoHScroll	= 0x8000,
	}

	/// <summary>
	/// List view extended styles (LVS_EX_*).
	/// </summary>
	[Flags]
	public enum LvExStyles
	{
		GridLines		= 0x00000001,
		FullRowSelect	= 0x00000020,
		DoubleBuffer	= 0x00010000,
	}

	/// <summary>
	/// Window styles (WS_* and the class styles sharing their bits).
	/// </summary>
	[Flags]
	public enum WsStyles
	{
	}

	/// <summary>
	/// Messages sent to standard windows and controls.
	/// </summary>
	public enum WmReflectedStd
	{
		WM_SETICON						= 0x0080,
		LVM_SETEXTENDEDLISTVIEWSTYLE	= 0x1036,
		LVM_GETEXTENDEDLISTVIEWSTYLE	= 0x1037,
	}

	/// <summary>
	/// GetWindow relation (GW_*).
	/// </summary>
	public enum GetWindowType
	{
		GW_OWNER	= 4,
	}

	/// <summary>
	/// Windows Installer state of a product, feature or component (INSTALLSTATE_*).
	/// </summary>
	public enum InstallState
	{
		Unknown		= -1,
		Advertised	= 1,
		Absent		= 2,
		Local		= 3,
		Source		= 4,
	}
}
