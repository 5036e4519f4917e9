/*
 * Window settings adding one flag, LastViewRegular, to the base window state.
 */
using Cedar;
using Cedar.Data.Types;

namespace MapleXp
{
    public class WinPrivSettingJobPad : WinSetting
    {
        bool lastViewRegular;

        public bool LastViewRegular
        {
            get { return lastViewRegular; }
            set { lastViewRegular = value; }
        }
    }
}
