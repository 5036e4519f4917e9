using System;

using Cedar;
using Cedar.Data.Types;

using MapleXp;
using MapleXp.Export;

namespace MapleXp.Export
{
    // static data within namespace and assembly of this DLL
    #region exported columns
    [Flags()]
    public enum ExportColumns : int
    {
        None = 0,
        /// <summary>
        /// These are bit flags and may be combined; ProjectName | TaskName gives 0x03.
        /// </summary>
        ProjectName = 0x01,
        TaskName = 0x02,
        TaskPath = 0x04,
        DurationSummary = 0x08,
        SessionCount = 0x10,
        ActivityStart = 0x20,
        ActivityEnd = 0x40,
        ActivityDuration = 0x80,
        ActivityComment = 0x100
              
    }
    #endregion

    #region export related enums
    internal enum StxExportedPeriod : int
    { AllData, ThisYear, ThisMonth, ThisWeek, Today, Custom }

    internal enum StxExportedDurationFormatting : int
    { Hours, Minutes, Readable }

    internal enum StxExportedOutputFormatting : int
    { separatorComma, separatorSemicolon }

    internal enum StxExportedProjects : int
    { AllProjects, AllProjectsArch, SelectedProjects, OneProject }

    internal enum StxExportedTasks : int
    { Nothing, All, Selected, None }

    internal enum StxExportedWorkItems : int
        { None, Summary, Individual }

    /// <summary>
    /// This selects which follow-up selection page, if any, the export dialog shows.
    /// </summary>
    internal enum DeepChoice : int {NoSecondScreen, SelectedProjects, 
        OneProject, OneProjectAndTasks}
    #endregion
}

namespace MapleXp
{
    public enum HelpEntry : int
    {
        /// <summary>
        /// Help ids start at 0x4000, and the following members count up from it. The settings tabs
        /// take 0x4000 to 0x4006.
        /// </summary>
        DialogSettingsTabGeneral = 0x4000,
        DialogSettingsTabFormats,
        DialogSettingsTabQuantum,
        DialogSettingsTabDatabase,
        DialogSettingsTabConfirmations,
        DialogSettingsTabSysTray,
        DialogSettingsTabWindows,

        /// <summary>
        /// The three export pages share one help id, 0x4007.
        /// </summary>
        DialogExportMainPage = 0x4007,
        DialogExportProjectSelection = 0x4007,
        DialogExportTaskSelection = 0x4007,

        DialogCreateOneProject = 0x4008,
        DialogModifyOneProject = 0x4009,

        DialogCreateOneTask = 0x400A,
        DialogModifyOneTask = 0x400B,

        DialogCreateOneActivity = 0x400C,
        DialogModifyOneActivity = 0x400D,

        DialogJobPadActivity = 0x400E,

        DialogTaskChooser = 0x400F,

        DialogBoxCheckWeb = 0x4010,
        DialogBoxEnvironment = 0x4011,

        AppWindowProjects = 0x4012,
        AppWindowProjectsTasks = 0x4013,
        AppWindowActivities = 0x4014,
        AppWindowStatistics = 0x4015,

        /// <summary>
        /// Some paired entries share an id, so both variants open the same help topic.
        /// </summary>
        InfDgl_DeleteProjectWithoutActivities = 0x4016,
        InfDgl_DeleteProjectWithActivities = 0x4016,

        InfDgl_DeleteTaskOrphaned = 0x4017,
        InfDgl_DeleteTaskUsed = 0x4017,

        InfDgl_DeleteActivity = 0x4018,
        /// <summary>
        /// These entries reuse the ids of other topics and open those topics' help pages.
        /// </summary>
        InfDgl_CancelJob = DialogJobPadActivity,
        InfDgl_AbandonShortTask = DialogSettingsTabQuantum,
        InfDgl_RunningTask = DialogSettingsTabDatabase,
    }

    /// <summary>
    /// Enumerates available technical settings for showing in the system tray. Useful with the
    /// ApplicationSettings class. Settings: NoSysTraySupport (not supported); SysTrayOrTaskBar
    /// (declining system tray support); TrayAlwaysNoTaskBar (support in system tray only);
    /// TrayAlwaysTaskBarMin (support in the system tray and on the minimized main window);
    /// TrayAlwaysTaskBarAlways (support in the system tray and on both minimized and maximized main window).
    /// </summary>
    public enum CfgSysTraySupport : int
    { NoSysTraySupport, SysTrayOrTaskBar, TrayAlwaysNoTaskBar, TrayAlwaysTaskBarMin, TrayAlwaysTaskBarAlways };

    /// <summary>
    /// Identifies a known language of the application resources.
    /// </summary>
    public enum CfgAppLanguage : int
    {   English, Polish };

    /// <summary>
    /// Business logic strings used for the construction of the gui texts.
    /// </summary>
    internal enum AppString : int
    {
        /// <summary>
        /// The member order gives each string's integer value, so inserting a member shifts the
        /// values of every member after it.
        /// </summary>
        CancelCurrentTaskFailed,
        DbStartupUnavailable,
        CreateActivityFailed,
        CreateProjectFailed,
        CreateTaskFailed,
        DbOpenWarnRunningTask,
        DeleteActivityFailed,
        OperationDeleteProject,
        OperationDeleteTask,
        ExportActivitiesFailed,
        ExportSuccessful,
        ModifyActivityFailed,
        ModifyProjectFailed,
        ModifyTaskFailed,
        FmtUnhandledExceptionTaskStart,
        StartCurrentTaskFailed,
        SwitchToTaskFailed,
        StopCurrentTaskFailed,
        TrayTooltipNoDatabase,
        TrayTooltipActive29,
        TrayTooltipActive,
        TrayTooltipIdle,

        ValDayLength,
        ValEmptyProjectName,
        ValEmptyTaskName,
        ValLongActivityDescription,
        ValLongJobDescription,
        ValLongProjectDescription,
        ValLongProjectName,
        ValLongTaskDescription,
        ValLongTaskName,
        ValReminderEveryMins,
        ValReminderTooLong,
        ValRunningTask,
        ValShortestAct,
        ValExportHoursToDayConversion,
        ValMaxRecentDatabases,
        ValActivityPeriod,
    }
}
