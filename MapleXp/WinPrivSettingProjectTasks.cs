/*
 * Window settings holding a project id, a task id, an archival-projects flag and a splitter
 * position, on top of the base window state; there are no column-width settings here.
 */
using Cedar;
using Cedar.Data.Types;

namespace MapleXp
{
    public class WinPrivSettingProjectTasks : WinSetting
    {
        TpInt32 prjId;
        TpInt32 taskId;
        bool archivalProjects;
        /// <summary>
        /// Stored as a plain int, with no range check in this class.
        /// </summary>
        int splitterPosition;

        public TpInt32 ProjectId
        {
            get { return prjId; }
            set { prjId = value; }
        }
        public TpInt32 TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }
        public bool ArchivalProjects
        {
            get { return archivalProjects; }
            set { archivalProjects = value; }
        }
        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; }
        }

    }
}
