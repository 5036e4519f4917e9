/*
 * Chooses and opens the compiled help file for the configured help language, with one lazily
 * prepared helper per language kept in a table keyed by the language's enum name. The public calls
 * look up the helper for the current setting, and that helper asks the installer for the help
 * file's path, checks that the file exists, caches the outcome and either opens the help viewer or
 * shows a message box. A shared flag stops a second help request while one is still running.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using Cedar;
using Cedar.IO;
using Cedar.Forms;
using Cedar.Win32;


namespace MapleXp
{

	/// <summary>
	/// Object of this class performs flow control function in <see cref="HelpSystem"/> implementation.
	/// </summary>
	public class HelpSystem
	{
		/// <summary>
		/// Maps each language's enum name to its LocalizedHelper. Only Polish and English are
		/// added, so any other language looks up null.
		/// </summary>
		Hashtable	helpers;
		/// <summary>
		/// Busy guard shared by the two public display calls. It is false while a request runs, so
		/// a nested request made during that time returns without doing anything.
		/// </summary>
		bool		fHsAvailable;

		public HelpSystem(MapleXpApp app)
		{
			helpers = new Hashtable();
			fHsAvailable = true;

			helpers.Add(CfgAppLanguage.Polish.ToString(), new LocalizedHelper(app, CfgAppLanguage.Polish));
			helpers.Add(CfgAppLanguage.English.ToString(), new LocalizedHelper(app, CfgAppLanguage.English));
		}

		LocalizedHelper GetCurrentHelper()
		{
			// Reads the help language setting on every call, so a change to the setting applies to
			// the next request without rebuilding the helpers.
			return GetHelper(MapleXpApp.GetApp().SettingsStat.HelpLanguage);
		}

		LocalizedHelper GetHelper(CfgAppLanguage helpLanguage)
		{
			// A missing key gives null from the Hashtable indexer, and the `as` cast also yields
			// null rather than throwing.
			LocalizedHelper res = helpers[helpLanguage.ToString()] as LocalizedHelper;
			Dbg.ConditionNegative(res!=null, "Localized help helper not found");
			return res;
		}

		public void TableOfContents() 
		{
			if (!fHsAvailable) return;
			
			try
			{
				// The guard is cleared in the finally block so that an exception from the helper
				// cannot leave help blocked for good.
				fHsAvailable = false;
				LocalizedHelper helper = GetCurrentHelper();
				helper.TableOfContents();
			}
			finally
			{
				fHsAvailable = true;
			}
		}

		public void ShowTopic(HelpEntry helpEntry) 
		{
			if (!fHsAvailable) return;
			
			try
			{
				fHsAvailable = false;
				LocalizedHelper helper = GetCurrentHelper();
				helper.ShowTopic(helpEntry);
			}
			finally
			{
				fHsAvailable = true;
			}
		}

		public bool IsInstalled(CfgAppLanguage language)
		{
			LocalizedHelper helper = GetHelper(language);
			// This check shows no message box, but it still sets the helper's cached status, which
			// later display calls reuse.
			return helper.IsAvailable();
		}


		class LocalizedHelper
		{
			CfgAppLanguage			languageCode;
			string					helpPath;
			/// <summary>
			/// Cached result of preparation. NotInstalled and Error are final once set, NotFound is
			/// checked again on each call, and Available never checks the file again.
			/// </summary>
			PreparationStatus		prepStatus;
			MapleXpApp	mapleXpApp;

			internal LocalizedHelper(MapleXpApp mapleXpApp, CfgAppLanguage languageCode)
			{
				this.mapleXpApp = mapleXpApp;
				this.prepStatus = PreparationStatus.NotPrepared;
				this.languageCode = languageCode;
			}

			bool CheckFileAvail(string filepath)
			{
				return File.Exists(filepath);
			}

			void DisplayMessage(PreparationMessage msgCode)
			{
				string messageId = msgCode.ToString();
				object[] args = null;

				// For example, Polish produces the resource id "HelpNotInstalled_Polish", so each
				// language has its own not-installed text.
				if (msgCode == PreparationMessage.HelpNotInstalled)
					messageId += "_" + languageCode.ToString();

				if (msgCode == PreparationMessage.FileNotFound)
					args = new object[]{ helpPath };
				else
					args = new object[]{ };

				MsgBox.Show(mapleXpApp.MainForm,
					Cedar.ApplicationCore.GetProviderOfResources().
					GetStorage(typeof(HelpSystem)).
					FormatText(messageId, args),
					Cedar.ApplicationCore.GetName(),
					MessageBoxButtons.OK,
					(msgCode == PreparationMessage.HelpNotInstalled) ?
					MessageBoxIcon.Warning: MessageBoxIcon.Error);
			}

			/// <summary>
			/// The installer is queried only while the status is NotPrepared. Any later call works
			/// from the cached status. A missing file on the first pass returns at once, so only
			/// one message box is shown.
			/// </summary>
			bool PrepareHelp(bool displayMessages)
			{
				if (prepStatus == PreparationStatus.NotPrepared)
				{
					switch (mapleXpApp.InstallerSystem.GetHelpPath(languageCode, out helpPath))
					{
						case InstallState.Local:
							prepStatus = PreparationStatus.Available;
							break;
						case InstallState.Absent:
						case InstallState.Unknown:
							prepStatus = PreparationStatus.NotInstalled;
							break;
						default:
							prepStatus = PreparationStatus.Error;
							break;
					}

					if (prepStatus == PreparationStatus.Available &&
						!CheckFileAvail(helpPath))
					{
						prepStatus = PreparationStatus.NotFound;
						if (displayMessages)
							DisplayMessage(PreparationMessage.FileNotFound);
						return false;
					}
				}

				if (prepStatus == PreparationStatus.NotInstalled)
				{
					if (displayMessages)
						DisplayMessage(PreparationMessage.HelpNotInstalled);
					return false;
				}

				if (prepStatus == PreparationStatus.Error)
				{
					if (displayMessages)
						DisplayMessage(PreparationMessage.HelpError);
					return false;

				}

				if (prepStatus == PreparationStatus.NotFound)
				{
					// The file may have been restored since the last check. If it now exists, the
					// status is promoted to Available and the file is not checked again.
					if (!CheckFileAvail(helpPath))
					{
						if (displayMessages)
							DisplayMessage(PreparationMessage.FileNotFound);
						return false;
					}
					prepStatus = PreparationStatus.Available;
				}

				return true;
			}

			internal void TableOfContents()
			{
				
				if (PrepareHelp(true))
					Help.ShowHelp(mapleXpApp.MainForm, helpPath, HelpNavigator.TableOfContents);
			}

			internal void ShowTopic(HelpEntry helpEntry)
			{
				if (PrepareHelp(true))
					Help.ShowHelp(mapleXpApp.MainForm, helpPath, HelpNavigator.TopicId, ((int)helpEntry).ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			internal bool IsAvailable()
			{
				return PrepareHelp(false);
			}

			#region Nested types

			enum PreparationMessage
			{
				HelpNotInstalled = 0,
				FileNotFound,
				HelpError
			}

			enum PreparationStatus
			{
				NotPrepared = 0,
				NotInstalled,
				NotFound,
				Error,
				Available
			}

			#endregion
		}
	}
}
