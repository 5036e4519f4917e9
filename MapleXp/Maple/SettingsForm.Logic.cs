/*
 * Runs the settings dialog: LoadSettings copies the static settings and the database policies into
 * the controls, and SaveSettings copies them back. The caller loads before showing the dialog and
 * saves only after OK. The Adjust methods enable or disable the controls that depend on a checkbox
 * or radio; LoadSettings calls each of them once, and the change handlers call them again on every
 * toggle. The OK button runs VerifyDialog, which can keep the dialog open on the tab that holds a
 * bad value. F1 and the help button open the help entry for the current tab, and a nested
 * ErrorProvider filters the designer's error-icon calls.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using MapleXp;

namespace Maple
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Set by LoadSettings before any help-language index is assigned, and read by
        /// DisplayHelpAvailableness to show or hide the missing-help label.
        /// </summary>
        private bool isEnglishHelpInstalled;
        private bool isPolishHelpInstalled;

        public SettingsForm()
        {
            InitializeComponent();

            // Index 0 is the default entry from the resources; the cultures follow it by name.
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            // Parallel arrays: names[i] is the display text of choices[i], so sorting by name
            // reorders the culture objects with it.
            DateTimeCulture[] choices = new DateTimeCulture[cultures.Length];
            string[] names = new string[cultures.Length];
            for (int i = 0; i < cultures.Length; i++)
            {
                choices[i] = new DateTimeCulture(cultures[i]);
                names[i] = choices[i].ToString();
            }
            // Sorts both arrays by the keys in names. If names were ["b", "a"], choices would swap
            // its two entries too, so the combo lists cultures alphabetically by display text.
            Array.Sort(names, choices);
            this.comboDateTimeFormatter.Items.AddRange(choices);

            // Wired after InitializeComponent, so index changes made by the designer code do not
            // call DisplayHelpAvailableness before the installation flags exist.
            this.comboLanguageHlp.SelectedIndexChanged += new EventHandler(this.comboLanguageHlp_SelectedIndexChanged);
        }

        /// <summary>
        /// Copies the static settings and the database policies into the controls. Each combo
        /// box index equals the value of the enum it stands for.
        /// </summary>
        internal void LoadSettings(SettingsStat settStat, IxBusinessSettings settDb)
        {
            // These flags must be set before the help-language index is assigned below, because
            // that assignment raises SelectedIndexChanged and the handler reads them.
            HelpSystem helpSystem = MapleXpApp.GetApp().HelpSystem;
            isEnglishHelpInstalled = helpSystem.IsInstalled(CfgAppLanguage.English);
            isPolishHelpInstalled = helpSystem.IsInstalled(CfgAppLanguage.Polish);

            // General
            this.chkRestoreEnv.Checked = settStat.RestoreEnvironment;
            this.chkOnlyRestoreDb.Checked = settStat.StartOnlyRestoreLastDb;
            this.comboLanguage.SelectedIndex = (int)settStat.AppLanguage;
            this.comboLanguageHlp.SelectedIndex = (int)settStat.HelpLanguage;
            this.comboDateTimeFormatter.SelectedIndex =
                LanguageHelper.FindCultureComboSetting(settStat.DateTimeFormatter, this.comboDateTimeFormatter.Items);
            // The sign of MaxRecentDatabases encodes whether the list is on. For example, -5 loads
            // as unchecked with "5" in the box, and 0 loads as unchecked with "0".
            this.chkMaxRecentlyUsedDatabases.Checked = settStat.MaxRecentDatabases > 0;
            this.tbMaxRecentDatabases.Text = Math.Abs(settStat.MaxRecentDatabases).ToString();

            // Windows
            this.chkJobPadRegular.Checked = settStat.WindowJobPadRegular;
            this.chkArchVisProjects.Checked = settStat.HiddenProjVisProjects;
            this.chkArchVisTasks.Checked = settStat.HiddenProjVisTasks;
            this.chkArchVisStatistics.Checked = settStat.HiddenProjVisStatistics;
            this.chkActivityRecSingleDay.Checked = settStat.ActivitySingleDayMode;
            this.chkDropDownCal.Checked = settStat.ActivityDropDownCalendar;
            this.chkDropDownCalStats.Checked = settStat.StatisticsDropDownCalendar;

            // Database
            this.chkDbOpenWarnRunning.Checked = settStat.DbOpenWarnIfRunning;
            // Assigning Text rather than SelectedIndex lets any stored number appear, even one
            // that is not in the drop-down list.
            this.cmbDbOpenWarnMinutes.Text = settStat.DbOpenWarnMinutes.ToString();
            this.cmdActionDbCloseRunTask.SelectedIndex = (int)settDb.PolicyRunningTask;
            this.chkDbCloseTaskOnlyWhenQuitting.Checked = settStat.DbCloseApplyTaskActionOnlyWhenQuit;
            this.chkReviewAfterJobPad.Checked = settStat.ReviewActivityWhenFromJobPad;
            this.chkReviewAfterSysTray.Checked = settStat.ReviewActivityWhenFromSysTray;
            this.chkReviewAfterTaskTree.Checked = settStat.ReviewActivityWhenFromTaskTree;

            // Formats
            this.radioFmtActHHMMSS.Checked = settStat.FmtActivitySeconds;
            // Each pair of radios is set explicitly to complementary values, so exactly one of the
            // two is checked whatever state the designer left.
            this.radioFmtActHHMM.Checked = !settStat.FmtActivitySeconds;
            this.radioFmtStatHHMMSS.Checked = settStat.FmtStatisticsSeconds;
            this.radioFmtStatHHMM.Checked = !settStat.FmtStatisticsSeconds;
            this.chkUseDaysForHours.Checked = settStat.FmtStatisticsDays;
            this.cmbHoursForDay.Text = settStat.FmtStatisticsDayLength.ToString();

            // Confirmations
            this.cmbAskDelProject.SelectedIndex = (int)settDb.PolicyProjectDelete;
            this.cmbAskDelTask.SelectedIndex = (int)settDb.PolicyTaskDelete;
            this.cmbAskDelActivity.SelectedIndex = (int)settDb.PolicyActivityDelete;
            this.cmbAskJobCancel.SelectedIndex = (int)settDb.PolicyCancelJob;

            // Quantum; a formula that matches no radio leaves all three unchecked.
            this.cmbTimeQuantum.SelectedIndex = (int)settDb.PolicyTimeQuantum;
            this.radioCalcWhole.Checked = settDb.PolicyQuantumFormula == PolicyQuantumFormula.RoundDown;
            this.radioCalcRound.Checked = settDb.PolicyQuantumFormula == PolicyQuantumFormula.RoundMath;
            this.radioCalcStarted.Checked = settDb.PolicyQuantumFormula == PolicyQuantumFormula.RoundUp;
            // The three-state PolicyShortActivity is spread over two checkboxes.
            // AlwaysLogShortActivities leaves the first unchecked and the second checked but
            // disabled. AskBeforeDiscarding checks both. AlwaysDiscard checks the first and
            // unchecks the second. SaveSettings reverses this mapping.
            this.chkShortestTask.Checked = settDb.PolicyShortActivity != PolicyShortActivity.AlwaysLogShortActivities;
            this.chkDbShortestAskBeforeDelete.Checked = settDb.PolicyShortActivity != PolicyShortActivity.AlwaysDiscard;
            this.tbShortest.Text = settDb.ShortActivityThreshold.ToString();

            // System tray; the taskbar choice counts only with the icon always shown.
            CfgSysTraySupport sysTray = settStat.SysTraySupport;
            this.stSupportReg.Checked = sysTray == CfgSysTraySupport.NoSysTraySupport;
            this.stSupportSt.Checked = sysTray == CfgSysTraySupport.SysTrayOrTaskBar;
            // Relies on the enum order: TrayAlwaysNoTaskBar and every later value count as modes
            // where the tray icon is always shown.
            this.stSupportAlways.Checked = sysTray >= CfgSysTraySupport.TrayAlwaysNoTaskBar;
            this.tbSupportNever.Checked = sysTray == CfgSysTraySupport.TrayAlwaysNoTaskBar;
            this.tbSupportMinimized.Checked = sysTray == CfgSysTraySupport.TrayAlwaysTaskBarMin;
            // Also true in the two modes without an always-shown icon. For example,
            // NoSysTraySupport checks tbSupportAlways, but AdjustTaskBarButtons leaves it
            // disabled.
            this.tbSupportAlways.Checked = !this.tbSupportNever.Checked && !this.tbSupportMinimized.Checked;
            this.chkRemindEveryMins.Checked = settStat.RemindEveryMinCheck;
            this.txtRemindEveryMins.Text = settStat.RemindEveryMinMins.ToString();
            this.chkRemindTaskTooLong.Checked = settStat.RemindTooLongCheck;
            this.txtRemindWorkingLong.Text = settStat.RemindTooLongMins.ToString();
            this.chkRemindLate.Checked = settStat.RemindTooLateCheck;
            // Only TimeOfDay is read back on save, so the date part is a placeholder for the
            // picker.
            this.pckRemindLate.Value = DateTime.Today + settStat.RemindTooLateTime;

            // CheckedChanged fires only when a value actually changes, so a checkbox loaded with
            // the value it already had would never trigger its handler; calling every Adjust here
            // sets all enabled states explicitly.
            AdjustRestoration();
            AdjustMaxRecentlyUsedDatabases();
            AdjustDbOpen();
            AdjustReplaceHoursWithDays();
            AdjustShortestActivity();
            AdjustTaskBarButtons();
            AdjustReminderEveryMins();
            AdjustReminderTooLong();
            AdjustReminderTooLate();
            DisplayHelpAvailableness();
            // Selecting the loaded language is no change of language.
            this.lblLangChangeAtStartUp.Visible = false;
        }

        /// <summary>
        /// Writes the controls back, after VerifyDialog has accepted them. The change events of
        /// both stores are batched and raised once at the end.
        /// </summary>
        internal void SaveSettings(SettingsStat settStat, IxBusinessSettings settDb)
        {
            // Both stores are opened before any write. The finally block closes them even if a
            // Parse below throws, so the writes already made are still finished and their events
            // raised.
            settStat.OpenSettings();
            settDb.OpenSettings();
            try
            {
                // General
                settStat.RestoreEnvironment = this.chkRestoreEnv.Checked;
                settStat.StartOnlyRestoreLastDb = this.chkOnlyRestoreDb.Checked;
                settStat.AppLanguage = (CfgAppLanguage)this.comboLanguage.SelectedIndex;
                settStat.HelpLanguage = (CfgAppLanguage)this.comboLanguageHlp.SelectedIndex;
                settStat.DateTimeFormatter =
                    LanguageHelper.FindSelectedCultureCode(this.comboDateTimeFormatter.SelectedIndex, this.comboDateTimeFormatter.Items);
                // The sign tells whether the list is shown, the magnitude how long it is.
                int maxRecent = Int32.Parse(this.tbMaxRecentDatabases.Text);
                // For example, text "7" gives 7 when checked and -7 when unchecked. A checked "0"
                // saves as 0 and reloads as unchecked.
                settStat.MaxRecentDatabases = this.chkMaxRecentlyUsedDatabases.Checked ? maxRecent : -maxRecent;

                // Windows
                settStat.WindowJobPadRegular = this.chkJobPadRegular.Checked;
                settStat.HiddenProjVisProjects = this.chkArchVisProjects.Checked;
                settStat.HiddenProjVisTasks = this.chkArchVisTasks.Checked;
                settStat.HiddenProjVisStatistics = this.chkArchVisStatistics.Checked;
                settStat.ActivitySingleDayMode = this.chkActivityRecSingleDay.Checked;
                settStat.ActivityDropDownCalendar = this.chkDropDownCal.Checked;
                settStat.StatisticsDropDownCalendar = this.chkDropDownCalStats.Checked;

                // Database
                settStat.DbOpenWarnIfRunning = this.chkDbOpenWarnRunning.Checked;
                // The value was accepted by VerifyDialog's SettingRunningTask check, even when the
                // warning checkbox is off.
                settStat.DbOpenWarnMinutes = Int32.Parse(this.cmbDbOpenWarnMinutes.Text);
                settDb.PolicyRunningTask = (PolicyRunningTask)this.cmdActionDbCloseRunTask.SelectedIndex;
                settStat.DbCloseApplyTaskActionOnlyWhenQuit = this.chkDbCloseTaskOnlyWhenQuitting.Checked;
                settStat.ReviewActivityWhenFromJobPad = this.chkReviewAfterJobPad.Checked;
                settStat.ReviewActivityWhenFromSysTray = this.chkReviewAfterSysTray.Checked;
                settStat.ReviewActivityWhenFromTaskTree = this.chkReviewAfterTaskTree.Checked;

                // Formats
                settStat.FmtActivitySeconds = this.radioFmtActHHMMSS.Checked;
                settStat.FmtStatisticsSeconds = this.radioFmtStatHHMMSS.Checked;
                settStat.FmtStatisticsDays = this.chkUseDaysForHours.Checked;
                // UInt16.Parse throws on a negative number or one above 65535. This value was
                // checked by SettingDayLength in VerifyDialog.
                settStat.FmtStatisticsDayLength = UInt16.Parse(this.cmbHoursForDay.Text);

                // Confirmations
                settDb.PolicyProjectDelete = (PolicyProjectDelete)this.cmbAskDelProject.SelectedIndex;
                settDb.PolicyTaskDelete = (PolicyTaskDelete)this.cmbAskDelTask.SelectedIndex;
                settDb.PolicyActivityDelete = (PolicyActivityDelete)this.cmbAskDelActivity.SelectedIndex;
                settDb.PolicyCancelJob = (PolicyCancelJob)this.cmbAskJobCancel.SelectedIndex;

                // Quantum; with no radio checked the formula stays as it is.
                settDb.PolicyTimeQuantum = (PolicyTimeQuantum)this.cmbTimeQuantum.SelectedIndex;
                if (this.radioCalcWhole.Checked)
                    settDb.PolicyQuantumFormula = PolicyQuantumFormula.RoundDown;
                else if (this.radioCalcRound.Checked)
                    settDb.PolicyQuantumFormula = PolicyQuantumFormula.RoundMath;
                else if (this.radioCalcStarted.Checked)
                    settDb.PolicyQuantumFormula = PolicyQuantumFormula.RoundUp;
                // Reverses the load mapping. The ask checkbox counts only while the first checkbox
                // is checked, so an unchecked first box always gives AlwaysLogShortActivities.
                if (!this.chkShortestTask.Checked)
                    settDb.PolicyShortActivity = PolicyShortActivity.AlwaysLogShortActivities;
                else if (this.chkDbShortestAskBeforeDelete.Checked)
                    settDb.PolicyShortActivity = PolicyShortActivity.AskBeforeDiscarding;
                else
                    settDb.PolicyShortActivity = PolicyShortActivity.AlwaysDiscard;
                // The validator accepts any Int32 from 0 on; the threshold is a ushort.
                settDb.ShortActivityThreshold = (ushort)Math.Min(Int32.Parse(this.tbShortest.Text), UInt16.MaxValue);

                // System tray
                if (this.stSupportReg.Checked)
                    settStat.SysTraySupport = CfgSysTraySupport.NoSysTraySupport;
                else if (this.stSupportSt.Checked)
                    settStat.SysTraySupport = CfgSysTraySupport.SysTrayOrTaskBar;
                else if (this.tbSupportNever.Checked)
                    settStat.SysTraySupport = CfgSysTraySupport.TrayAlwaysNoTaskBar;
                else if (this.tbSupportMinimized.Checked)
                    settStat.SysTraySupport = CfgSysTraySupport.TrayAlwaysTaskBarMin;
                else
                    settStat.SysTraySupport = CfgSysTraySupport.TrayAlwaysTaskBarAlways;
                // The system-tray chain above never tests stSupportAlways. Once neither of the
                // first two radios is checked, the taskbar radios decide, and TaskBarAlways is the
                // fallback.
                settStat.RemindEveryMinCheck = this.chkRemindEveryMins.Checked;
                settStat.RemindEveryMinMins = Int32.Parse(this.txtRemindEveryMins.Text);
                settStat.RemindTooLongCheck = this.chkRemindTaskTooLong.Checked;
                settStat.RemindTooLongMins = Int32.Parse(this.txtRemindWorkingLong.Text);
                settStat.RemindTooLateCheck = this.chkRemindLate.Checked;
                // Only the time of day is stored, which matches the DateTime.Today + TimeSpan
                // built on load.
                settStat.RemindTooLateTime = this.pckRemindLate.Value.TimeOfDay;
            }
            finally
            {
                // Finishes the database store before the static one, so the database's batched
                // change events are raised first.
                settDb.SettingsFinished();
                settStat.SettingsFinished();
            }
        }

        void btnHelp_Click(object sender, EventArgs e)
        {
            DisplayHelpDialog();
        }

        /// <summary>
        /// Mono hands F1's help request to the focused control only: the key gives it to the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys other than F1 keep their normal processing. For F1, the form raises its own
            // help request at the mouse position, and returning true marks the key as consumed.
            if (keyData != Keys.F1) return base.ProcessCmdKey(ref msg, keyData);
            OnHelpRequested(new HelpEventArgs(MousePosition));
            return true;
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Marks the request handled before calling base, so the base class does not pass it on
            // to a parent control.
            DisplayHelpDialog();
            hevent.Handled = true;
            base.OnHelpRequested(hevent);
        }

        /// <summary>
        /// Chooses the help entry by the selected tab; a tab missing from this chain opens no help.
        /// </summary>
        private void DisplayHelpDialog()
        {
            if (this.tabControl.SelectedTab == this.tabGeneral)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabGeneral);
            }
            else if (this.tabControl.SelectedTab == this.tabFormats)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabFormats);
            }
            else if (this.tabControl.SelectedTab == this.tabDatabase)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabDatabase);
            }
            else if (this.tabControl.SelectedTab == this.tabSysTray)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabSysTray);
            }
            else if (this.tabControl.SelectedTab == this.tabConfirm)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabConfirmations);
            }
            else if (this.tabControl.SelectedTab == this.tabQuantum)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabQuantum);
            }
            else if (this.tabControl.SelectedTab == this.tabWindows)
            {
                MapleXpApp.Help(HelpEntry.DialogSettingsTabWindows);
            }
        }
        
        /// <summary>
        /// The three system-tray radios share this logic. A switch fires once for the radio
        /// unchecked and once for the one checked, and re-running the Adjust twice gives the same
        /// result.
        /// </summary>
        private void stSupportReg_CheckedChanged(object sender, EventArgs e)
        {
            AdjustTaskBarButtons();
        }

        private void stSupportSt_CheckedChanged(object sender, EventArgs e)
        {
            AdjustTaskBarButtons();
        }

        private void stSupportAlways_CheckedChanged(object sender, EventArgs e)
        {
            AdjustTaskBarButtons();
        }

        private void chkDbOpenWarnRunning_CheckedChanged(object sender, EventArgs e)
        {
            AdjustDbOpen();
        }
        
        private void chkShortestTask_CheckedChanged(object sender, EventArgs e)
        {
            AdjustShortestActivity();
        }

        /// <summary>
        /// The box, its unit label and the ask checkbox have no effect while short activities are
        /// always logged, so they follow the first checkbox.
        /// </summary>
        private void AdjustShortestActivity()
        {
            this.tbShortest.Enabled = chkShortestTask.Checked;
            this.lblShortestSec.Enabled = chkShortestTask.Checked;
            this.chkDbShortestAskBeforeDelete.Enabled = chkShortestTask.Checked;
        }
        
        /// <summary>
        /// The day-length box matters only when statistics are shown in days.
        /// </summary>
        private void AdjustReplaceHoursWithDays()
        {
            this.cmbHoursForDay.Enabled = chkUseDaysForHours.Checked;
        }

        /// <summary>
        /// The count box is enabled only while the recent-database list is on, matching the sign
        /// encoding used on save.
        /// </summary>
        private void AdjustMaxRecentlyUsedDatabases()
        {
            this.tbMaxRecentDatabases.Enabled = chkMaxRecentlyUsedDatabases.Checked;
        }

        private void AdjustTaskBarButtons()
        {
            // The taskbar choice applies only while the icon is always shown.
            this.tbSupportNever.Enabled = stSupportAlways.Checked;
            this.tbSupportMinimized.Enabled = stSupportAlways.Checked;
            this.tbSupportAlways.Enabled = stSupportAlways.Checked;
        }

        /// <summary>
        /// The minutes box and its label matter only while the warning on open is on.
        /// </summary>
        private void AdjustDbOpen()
        {
            this.cmbDbOpenWarnMinutes.Enabled = chkDbOpenWarnRunning.Checked;
            this.lblDbOpenWarnMinutes.Enabled = chkDbOpenWarnRunning.Checked;
        }

        /// <summary>
        /// Restoring only the last database is a narrower form of restoring the environment, so it
        /// is enabled only while that option is checked.
        /// </summary>
        private void AdjustRestoration()
        {
            this.chkOnlyRestoreDb.Enabled = chkRestoreEnv.Checked;
        }

        /// <summary>
        /// The interval box and its label follow their reminder checkbox; AdjustReminderTooLong and
        /// AdjustReminderTooLate below follow the same pattern.
        /// </summary>
        private void AdjustReminderEveryMins()
        {
            this.txtRemindEveryMins.Enabled = chkRemindEveryMins.Checked;
            this.lblRemindEveryMins.Enabled = chkRemindEveryMins.Checked;
        }

        private void AdjustReminderTooLong()
        {
            this.txtRemindWorkingLong.Enabled = chkRemindTaskTooLong.Checked;
            this.lblRemindWorkingLong.Enabled = chkRemindTaskTooLong.Checked;
        }

        private void AdjustReminderTooLate()
        {
            this.pckRemindLate.Enabled = chkRemindLate.Checked;
        }


        /// <summary>
        /// On failure the dialog stays open; VerifyDialog has already switched to the tab holding
        /// the bad field.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!VerifyDialog())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// All six validators run before any result is checked, so every bad field gets its error
        /// mark at once. The checks then run in a fixed order to pick one tab: if the day length
        /// and the shortest activity both fail, the Formats tab is shown. Fields are validated
        /// whether or not they are enabled.
        /// </summary>
        private bool VerifyDialog()
        {
            bool okMaxRecent = UiValidator.SettingMaxRecentDatabases(settingsError, this.tbMaxRecentDatabases, this.lblMaxRecentDatabases);
            bool okDayLength = UiValidator.SettingDayLength(this.settingsError, cmbHoursForDay);
            bool okRunningTask = UiValidator.SettingRunningTask(settingsError, cmbDbOpenWarnMinutes, lblDbOpenWarnMinutes);
            bool okShortest = UiValidator.SettingShortestAct(settingsError, tbShortest, lblShortestSec);
            bool okRemindEvery = UiValidator.SettingReminderEveryMins(settingsError, txtRemindEveryMins, lblRemindEveryMins);
            bool okRemindTooLong = UiValidator.SettingReminderTooLong(settingsError, txtRemindWorkingLong, lblRemindWorkingLong);

            if (!okMaxRecent)
            {
                this.tabControl.SelectedTab = this.tabGeneral;
                return false;
            }

            if (!okDayLength)
            {
                this.tabControl.SelectedTab = this.tabFormats;
                return false;
            }

            if (!okRunningTask)
            {
                this.tabControl.SelectedTab = this.tabDatabase;
                return false;
            }

            if (!okShortest)
            {
                this.tabControl.SelectedTab = this.tabQuantum;
                return false;
            }

            // Both reminder fields are on the system-tray tab, so either failure selects it.
            if (!okRemindEvery || !okRemindTooLong)
            {
                this.tabControl.SelectedTab = this.tabSysTray;
                return false;
            }

            return true;
        }

        private void chkUseDaysForHours_CheckedChanged(object sender, EventArgs e)
        {
            AdjustReplaceHoursWithDays();
        }
        
        private void chkRestoreEnv_CheckedChanged(object sender, EventArgs e)
        {
            AdjustRestoration();
        }

        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index change shows the notice. LoadSettings hides it again after assigning the
            // stored language.
            this.lblLangChangeAtStartUp.Visible = true;
        }

        private void chkRemindEveryMins_CheckedChanged(object sender, EventArgs e)
        {
            AdjustReminderEveryMins();
        }

        private void chkRemindTaskTooLong_CheckedChanged(object sender, EventArgs e)
        {
            AdjustReminderTooLong();
        }
        
        private void chkRemindLate_CheckedChanged(object sender, EventArgs e)
        {
            AdjustReminderTooLate();
        }

        private void chkMaxRecentlyUsedDatabases_CheckedChanged(object sender, EventArgs e)
        {
            AdjustMaxRecentlyUsedDatabases();
        }

        private void comboLanguageHlp_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayHelpAvailableness();
        }

        /// <summary>
        /// Index 0 means English; any other index is checked against the Polish flag. For example,
        /// index 1 with no Polish help installed shows the label.
        /// </summary>
        private void DisplayHelpAvailableness()
        {
            this.lblHelpNotAvailable.Visible = 
                !((comboLanguageHlp.SelectedIndex == 0 ? isEnglishHelpInstalled
                                                       : isPolishHelpInstalled));
            
        }

        /// <summary>
        /// Mono's ErrorProvider puts an icon window into the control's parent as soon as the
        /// control has an entry. A TabControl takes only tab pages, so an entry for a tab page
        /// throws; and a window made before the form scales to its font is scaled once more after
        /// it has followed its control. The designer's calls only repeat the defaults (no error,
        /// middle right, no padding), so they make no entry; the validators make them when needed.
        /// </summary>
        private sealed class SettingsErrorProvider : ErrorProvider
        {
            /// <summary>
            /// Because these methods hide rather than override the base ones, calls made through an
            /// ErrorProvider-typed reference reach the base methods unfiltered. Only calls typed as
            /// SettingsErrorProvider pass these checks. This one drops tab pages and empty
            /// messages.
            /// </summary>
            internal new void SetError(Control control, string value)
            {
                if (!(control is TabPage) && !String.IsNullOrEmpty(value)) base.SetError(control, value);
            }

            internal new void SetIconAlignment(Control control, ErrorIconAlignment value)
            {
                // Drops tab pages and the default MiddleRight alignment, so a call that repeats
                // the default creates no entry.
                if (!(control is TabPage) && value != ErrorIconAlignment.MiddleRight) base.SetIconAlignment(control, value);
            }

            internal new void SetIconPadding(Control control, int padding)
            {
                // Drops tab pages and the default padding of zero, so a call that repeats the
                // default creates no entry.
                if (!(control is TabPage) && padding != 0) base.SetIconPadding(control, padding);
            }
        }
    }

}
