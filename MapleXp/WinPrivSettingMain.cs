/*
 * Window settings with nothing beyond the base window state.
 */
using Cedar;

namespace MapleXp
{
    public class WinPrivSettingMain : WinSetting
    {
    }
}
