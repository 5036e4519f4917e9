using System;
using System.Windows.Forms;

using MapleXp;

namespace Maple
{
    public partial class SettingsForm : Form
    {
        void btnHelp_Click(object sender, EventArgs e)
        {
            DisplayHelpDialog();
        }

        /// <summary>
        /// F1 opens the same tab-specific help as the Help button. Handled is set before the base
        /// call so the request counts as served and is not passed on to a parent window.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            DisplayHelpDialog();
            hevent.Handled = true;
            base.OnHelpRequested(hevent);
        }

        /// <summary>
        /// If the selected tab matches none of the listed tabs, no help is opened.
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

        private void AdjustShortestActivity()
        {
            // The seconds label and the ask-before-delete option depend on the same check box as
            // the duration field.
            this.tbShortest.Enabled = chkShortestTask.Checked;
            this.lblShortestSec.Enabled = chkShortestTask.Checked;
            this.chkDbShortestAskBeforeDelete.Enabled = chkShortestTask.Checked;
        }
        
        private void AdjustReplaceHoursWithDays()
        {
            this.cmbHoursForDay.Enabled = chkUseDaysForHours.Checked;
        }

        private void AdjustMaxRecentlyUsedDatabases()
        {
            this.tbMaxRecentDatabases.Enabled = chkMaxRecentlyUsedDatabases.Checked;
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and DialogResult is left unset.
            if (!VerifyDialog())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool VerifyDialog()
        {
            // Every validator runs before any result is checked, so each invalid field gets its
            // error marker and not only the first.
            bool ok0 = UiValidator.SettingMaxRecentDatabases(settingsError, this.tbMaxRecentDatabases, this.lblMaxRecentDatabases);
            bool ok1 = UiValidator.SettingDayLength(this.settingsError, cmbHoursForDay);
            bool ok3 = UiValidator.SettingRunningTask(settingsError, cmbDbOpenWarnMinutes, lblDbOpenWarnMinutes);
            bool ok4 = UiValidator.SettingShortestAct(settingsError, tbShortest, lblShortestSec);
            bool ok5 = UiValidator.SettingReminderEveryMins(settingsError, txtRemindEveryMins, lblRemindEveryMins);
            bool ok6 = UiValidator.SettingReminderTooLong(settingsError, txtRemindWorkingLong, lblRemindWorkingLong);

            // The checks run in this order, so when several tabs hold errors, the first failing
            // one in this order is brought to the front.
            if (!ok0)
            {
                this.tabControl.SelectedTab = this.tabGeneral;
                return false;
            }

            if (!ok1)
            {
                this.tabControl.SelectedTab = this.tabFormats;
                return false;
            }

            if (!ok3)
            {
                this.tabControl.SelectedTab = this.tabDatabase;
                return false;
            }

            if (!ok4)
            {
                this.tabControl.SelectedTab = this.tabQuantum;
                return false;
            }

            // Both reminder fields are on the System Tray tab, so either failure selects it.
            if (!ok5 || !ok6)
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
            // The label is never hidden again here, even if the original language is chosen back.
            // The new language only takes effect at restart.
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

        private void DisplayHelpAvailableness()
        {
            // Index 0 is taken as English, and any other index as Polish. The label shows when
            // help for that language is not installed.
            this.lblHelpNotAvailable.Visible = 
                !((comboLanguageHlp.SelectedIndex == 0 ? isEnglishHelpInstalled
                                                       : isPolishHelpInstalled));
            
        }
    }

}
