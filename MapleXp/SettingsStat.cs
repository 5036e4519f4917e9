/*
 * Holds a flat set of application-wide settings, each kept in a private field, read from and
 * written to an XML node under a fixed element name, and reset by Defaults, which the constructor
 * runs first. Each public property updates its field only when the value really differs, then
 * calls SettingsChanged; sixteen of them also announce the change through one of nine events.
 * Between OpenSettings and SettingsFinished those announcements are not raised at once but
 * remembered as bits in eventMemory, so a burst of related edits yields at most one event per bit
 * when the batch ends. Loading writes fields directly, raises no events, and then clamps the
 * recent-database count.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace MapleXp
{
    internal sealed class SettingsStat : Settings
    {
        /// <summary>
        /// Bounds on the magnitude of MaxRecentDatabases: NormalizeMaxRecentDatabases keeps the
        /// absolute value within 1..9 and keeps the sign, so the stored value lies in -9..-1 or
        /// 1..9.
        /// </summary>
        public const int MinMaxRecentDatabases = 1;
        public const int MaxMaxRecentDatabases = 9;

        /// <summary>
        /// Positive start value assigned by Defaults; it already lies inside the 1..9 range, so it
        /// needs no normalization.
        /// </summary>
        public const int DefaultMaxRecentDatabases = 4;

        //----------------------------------------------------------------------

        private const string SettingNameSysTray                 = "systraysupport";
        /// <summary>
        /// Each name is the XML key for one field, and LoadConfiguration and SaveConfiguration use
        /// the same constant for that field, so changing a string means values saved under the old
        /// name are no longer looked up.
        /// </summary>
        private const string SettingNameOnlyRestoreLastDb       = "autoonlylastdb";
        private const string SettingNameJobPadRegular           = "jobpadregular";
        /// <summary>
        /// Key behind the RestoreEnvironment property, which is backed by _restoreEnvironmentNew.
        /// </summary>
        private const string SettingNameRestoreEnvironmentNew   = "restoreenvironmentnew";
        private const string SettingNameAppLanguage             = "applanguage";
        private const string SettingNameHelpLanguage            = "helplanguage";
        private const string SettingNameDateTimeFormatter       = "dtformatter";

        private const string SettingNameDbOpenWarnRunning       = "dbopenwarnifrunning";
        private const string SettingNameDbOpenWarnMinutes       = "dbopenwarnminutes";
        private const string SettingNameDbCloseTaskActOnlyAppQuit = "dbclosetaskactonlyappquit";

        private const string SettingNameFmtActivitySecs         = "fmtactivitysecs";
        private const string SettingNameFmtStatisticsSecs       = "fmtstatisticssecs";
        private const string SettingNameFmtStatisticsDays       = "fmtstatisticsdays";
        private const string SettingNameFmtStatisticsDayLength  = "fmtstatisticsdaylength";

        private const string SettingNameReviewActivityJobPad    = "reviewactivityjobpad";
        private const string SettingNameReviewActivitySysTray   = "reviewactivitysystray";
        private const string SettingNameReviewActivityTaskTree  = "reviewactivitytasktree";

        private const string SettingNameHiddenProjVisProjects   = "hiddenprojvisprojects";
        private const string SettingNameHiddenProjVisTasks      = "hiddenprojvistasks";
        private const string SettingNameHiddenProjVisStatistics = "hiddenprojvisstatistics";

        private const string SettingNameActivitySingleDay       = "activitysingleday";
        private const string SettingNameActivityDropDownCalendar= "activitydropdown";
        private const string SettingNameStatisticsDropDownCalendar = "statisticsdropdown";

        private const string SettingNameRemindEveryMinCheck     = "remeverymincheck";
        private const string SettingNameRemindTooLateCheck      = "remtoolatecheck";
        private const string SettingNameRemindTooLongCheck      = "remtoolongcheck";

        private const string SettingNameRemindEveryMinMins      = "remeveryminmins";
        private const string SettingNameRemindTooLongMins       = "remtoolongmins";
        private const string SettingNameRemindTooLateTime       = "remtoolatetime";

        /// <summary>
        /// Key for the recent-database count; the value read under it is normalized right after
        /// loading.
        /// </summary>
        private const string SettingNameMaxRecentDatabases      = "genmaxrecentdb";
        //----------------------------

        private int    _sysTraySupport;            // this value is of type CfgSysTraySupport but cannot be initialized at load time
        /// <summary>
        /// Backing fields; the property setters, LoadConfiguration and Defaults all write them, but
        /// only the setters call SettingsChanged or raise events.
        /// </summary>
        private bool   _startOnlyRestoreLastDb;
        private bool   _windowJobPadRegular;
        private bool   _restoreEnvironmentNew;
        private int    _appLanguageEx;
        private int    _helpLanguageEx;
        private string _datetimeFormatter;

        private bool   _dbOpenWarnIfRunning;
        private int    _dbOpenWarnMinutes;
        private bool   _dbCloseTaskActOnlyAppQuit;

        private bool   _dbFmtActivitySeconds;
        private bool   _dbFmtStatisticsSeconds;
        private bool   _dbFmtStatisticsDays;
        /// <summary>
        /// Held as ushort and read with LoadInt; it is written with SaveInt, and Defaults sets it
        /// to 8.
        /// </summary>
        private ushort _dbFmtStatisticsDayLength;

        private bool   _dbReviewActivityWhenFromJobPad;
        private bool   _dbReviewActivityWhenFromSysTray;
        private bool   _dbReviewActivityWhenFromTaskTree;

        private bool   _winHiddenProjVisProjects;
        private bool   _winHiddenProjVisTasks;
        private bool   _winHiddenProjVisStatistics;

        private bool   _winActivitySingleDay;
        private bool   _winActivityDropDownCalendar;
        private bool   _winStatisticsDropDownCalendar;

        private bool    _remindEveryMinCheck;
        private bool    _remindTooLateCheck;
        private bool    _remindTooLongCheck;

        private int     _remindEveryMinMins;
        private int     _remindTooLongMins;
        /// <summary>
        /// Default is a zero TimeSpan; it is written and read through SaveTime and LoadTime.
        /// </summary>
        private TimeSpan _remindTooLateTime;

        /// <summary>
        /// May be negative; after normalization it stays in -9..-1 or 1..9, never 0.
        /// </summary>
        private int     _genMaxRecentDatabases;
        //----------------------------

        private bool    fSettingsOpen = false;

        /// <summary>
        /// One bit per pending change event; several properties share a bit, so within one settings
        /// batch they collapse into a single event.
        /// </summary>
        [Flags]
        private enum EventMemory
        {
            None = 0x0000000,
            JobPadRegular = 0x0000001,
            SysTraySupport = 0x0000002,
            /// <summary>
            /// Set by three setters: FmtStatisticsSeconds, FmtStatisticsDays and
            /// FmtStatisticsDayLength all raise StatisticsSecsChanged.
            /// </summary>
            ActivitySecs = 0x0000004,
            StatisticsSecs = 0x0000008,
            ActivityDropDown = 0x0000010,
            StatisticsDropDown = 0x0000020,
            /// <summary>
            /// Shared by six reminder properties (three checks, two minute counts and the too-late
            /// time), all reported through NotificationGroupChanged.
            /// </summary>
            NotificationGroup = 0x0000040,
            DateTimeFormatter = 0x0000080,
            MaxRecentDatabases = 0x000100
        }

        /// <summary>
        /// Pending events for the open batch; bits are added only while fSettingsOpen is true and
        /// cleared by OpenSettings and at the end of SettingsFinished.
        /// </summary>
        private EventMemory eventMemory = EventMemory.None;

        /// <summary>
        /// Runs Defaults so every field has a value before any configuration is loaded; Defaults
        /// neither calls SettingsChanged nor raises events.
        /// </summary>
        internal SettingsStat()
        {
            Defaults();
        }

        /// <summary>
        /// Starts a batch: from now on setters remember events instead of raising them. Clearing
        /// eventMemory here also drops anything remembered by an earlier OpenSettings that was
        /// never finished, and until SettingsFinished runs no change events reach subscribers.
        /// </summary>
        public void OpenSettings()
        {
            fSettingsOpen = true;
            eventMemory = EventMemory.None;
        }

        /// <summary>
        /// Ends a batch by raising each remembered event once, in the fixed order below rather than
        /// in the order the properties were changed or the order of the flag values.
        /// </summary>
        public void SettingsFinished()
        {
            try
            {
                // Sequence is ActivitySecs, JobPadRegular, StatisticsSecs, SysTraySupport, the two
                // drop-down flags, NotificationGroup, DateTimeFormatter, MaxRecentDatabases;
                // handlers that depend on each other rely on this order.
                if ((eventMemory & EventMemory.ActivitySecs) != 0)
                {
                    OnActivitySecsChanged();
                }

                if ((eventMemory & EventMemory.JobPadRegular) != 0)
                {
                    OnJobPadRegularChanged();
                }

                if ((eventMemory & EventMemory.StatisticsSecs) != 0)
                {
                    OnStatisticsSecsChanged();
                }

                if ((eventMemory & EventMemory.SysTraySupport) != 0)
                {
                    OnSysTraySupportChanged();
                }

                if ((eventMemory & EventMemory.ActivityDropDown) != 0)
                {
                    OnActivityDropDownChanged();
                }

                if ((eventMemory & EventMemory.StatisticsDropDown) != 0)
                {
                    OnStatisticsDropDownChanged();
                }

                if ((eventMemory & EventMemory.NotificationGroup) != 0)
                {
                    OnNotificationGroup();
                }

                if ((eventMemory & EventMemory.DateTimeFormatter) != 0)
                {
                    OnDateTimeFormatterChanged();
                }

                if ((eventMemory & EventMemory.MaxRecentDatabases) != 0)
                {
                    OnMaxRecentDatabases();
                }
            }
            finally
            {
                // Runs even when a handler throws: any events after the failing one in this batch
                // are then lost, but the batch is closed, so later setter calls raise their events
                // immediately again.
                eventMemory = EventMemory.None;
                fSettingsOpen = false;
            }
            return;
        }

        /// <summary>
        /// Every event is raised with this instance as sender and EventArgs.Empty, so subscribers
        /// must read the new value back from the properties.
        /// </summary>
        public event EventHandler JobPadRegularChanged;
        public event EventHandler SysTraySupportChanged;
        public event EventHandler ActivitySecsChanged;
        public event EventHandler StatisticsSecsChanged;
        public event EventHandler ActivityDropDownChanged;
        public event EventHandler StatisticsDropDownChanged;
        public event EventHandler NotificationGroupChanged;
        public event EventHandler DateTimeFormatterChanged;
        public event EventHandler MaxRecentDatabasesChanged;

        /// <summary>
        /// Each raise helper checks for null so a change with no subscribers does nothing beyond
        /// the field update and SettingsChanged.
        /// </summary>
        private void OnJobPadRegularChanged()
        {
            if (JobPadRegularChanged != null)
            {
                JobPadRegularChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnSysTraySupportChanged()
        {
            if (SysTraySupportChanged != null)
            {
                SysTraySupportChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnActivitySecsChanged()
        {
            if (ActivitySecsChanged != null)
            {
                ActivitySecsChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnStatisticsSecsChanged()
        {
            if (StatisticsSecsChanged != null)
            {
                StatisticsSecsChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnActivityDropDownChanged()
        {
            if (ActivityDropDownChanged != null)
            {
                ActivityDropDownChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnDateTimeFormatterChanged()
        {
            if (DateTimeFormatterChanged != null)
            {
                DateTimeFormatterChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnStatisticsDropDownChanged()
        {
            if (StatisticsDropDownChanged != null)
            {
                StatisticsDropDownChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnNotificationGroup()
        {
            if (NotificationGroupChanged != null)
            {
                NotificationGroupChanged(this, EventArgs.Empty);
            }
            return;
        }

        private void OnMaxRecentDatabases()
        {
            if (MaxRecentDatabasesChanged != null)
            {
                MaxRecentDatabasesChanged(this, EventArgs.Empty);
            }
            return;
        }

        /// <summary>
        /// Stored as an int field; the setter casts the enum straight to int with no range check,
        /// so any numeric enum value passes through and is saved.
        /// </summary>
        public CfgSysTraySupport SysTraySupport
        {
            get { return (CfgSysTraySupport)_sysTraySupport; }
            set 
            { 
                // Comparing first means assigning the current value is a no-op: no SettingsChanged
                // call and no event, so UI code can write back every value unconditionally.
                if( _sysTraySupport != (int)value )
                {
                    _sysTraySupport = (int)value;
                    SettingsChanged();
                    // While a batch is open only the flag bit is set; outside a batch the event
                    // fires synchronously inside the setter, before it returns.
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.SysTraySupport;
                    }
                    else
                    {
                        OnSysTraySupportChanged();
                    }
                }
            }
        }

        public string DateTimeFormatter
        {
            get { return _datetimeFormatter; }
            set 
            {
                // String comparison is by value; null and the empty string count as different, so
                // switching between them is reported as a change.
                if( _datetimeFormatter != value )
                {
                    _datetimeFormatter = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.DateTimeFormatter;
                    }
                    else
                    {
                        OnDateTimeFormatterChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Like the other properties without an event, a change here only updates the field and
        /// calls SettingsChanged.
        /// </summary>
        public bool StartOnlyRestoreLastDb 
        {
            get { return _startOnlyRestoreLastDb; }
            set 
            {
                if (_startOnlyRestoreLastDb != value)
                {
                    _startOnlyRestoreLastDb = value;
                    SettingsChanged();
                }
            }
        } // StartOnlyRestoreLastDb

        /// <summary>
        /// Public name differs from its field and key: it reads and writes _restoreEnvironmentNew.
        /// </summary>
        public bool RestoreEnvironment
        {
            get { return _restoreEnvironmentNew; }
            set 
            { 
                if (_restoreEnvironmentNew != value)
                {
                    _restoreEnvironmentNew = value;
                    SettingsChanged();
                }
            }
        }

        public bool WindowJobPadRegular
        {
            get { return _windowJobPadRegular; }
            set
            {
                if (_windowJobPadRegular != value)
                {
                    _windowJobPadRegular = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.JobPadRegular;
                    }
                    else
                    {
                        OnJobPadRegularChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Stored as int and cast on both get and set; a change raises no event, so a new language
        /// is only seen by code that reads the property again.
        /// </summary>
        public CfgAppLanguage AppLanguage
        {
            get { return (CfgAppLanguage)_appLanguageEx; }
            set
            {
                if (_appLanguageEx != (int)value)
                {
                    _appLanguageEx = (int)value;
                    SettingsChanged();
                }
            }
        }

        /// <summary>
        /// Uses the same CfgAppLanguage type as AppLanguage but has its own field and key.
        /// </summary>
        public CfgAppLanguage HelpLanguage
        {
            get { return (CfgAppLanguage)_helpLanguageEx; }
            set
            {
                if (_helpLanguageEx != (int)value)
                {
                    _helpLanguageEx = (int)value;
                    SettingsChanged();
                }
            }
        }

        public bool DbOpenWarnIfRunning 
        {
            get { return _dbOpenWarnIfRunning;}
            set 
            {
                if (_dbOpenWarnIfRunning != value)
                {
                    _dbOpenWarnIfRunning = value;
                    SettingsChanged();
                }
            } 
        }

        /// <summary>
        /// Accepts any int, including negatives; there is no clamping as there is for
        /// MaxRecentDatabases, and Defaults sets 0.
        /// </summary>
        public int DbOpenWarnMinutes 
        {
            get { return _dbOpenWarnMinutes; } 
            set 
            {
                if (_dbOpenWarnMinutes != value)
                {
                    _dbOpenWarnMinutes = value;
                    SettingsChanged();
                }
            } 
        }

        public bool DbCloseApplyTaskActionOnlyWhenQuit
        {
            get { return _dbCloseTaskActOnlyAppQuit; }
            set
            {
                if (_dbCloseTaskActOnlyAppQuit != value)
                {
                    _dbCloseTaskActOnlyAppQuit = value;
                    SettingsChanged();
                }
            }
        }

        public bool FmtActivitySeconds
        {
            get { return _dbFmtActivitySeconds; }
            set 
            {
                if (_dbFmtActivitySeconds != value)
                {
                    _dbFmtActivitySeconds = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.ActivitySecs;
                    }
                    else
                    {
                        OnActivitySecsChanged();
                    }
                }
            }
        }

        public bool FmtStatisticsSeconds
        {
            get { return _dbFmtStatisticsSeconds; }
            set 
            {
                if (_dbFmtStatisticsSeconds != value)
                {
                    _dbFmtStatisticsSeconds = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.StatisticsSecs;
                    }
                    else
                    {
                        OnStatisticsSecsChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Reports through the StatisticsSecs bit and StatisticsSecsChanged, not an event of its
        /// own, so statistics subscribers refresh for days mode too.
        /// </summary>
        public bool FmtStatisticsDays
        {
            get { return _dbFmtStatisticsDays; }
            set 
            {
                if (_dbFmtStatisticsDays != value)
                {
                    _dbFmtStatisticsDays = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.StatisticsSecs;
                    }
                    else
                    {
                        OnStatisticsSecsChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Also mapped onto StatisticsSecsChanged; within one batch, changing the day length
        /// together with the seconds and days flags still yields a single event.
        /// </summary>
        public ushort FmtStatisticsDayLength
        {
            get { return _dbFmtStatisticsDayLength; }
            set 
            {
                if (_dbFmtStatisticsDayLength != value)
                {
                    _dbFmtStatisticsDayLength = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.StatisticsSecs;
                    }
                    else
                    {
                        OnStatisticsSecsChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The three review flags raise no events; each only updates its field and calls
        /// SettingsChanged.
        /// </summary>
        public bool ReviewActivityWhenFromJobPad
        {
            get { return _dbReviewActivityWhenFromJobPad; }
            set 
            {
                if (_dbReviewActivityWhenFromJobPad != value)
                {
                    _dbReviewActivityWhenFromJobPad = value;
                    SettingsChanged();
                }
            }
        }

        public bool ReviewActivityWhenFromSysTray
        {
            get { return _dbReviewActivityWhenFromSysTray; }
            set 
            {
                if (_dbReviewActivityWhenFromSysTray != value)
                {
                    _dbReviewActivityWhenFromSysTray = value;
                    SettingsChanged();
                }
            }
        }

        public bool ReviewActivityWhenFromTaskTree
        {
            get { return _dbReviewActivityWhenFromTaskTree; }
            set
            {
                if (_dbReviewActivityWhenFromTaskTree != value)
                {
                    _dbReviewActivityWhenFromTaskTree = value;
                    SettingsChanged();
                }
            }
        }

        /// <summary>
        /// The three hidden-project visibility flags raise no events either; a window reads them
        /// when it needs them.
        /// </summary>
        public bool HiddenProjVisProjects
        {
            get { return _winHiddenProjVisProjects; }
            set 
            {
                if (_winHiddenProjVisProjects != value)
                {
                    _winHiddenProjVisProjects = value;
                    SettingsChanged();
                }
            }
        }

        public bool HiddenProjVisTasks
        {
            get { return _winHiddenProjVisTasks; }
            set 
            {
                if (_winHiddenProjVisTasks != value)
                {
                    _winHiddenProjVisTasks = value;
                    SettingsChanged();
                }
            }
        }

        public bool HiddenProjVisStatistics
        {
            get { return _winHiddenProjVisStatistics; }
            set 
            {
                if (_winHiddenProjVisStatistics != value)
                {
                    _winHiddenProjVisStatistics = value;
                    SettingsChanged();
                }
            }
        }

        /// <summary>
        /// Changes raise no event, unlike the two drop-down calendar flags below.
        /// </summary>
        public bool ActivitySingleDayMode
        {
            get { return _winActivitySingleDay; }
            set 
            {
                if (_winActivitySingleDay != value)
                {
                    _winActivitySingleDay = value;
                    SettingsChanged();
                }
            }
        }

        public bool ActivityDropDownCalendar
        {
            get { return _winActivityDropDownCalendar; }
            set 
            {
                if (_winActivityDropDownCalendar != value)
                {
                    _winActivityDropDownCalendar = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.ActivityDropDown;
                    }
                    else
                    {
                        OnActivityDropDownChanged();
                    }
                }
            }
        }

        public bool StatisticsDropDownCalendar
        {
            get { return _winStatisticsDropDownCalendar; }
            set 
            {
                if (_winStatisticsDropDownCalendar != value)
                {
                    _winStatisticsDropDownCalendar = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.StatisticsDropDown;
                    }
                    else
                    {
                        OnStatisticsDropDownChanged();
                    }
                }
            }
        }

        /// <summary>
        /// This and the five following reminder setters share the NotificationGroup bit, so a
        /// dialog editing all six produces a single NotificationGroupChanged at SettingsFinished.
        /// </summary>
        public bool RemindEveryMinCheck 
        {
            get { return _remindEveryMinCheck; }
            set 
            {
                if (_remindEveryMinCheck != value)
                {
                    _remindEveryMinCheck = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        public bool RemindTooLateCheck
        {
            get { return _remindTooLateCheck; }
            set
            {
                if (_remindTooLateCheck != value)
                {
                    _remindTooLateCheck = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        public bool RemindTooLongCheck
        {
            get { return _remindTooLongCheck; }
            set 
            {
                if (_remindTooLongCheck != value)
                {
                    _remindTooLongCheck = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        public int RemindEveryMinMins
        {
            get { return _remindEveryMinMins; }
            set
            {
                if (_remindEveryMinMins != value)
                {
                    _remindEveryMinMins = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        public int RemindTooLongMins
        {
            get { return _remindTooLongMins; }
            set 
            {
                if (_remindTooLongMins != value)
                {
                    _remindTooLongMins = value;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        /// <summary>
        /// Normalized on every set, so the getter only ever returns a value in -9..-1 or 1..9.
        /// </summary>
        public int MaxRecentDatabases
        {
            get { return _genMaxRecentDatabases; }
            set
            {
                // Normalizing before the comparison means an out-of-range value equal after
                // clamping is ignored: with 9 stored, setting 15 gives 9 and nothing is reported;
                // setting 0 gives -1 and is reported as a change.
                int newValue = NormalizeMaxRecentDatabases(value);
                if (_genMaxRecentDatabases != newValue)
                {
                    _genMaxRecentDatabases = newValue;
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.MaxRecentDatabases;
                    }
                    else
                    {
                        OnMaxRecentDatabases();
                    }
                }
            }
        }

        /// <summary>
        /// Compared by TimeSpan equality; like the other reminder values it reports through
        /// NotificationGroupChanged.
        /// </summary>
        public TimeSpan RemindTooLateTime
        {
            get { return _remindTooLateTime; } 
            set 
            {
                if (_remindTooLateTime != value)
                {
                    _remindTooLateTime = value; 
                    SettingsChanged();
                    if (fSettingsOpen)
                    {
                        eventMemory |= EventMemory.NotificationGroup;
                    }
                    else
                    {
                        OnNotificationGroup();
                    }
                }
            }
        }

        /// <summary>
        /// Reads every field from configNode and returns false if any single read returned false;
        /// fields are written directly, so no SettingsChanged call and no events result from
        /// loading.
        /// </summary>
        protected override bool LoadConfiguration(XmlNode configNode)
        {
            // Uses &= rather than &&, so every Load call still runs after one fails and later keys
            // are read anyway; result is true only if all reads returned true.
            bool result = true;

            result &= LoadBool(configNode,   ref _restoreEnvironmentNew, SettingNameRestoreEnvironmentNew);
            result &= LoadBool(configNode,   ref _startOnlyRestoreLastDb, SettingNameOnlyRestoreLastDb);
            result &= LoadBool(configNode,   ref _windowJobPadRegular, SettingNameJobPadRegular);
            result &= LoadBool(configNode,   ref _dbCloseTaskActOnlyAppQuit, SettingNameDbCloseTaskActOnlyAppQuit);

            // Enum settings are read into the int fields; the enum type is passed along because
            // the field itself is only an int.
            result &= LoadEnum(configNode, ref _sysTraySupport, typeof(CfgSysTraySupport), SettingNameSysTray);

            result &= LoadEnum(configNode, ref _appLanguageEx, typeof(CfgAppLanguage), SettingNameAppLanguage);
            result &= LoadEnum(configNode, ref _helpLanguageEx, typeof(CfgAppLanguage), SettingNameHelpLanguage);

            result &= LoadBool(configNode,   ref _dbOpenWarnIfRunning, SettingNameDbOpenWarnRunning);
            result &= LoadInt(configNode,    ref _dbOpenWarnMinutes, SettingNameDbOpenWarnMinutes);

            result &= LoadBool(configNode,   ref _dbFmtActivitySeconds, SettingNameFmtActivitySecs);
            result &= LoadBool(configNode,   ref _dbFmtStatisticsSeconds, SettingNameFmtStatisticsSecs);
            result &= LoadBool(configNode,   ref _dbFmtStatisticsDays, SettingNameFmtStatisticsDays);
            result &= LoadInt(configNode,    ref _dbFmtStatisticsDayLength, SettingNameFmtStatisticsDayLength);

            result &= LoadBool(configNode, ref _dbReviewActivityWhenFromJobPad, SettingNameReviewActivityJobPad);
            result &= LoadBool(configNode, ref _dbReviewActivityWhenFromSysTray, SettingNameReviewActivitySysTray);
            result &= LoadBool(configNode, ref _dbReviewActivityWhenFromTaskTree, SettingNameReviewActivityTaskTree);

            result &= LoadBool(configNode,   ref _winHiddenProjVisProjects, SettingNameHiddenProjVisProjects);
            result &= LoadBool(configNode,   ref _winHiddenProjVisTasks, SettingNameHiddenProjVisTasks);
            result &= LoadBool(configNode,   ref _winHiddenProjVisStatistics, SettingNameHiddenProjVisStatistics);

            result &= LoadBool(configNode,   ref _winActivitySingleDay, SettingNameActivitySingleDay);
            result &= LoadBool(configNode,   ref _winActivityDropDownCalendar, SettingNameActivityDropDownCalendar);
            result &= LoadBool(configNode,   ref _winStatisticsDropDownCalendar, SettingNameStatisticsDropDownCalendar);

            result &= LoadBool(configNode,   ref _remindEveryMinCheck, SettingNameRemindEveryMinCheck);
            result &= LoadBool(configNode,   ref _remindTooLateCheck, SettingNameRemindTooLateCheck);
            result &= LoadBool(configNode,   ref _remindTooLongCheck, SettingNameRemindTooLongCheck);

            result &= LoadInt(configNode,    ref _remindEveryMinMins, SettingNameRemindEveryMinMins);
            result &= LoadInt(configNode,    ref _remindTooLongMins, SettingNameRemindTooLongMins);
            result &= LoadTime(configNode,   ref _remindTooLateTime, SettingNameRemindTooLateTime);

            result &= LoadString(configNode, ref _datetimeFormatter, SettingNameDateTimeFormatter);

            // Order of reads does not matter for correctness except here: the count must be read
            // before it is normalized on the next line.
            result &= LoadInt(configNode,    ref _genMaxRecentDatabases, SettingNameMaxRecentDatabases);
            // Clamps whatever the file held, since LoadInt stores the raw number: 12 becomes 9, 0
            // becomes -1, -20 becomes -9, and 3 stays 3.
            _genMaxRecentDatabases = NormalizeMaxRecentDatabases(_genMaxRecentDatabases);
            return result;
        }

        /// <summary>
        /// Writes every field under the same key LoadConfiguration reads, so a saved file reloads
        /// to the same values; it writes the current fields only and touches no events.
        /// </summary>
        protected override void SaveConfiguration(XmlNode configNode)
        {
            SaveBool(configNode,   _restoreEnvironmentNew, SettingNameRestoreEnvironmentNew);
            SaveBool(configNode,   _startOnlyRestoreLastDb, SettingNameOnlyRestoreLastDb);
            SaveBool(configNode,   _windowJobPadRegular, SettingNameJobPadRegular);
            SaveBool(configNode,   _dbCloseTaskActOnlyAppQuit, SettingNameDbCloseTaskActOnlyAppQuit);

            // Casts the int fields back to their enum types so SaveEnum gets the typed value, the
            // counterpart of the typed LoadEnum above.
            SaveEnum(configNode, (CfgSysTraySupport)_sysTraySupport, SettingNameSysTray);

            SaveEnum(configNode, (CfgAppLanguage)_appLanguageEx, SettingNameAppLanguage);
            SaveEnum(configNode, (CfgAppLanguage)_helpLanguageEx, SettingNameHelpLanguage);

            SaveBool(configNode,   _dbOpenWarnIfRunning, SettingNameDbOpenWarnRunning);
            SaveInt(configNode,    _dbOpenWarnMinutes, SettingNameDbOpenWarnMinutes);

            SaveBool(configNode,   _dbFmtActivitySeconds, SettingNameFmtActivitySecs);
            SaveBool(configNode,   _dbFmtStatisticsSeconds, SettingNameFmtStatisticsSecs);
            SaveBool(configNode,   _dbFmtStatisticsDays, SettingNameFmtStatisticsDays);
            SaveInt(configNode,    _dbFmtStatisticsDayLength, SettingNameFmtStatisticsDayLength);

            SaveBool(configNode,   _dbReviewActivityWhenFromJobPad, SettingNameReviewActivityJobPad);
            SaveBool(configNode,   _dbReviewActivityWhenFromSysTray, SettingNameReviewActivitySysTray);
            SaveBool(configNode,   _dbReviewActivityWhenFromTaskTree, SettingNameReviewActivityTaskTree);

            SaveBool(configNode,   _winHiddenProjVisProjects, SettingNameHiddenProjVisProjects);
            SaveBool(configNode,   _winHiddenProjVisTasks, SettingNameHiddenProjVisTasks);
            SaveBool(configNode,   _winHiddenProjVisStatistics, SettingNameHiddenProjVisStatistics);

            SaveBool(configNode,   _winActivitySingleDay, SettingNameActivitySingleDay);
            SaveBool(configNode,   _winActivityDropDownCalendar, SettingNameActivityDropDownCalendar);
            SaveBool(configNode,   _winStatisticsDropDownCalendar, SettingNameStatisticsDropDownCalendar);

            SaveBool(configNode,   _remindEveryMinCheck, SettingNameRemindEveryMinCheck);
            SaveBool(configNode,   _remindTooLateCheck, SettingNameRemindTooLateCheck);
            SaveBool(configNode,   _remindTooLongCheck, SettingNameRemindTooLongCheck);

            SaveInt(configNode,    _remindEveryMinMins, SettingNameRemindEveryMinMins);
            SaveInt(configNode,    _remindTooLongMins, SettingNameRemindTooLongMins);
            SaveTime(configNode,   _remindTooLateTime, SettingNameRemindTooLateTime);

            SaveString(configNode, _datetimeFormatter, SettingNameDateTimeFormatter);

            // Already normalized by the setter or by loading, so the saved count always lies in
            // -9..-1 or 1..9.
            SaveInt(configNode,    _genMaxRecentDatabases, SettingNameMaxRecentDatabases);
            return;
        }

        /// <summary>
        /// Clamps the magnitude into 1..9 and keeps the sign: 5 stays 5, 12 becomes 9, -4 stays -4,
        /// -15 becomes -9.
        /// </summary>
        private int NormalizeMaxRecentDatabases(int mrd)
        {
            // Strictly positive input takes this branch, where the lower check can never fire
            // because mrd is already at least 1.
            if (mrd > 0)
            {
                if (mrd > MaxMaxRecentDatabases) return MaxMaxRecentDatabases;
                if (mrd < MinMaxRecentDatabases) return MinMaxRecentDatabases;
                return mrd;
            }

            // Zero and negatives land here: 0 fails the second test's bound (0 > -1) and becomes
            // -1, so zero is never stored.
            if (mrd < -MaxMaxRecentDatabases) return -MaxMaxRecentDatabases;
            if (mrd > -MinMaxRecentDatabases) return -MinMaxRecentDatabases;
            return mrd;
        }

        /// <summary>
        /// Chooses which settings file this instance uses via the FnStatic index of
        /// SettingsFileNames.
        /// </summary>
        protected override int FileNameIndex
        {
            get { return SettingsFileNames.FnStatic; }
        }

        /// <summary>
        /// Resets every field to its start value directly, without SettingsChanged or events; the
        /// constructor relies on it to initialize the object.
        /// </summary>
        protected override void Defaults()
        {
            // Enum-backed fields start at the numeric value 0 of their enum types.
            _sysTraySupport = 0;

            _restoreEnvironmentNew = false;
            _startOnlyRestoreLastDb = false;
            _dbFmtActivitySeconds = true;
            _dbFmtStatisticsSeconds = true;
            _dbFmtStatisticsDays = false;
            // Start value for the statistics day length, stored as ushort.
            _dbFmtStatisticsDayLength = 8;
            _windowJobPadRegular = true;
            _appLanguageEx = 0;
            _helpLanguageEx = 0;
            _dbCloseTaskActOnlyAppQuit = false;

            _dbOpenWarnIfRunning = false;
            _dbOpenWarnMinutes = 0;

            _dbReviewActivityWhenFromJobPad = false;
            _dbReviewActivityWhenFromSysTray = false;
            _dbReviewActivityWhenFromTaskTree = false;

            _winHiddenProjVisProjects = false;
            _winHiddenProjVisTasks = false;
            _winHiddenProjVisStatistics = false;

            _winActivitySingleDay = false;
            _winActivityDropDownCalendar = true;
            _winStatisticsDropDownCalendar = true;

            _remindEveryMinCheck = false;
            _remindTooLateCheck = false;
            _remindTooLongCheck = false;

            // Reminder intervals start at 5 and 120 minutes, while all three reminder checks start
            // off.
            _remindEveryMinMins = 5;
            _remindTooLongMins = 120;
            // Too-late time starts as a zero TimeSpan.
            _remindTooLateTime = TimeSpan.FromSeconds(  0  );

            // Assigned directly from the constant, which is already within the normalized 1..9
            // range.
            _genMaxRecentDatabases = DefaultMaxRecentDatabases;
            // Empty rather than null, so a freshly defaulted instance never hands a null string to
            // code reading DateTimeFormatter.
            _datetimeFormatter = string.Empty;
            return;
        }
    } // class SettingsStat
} // ns MapleXp
