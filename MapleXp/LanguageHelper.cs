/*
 * Keeps the application's UI language and a separate date-format culture in static fields.
 * SetupLanguage stores the chosen language, sets the thread's UI culture from its two-letter code,
 * and subscribes to the settings' formatter-changed event. The date culture is built lazily from
 * the DateTimeFormatter setting by the picker and provider methods, and rebuilt after that event
 * clears the cultureExists flag. The combo-box helpers map between a stored culture code and an
 * item index, with index 0 standing for no specific culture.
 */
using System;
using Cedar;
using System.Globalization;

using MapleXp;
using System.Windows.Forms;

namespace MapleXp
{
    /// <summary>
    /// This class sets up the application language and the culture used to format dates.
    /// </summary>
    public abstract class LanguageHelper
    {
        #region Private fields

        /// <summary>
        /// Starts as the enum cast from -1; the CurrentLanguage getter's check accepts only Polish
        /// or English.
        /// </summary>
        private static CfgAppLanguage currLanguage = (CfgAppLanguage)(-1);
        private static CultureInfo currCultureInfo = null;

        /// <summary>
        /// True once datetimeCulture has been worked out for the current setting, even when the
        /// result is null.
        /// </summary>
        static bool cultureExists = false;
        static CultureInfo datetimeCulture = null;

        #endregion

        #region Constructors

        /// <summary>
        /// This is static class and we don't allow it to be instantiated
        /// </summary>
        private LanguageHelper()
        {
        }

        #endregion


        #region Public functions

        static public void SetupLanguage(CfgAppLanguage appLang)
        {
            currLanguage = appLang;
            // currLanguage must be assigned first, because GetCurrentLanguageCode reads it through
            // CurrentLanguage; "pl" then yields a specific culture such as pl-PL.
            currCultureInfo = CultureInfo.CreateSpecificCulture(GetCurrentLanguageCode());

            System.Threading.Thread.CurrentThread.CurrentUICulture = currCultureInfo;

            // This subscription is what lets a later formatter change reset the cached date
            // culture, so MapleXpApp.GetApp() must already be available here.
            InitializeDateTime();
        }

        /// <summary>
        /// Returns a current language code (e.g. en).
        /// </summary>
        /// <returns></returns>
        static public String GetCurrentLanguageCode()
        {
            return LanguageToStrCode( CurrentLanguage );
        }

        static public CfgAppLanguage GetCurrentLanguageFromThread()
        {
            // Only the language counts, so "pl-PL" gives Polish; any other culture, including the
            // invariant one, falls back to English.
            String lang = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            if (lang == "pl")
                return CfgAppLanguage.Polish;
            else
                return CfgAppLanguage.English;
        }
                                                                                            
        /// <summary>
        /// Given a specific language value, return its code in form xx. For example,
        /// for Language.English return "en" and so on.
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        static public String LanguageToStrCode( CfgAppLanguage lang )
        {
            switch( lang )
            {
                case CfgAppLanguage.English :

                    return "en";

                case CfgAppLanguage.Polish :

                    return "pl";

                default :

                    Dbg.ConditionAlwaysNegative( "Unknown language" );
                    // After the debug report, the caller gets null rather than a code.
                    return null;
            }
        }
 
        #endregion
        
        #region Public properties

        /// <summary>
        /// The current language in use. It must have been set with SetupLanguage
        /// to either 'English' or 'Polish' before it is read.
        /// </summary>
        static public CfgAppLanguage CurrentLanguage
        {
            get
            {
                // The check is given true only for Polish or English, paired with the message for
                // an unset language.
                Dbg.ConditionNegative( 
                    currLanguage == CfgAppLanguage.Polish ||
                    currLanguage == CfgAppLanguage.English, "Application language has not been set" );

                return currLanguage;
            }
        }

        #endregion

        #region Helpers for using ComboBox to format language

        /// <summary>
        /// Item 0 is never cast or compared, so the scan starts at 1 and returns the first item
        /// whose Code matches. For example, a setting matching item 3 gives 3, while an empty or
        /// unmatched setting gives 0.
        /// </summary>
        static public int FindCultureComboSetting( string setting, ComboBox.ObjectCollection controlCollection )
        {
            int index = 0;

            if( StringEx.IsProper( setting ) )
            {
                for (int i = 1; i < controlCollection.Count; ++i)
                {
                    if (((DateTimeCulture)controlCollection[i]).Code == setting)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;            
        }

        static public String FindSelectedCultureCode( int index, ComboBox.ObjectCollection controlCollection )
        {
            // Index 0, or -1 when nothing is selected, gives an empty string, mirroring
            // FindCultureComboSetting's 0 for no setting.
            if( index <= 0 )
            {
                return string.Empty;
            }

            return ( ( DateTimeCulture )controlCollection [ index ] ).Code;            
        }
        #endregion

        #region Support for DateTimePickers

        static void InitializeDateTime()
        {
            MapleXpApp.GetApp().SettingsStat.DateTimeFormatterChanged += 
                new EventHandler(SettingsStat_DateTimeFormatterChanged);
        }

        static void SettingsStat_DateTimeFormatterChanged(object sender, EventArgs e)
        {
            // Only clears the flag; the new culture is built on the next call that needs it.
            cultureExists = false;
        }

        static void MakeSureCultureExists()
        {
            if( !cultureExists )
            {
                // A setting that CultureInfo rejects throws, and the catch falls back to null,
                // which means system defaults are used.
                try
                {
                    string culture = MapleXpApp.GetApp().SettingsStat.DateTimeFormatter;

                    if( StringEx.IsProper( culture ) )
                    {
                        datetimeCulture = new CultureInfo( culture );
                    }
                    else
                    {
                        datetimeCulture = null;
                    }
                }
                catch( Exception )
                {
                    datetimeCulture = null;
                }

                // Set even after a failure, so a bad setting is not retried until the formatter
                // changes again.
                cultureExists = true;
            }
        }

        static public void SetupDateTimePickers(params DateTimePicker[] dtps)
        {
            MakeSureCultureExists();

            foreach( DateTimePicker value in dtps )
            {
                if( datetimeCulture == null )
                {
                    // With no configured culture, the picker uses the system short date format.
                    value.Format = DateTimePickerFormat.Short;
                }
                else
                {
                    value.Format = DateTimePickerFormat.Custom;
                    // For example, a setting of "en-US" gives pickers the pattern "M/d/yyyy".
                    value.CustomFormat = datetimeCulture.DateTimeFormat.ShortDatePattern;
                }
            }
        }

        static public IFormatProvider DateFormatProvider()
        {
            MakeSureCultureExists();

            if( datetimeCulture == null )
            {
                // A null provider leaves formatting calls on the current culture.
                return null;
            }

            return datetimeCulture.DateTimeFormat;
        }

        static public DateTimeFormatInfo DateTimeFormatProvider()
        {
            MakeSureCultureExists();

            if( datetimeCulture == null )
            {
                // Unlike DateFormatProvider, this method never returns null.
                return DateTimeFormatInfo.CurrentInfo;
            }

            return datetimeCulture.DateTimeFormat;
        }
        #endregion
    }
}
