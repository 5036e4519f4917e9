/*
 * Window settings holding a project id, an archival-projects flag and list column widths, on top
 * of the base window state.
 */
using System;

using Cedar;
using Cedar.Data.Types;

namespace MapleXp
{
    [Serializable]
    public class WinPrivSettingProject : WinSetting
    {
        TpInt32 prjId;
        bool archivalProjects;

        ListViewSettings lvSettings;

        public TpInt32 ProjectId
        {
            get { return prjId; }
            set { prjId = value; }
        }

        public bool ArchivalProjects
        {
            get { return archivalProjects; }
            set { archivalProjects = value; }
        }

        public ListViewSettings ListSettings
        { get { return lvSettings; } set { lvSettings = value; } }

        public WinPrivSettingProject()
        {
            // Created up front, so ListSettings starts out non-null and ReadList can fill it.
            lvSettings = new ListViewSettings();
        }

    }
}
