/*
 * Starts the program with a static settings file that chooses Polish, then checks the thread's
 * language, menu, status bar and tray texts, and the plural forms of a formatted message. The
 * settings file is saved first and afterwards put back, or deleted if it did not exist. The
 * thread's UI culture is also restored.
 */
namespace MapleXp.Tests
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	using Xunit;

	/// <summary>
	/// The Polish interface from the program's start: applanguage Polish in config_stat, then the
	/// satellite texts and the Polish plural forms of the application's strings.
	/// </summary>
	[Collection("Program")]
	public class PolishTests
	{
		[Fact]
		public void PolishChosenInTheSettingsGivesPolishTextsAndPluralForms()
		{
			AppRun.TempPath("");	// AppRun first points the settings at the tests' own folder
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brasator Software Mill/MapleXp/config_stat.v07.xml");
			string saved = File.Exists(file) ? File.ReadAllText(file) : null;
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><settings><applanguage>Polish</applanguage></settings>");
			try
			{
				AppRun.Run(new string[0], app =>
				{
					Assert.Equal(CfgAppLanguage.Polish, LanguageHelper.GetCurrentLanguageFromThread());
					// 1, 3 and 5 each select a different one of the three Polish plural forms of
					// the same message.
					Assert.Equal("Nazwa projektu może mieć najwyżej 1 znak.", app.GetFormattedString(AppString.ValLongProjectName, 1));
					Assert.Equal("Nazwa projektu może mieć najwyżej 3 znaki.", app.GetFormattedString(AppString.ValLongProjectName, 3));
					Assert.Equal("Nazwa projektu może mieć najwyżej 5 znaków.", app.GetFormattedString(AppString.ValLongProjectName, 5));
					Assert.Equal("&Plik", AppRun.Field<MenuItem>(app.MainForm, "menuTopFile").Text);
					Assert.Equal("Brak otwartej bazy danych", AppRun.Field<StatusBarPanel>(app.MainForm, "panelDatabase").Text);
					Assert.Equal("&Otwórz MapleXp", AppRun.Field<MenuItem>(AppRun.Field<MapleNotify>(app, "sysTrayNtf"), "miOpenMapleXp").Text);
				});
			}
			finally
			{
				// The settings file is removed if the test created it, so later runs start without
				// a language choice.
				if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}
	}
}
