/*
 * Window settings holding a task id, a date range, a quantum flag and an archival-projects flag,
 * on top of the base window state.
 */
using System;

using Cedar;
using Cedar.Data.Types;


namespace MapleXp
{
    [Serializable]
    public class WinPrivSettingStats : WinSetting
    {
        bool honorQuantum;
        bool archivalProjects;
        TpInt32 taskId;

        /// <summary>
        /// Unlike WinPrivSettingActRecs, which uses DateTime for its range, these bounds use
        /// TpDateTime.
        /// </summary>
        TpDateTime fromDate, toDate;

        public TpInt32 TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }
        public TpDateTime FromDate
        {
            get { return fromDate; }
            set { fromDate = value; }
        }
        public TpDateTime ToDate
        {
            get { return toDate; }
            set { toDate = value; }
        }
        public bool HonorQuantum
        {
            get { return honorQuantum; }
            set { honorQuantum = value; }
        }
        public bool ArchivalProjects
        {
            get { return archivalProjects; }
            set { archivalProjects = value; }
        }
    }
}
