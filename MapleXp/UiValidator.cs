/*
 * Checks the text typed into dialog text boxes and combo boxes, and sets or clears an
 * ErrorProvider message on each control it checks. Each method returns true when the input passes.
 * Before any success it clears the error with an empty string, so an earlier icon goes away once
 * the input is fixed. Name and description checks trim the control first through GetTrimmedText,
 * then compare the trimmed length with limits read from app.Business.Constraints. Numeric settings
 * check a lower bound through the CheckNumericValue overloads, while day length and
 * recent-database count check their own ranges. These checks can change the control's Text, either
 * to normalize it or to reset a disabled control to a fallback value.
 */
using System;
using System.Windows.Forms;

namespace MapleXp
{
    class UiValidator
    {
        /// <summary>
        /// The constructor is private and every member is static, so the class is used only through
        /// calls like UiValidator.TaskName(...).
        /// </summary>
        private UiValidator()
        {
        }

        /// <summary>
        /// The control's text is written back only when trimming changed it, which avoids setting
        /// Text and raising change events without need.
        /// </summary>
        private static string GetTrimmedText(TextBox textBox)
        {
            string s = textBox.Text.Trim();
            if (s != textBox.Text)
                textBox.Text = s;
            return s;
        }

        /// <summary>
        /// The name is required. Whitespace-only input trims to empty and is rejected, and the
        /// limit applies to the trimmed length.
        /// </summary>
        internal static bool ProjectName(ErrorProvider errProvider, TextBox textBox)
        {
            // The limit and the message text are both read at call time, and the message is
            // formatted with the same maximum that the check uses.
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            string s = GetTrimmedText(textBox);
            if (s == string.Empty)
            {   errProvider.SetError(textBox, app.GetFormattedString(AppString.ValEmptyProjectName)); return false; }
            else
            if (s.Length > constraints.ProjectNameMaxLength)
            {   errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongProjectName, constraints.ProjectNameMaxLength)); return false; }
            errProvider.SetError(textBox, "");
            return true;
        }

        /// <summary>
        /// Follows the same rules as ProjectName but uses TaskNameMaxLength. Input of only spaces
        /// trims to empty and is reported as an empty name, not as a long one.
        /// </summary>
        internal static bool TaskName(ErrorProvider errProvider, TextBox textBox)
        {
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            string s = GetTrimmedText(textBox);
            if (s == string.Empty)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValEmptyTaskName)); return false;
            }
            else
            if (s.Length > constraints.TaskNameMaxLength)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongTaskName, constraints.TaskNameMaxLength));
                return false;
            }
            errProvider.SetError(textBox, "");
            return true;
        }

        /// <summary>
        /// The description may be empty; only the maximum length is checked.
        /// </summary>
        internal static bool ProjectDescription(ErrorProvider errProvider, TextBox textBox)
        {
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            // The text is trimmed even though no minimum applies, so trailing spaces never count
            // toward the limit and are also removed from the box.
            string s = GetTrimmedText(textBox);
            if (s.Length > constraints.ProjectDescriptionMaxLength)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongProjectDescription, constraints.ProjectDescriptionMaxLength));
                return false;
            }
            errProvider.SetError(textBox, "");
            return true;
        }

        internal static bool ActivityDescription(ErrorProvider errProvider, TextBox textBox)
        {
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            string s = GetTrimmedText(textBox);
            if (s.Length > constraints.ActivityDescriptionMaxLength)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongActivityDescription, constraints.ActivityDescriptionMaxLength));
                return false;
            }
            errProvider.SetError(textBox, "");
            return true;
        }

        internal static bool JobDescription(ErrorProvider errProvider, TextBox textBox)
        {
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            string s = GetTrimmedText(textBox);
            if (s.Length > constraints.JobDescriptionMaxLength)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongJobDescription, constraints.JobDescriptionMaxLength));
                return false;
            }
            errProvider.SetError(textBox, "");
            return true;
        }

        internal static bool TaskDescription(ErrorProvider errProvider, TextBox textBox)
        {
            MapleXpApp app = MapleXpApp.GetApp();
            IConstraints constraints = app.Business.Constraints;
            string s = GetTrimmedText(textBox);
            if (s.Length > constraints.TaskDescriptionMaxLength)
            {
                errProvider.SetError(textBox, app.GetFormattedString(AppString.ValLongTaskDescription, constraints.TaskDescriptionMaxLength));
                return false;
            }
            errProvider.SetError(textBox, "");
            return true;
        }

        /// <summary>
        /// With a minimum of 0, any non-negative whole number passes. Text such as "abc" or "-3"
        /// fails while the box is enabled.
        /// </summary>
        internal static bool SettingRunningTask(ErrorProvider errProvider, ComboBox cmbBox, Label controlLabel)
        {
            return CheckNumericValue(errProvider, cmbBox, 0, controlLabel, AppString.ValRunningTask);
        }

        private static bool CheckNumericValue(ErrorProvider errProvider, ComboBox cmbBox, int minValue,
           Label controlLabel, AppString appStringMsg)
        {
            // If parsing fails, l stays -1, which counts as invalid for any minValue of 0 or more.
            long l = -1;
            // The error icon goes on the label when one is given and otherwise on the box itself.
            // ExportHoursToDayConversion passes null, so its icon sits on the combo box.
            Control stgLbl = (controlLabel == null) ? ((Control)cmbBox) : ((Control)controlLabel);

            // Int32.Parse throws on non-numeric text and on values beyond the int range. Both
            // cases are swallowed, leaving the -1 sentinel.
            try { l = Int32.Parse(cmbBox.Text); }
            catch { }
            // A disabled control always passes. If its text is not a number of at least minValue,
            // it is reset to minValue so a stored setting is never below it.
            if ((l >= minValue) || (!cmbBox.Enabled))
            {
                errProvider.SetError(stgLbl, "");
                // This reset can only run for a disabled box, because an enabled box below the
                // minimum takes the else branch. For example, a disabled box holding "x" with a
                // minimum of 5 becomes "5".
                if (l < minValue) cmbBox.Text = minValue.ToString();
                return true;
            }
            else
            {
                errProvider.SetError(stgLbl, MapleXpApp.GetApp().GetFormattedString(appStringMsg));
                return false;
            }
        }

        /// <summary>
        /// Works like the ComboBox overload, applying the same minimum, sentinel and disabled-reset
        /// rules to a TextBox.
        /// </summary>
        private static bool CheckNumericValue(ErrorProvider errProvider, TextBox txtBox, int minValue,
          Label controlLabel, AppString appStringMsg)
        {
            long l = -1;
            Control stgLbl = (controlLabel == null) ? ((Control)txtBox) : ((Control)controlLabel);

            try { l = Int32.Parse(txtBox.Text); }
            catch { }
            if ((l >= minValue) || (!txtBox.Enabled))
            {
                errProvider.SetError(stgLbl, "");
                if (l < minValue) txtBox.Text = minValue.ToString();
                return true;
            }
            else
            {
                errProvider.SetError(stgLbl, MapleXpApp.GetApp().GetFormattedString(appStringMsg));
                return false;
            }
        }        

        internal static bool SettingDayLength(ErrorProvider errProvider, ComboBox cmbBox)
        {
            ushort n = 0;           
            // Text that UInt16.Parse rejects, such as "-1", "abc" or "70000", leaves n at 0. That
            // value is below 2, so it is invalid.
            try { n = UInt16.Parse(cmbBox.Text); }
            catch {}

            // The valid range is 2 to 24 hours. A disabled box with an out-of-range or unparsable
            // value is reset to 8.
            if (((n >= 2) && (n <= 24)) || (!cmbBox.Enabled))
            {  errProvider.SetError(cmbBox, "");
               // Only a disabled box can get here with n out of range, so an enabled box is never
               // overwritten. For example, a disabled box holding "30" becomes "8".
               if ((n < 2) || (n > 24))
               { cmbBox.Text = "8"; }
               return true; 
            } 
            else
            {   errProvider.SetError(cmbBox, MapleXpApp.GetApp().GetFormattedString(AppString.ValDayLength));
                return false;
            }
        }


        /// <summary>
        /// The valid range is 1 to 9. When disabled, an invalid value is replaced by 4. When
        /// enabled and valid, the text is rewritten in normalized form, e.g. "05" becomes "5".
        /// </summary>
        internal static bool SettingMaxRecentDatabases(ErrorProvider errProvider, TextBox tbControl, Label lblControl)
        {
            bool value = false;
            int n = 0;
            // If parsing throws, value stays false even though n may already hold a number. A
            // parsed value that is out of range also leaves value false.
            try { n = Int32.Parse(tbControl.Text);
                  value = (n >= SettingsStat.MinMaxRecentDatabases) && (n <= SettingsStat.MaxMaxRecentDatabases); } 
            catch {}

            // Unlike CheckNumericValue, a valid value in an enabled box is written back as the
            // parsed integer. For example, " 07" becomes "7".
            if (tbControl.Enabled)
            {   if (value) 
                {   tbControl.Text = n.ToString(); errProvider.SetError(lblControl, ""); return true;}
                else
                {   errProvider.SetError(lblControl, MapleXpApp.GetApp().GetFormattedString(AppString.ValMaxRecentDatabases, SettingsStat.MinMaxRecentDatabases, SettingsStat.MaxMaxRecentDatabases));
                    return false;
                }
            }
            else 
            { tbControl.Text = (value) ? (n.ToString()) : (SettingsStat.DefaultMaxRecentDatabases.ToString()); 
              errProvider.SetError(lblControl, ""); 
              return true;
            }
        }

        internal static bool SettingShortestAct(ErrorProvider errProvider, TextBox textBox, Label controlLabel)
        {
            return CheckNumericValue(errProvider, textBox, 0, controlLabel, AppString.ValShortestAct);
        }

        internal static bool SettingReminderEveryMins(ErrorProvider errProvider, TextBox textBox, Label controlLabel)
        {
            // With a minimum of 5, "4" or an empty box fails while the box is enabled.
            return CheckNumericValue(errProvider, textBox, 5, controlLabel, AppString.ValReminderEveryMins);
        }

        internal static bool SettingReminderTooLong(ErrorProvider errProvider, TextBox textBox, Label controlLabel)
        {
            // Uses the same minimum of 5 as the reminder interval but reports its own message.
            return CheckNumericValue(errProvider, textBox, 5, controlLabel, AppString.ValReminderTooLong);
        }

        internal static bool ExportHoursToDayConversion(ErrorProvider errProvider, ComboBox comboControl)
        {
            // Passing null as the label puts the error on the combo box. With a minimum of 2, "1"
            // fails when the box is enabled, and a disabled box holding it is reset to "2".
            return CheckNumericValue(errProvider, comboControl, 2, null, AppString.ValExportHoursToDayConversion);
        }
    }
}
