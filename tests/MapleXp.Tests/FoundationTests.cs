namespace MapleXp.Tests
{
	using System;
	using System.IO;
	using System.Resources;
	using Xunit;

	/// <summary>
	/// Settings files, recent list, Polish plurals and durations. The settings files go to a
	/// folder of their own: LocalApplicationData is $XDG_DATA_HOME under Mono.
	/// </summary>
	public class FoundationTests
	{
		static FoundationTests()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "maplexp-tests-" + Guid.NewGuid().ToString("N")));
		}

		static string StatFile()
		{
			return SettingsFileNames.GetConfigFilePath(SettingsFileNames.FnStatic);
		}

		[Fact]
		public void StaticSettingsRoundTripAndDefaults()
		{
			SettingsStat missing = new SettingsStat();
			Assert.False(missing.LoadConfiguration());
			Assert.Equal(SettingsStat.DefaultMaxRecentDatabases, missing.MaxRecentDatabases);

			SettingsStat s = new SettingsStat();
			s.SaveConfiguration();
			Assert.False(File.Exists(StatFile()));		// nothing changed, nothing written

			s.RestoreEnvironment = true;								// bool
			s.DbOpenWarnMinutes = 45;									// int
			s.FmtStatisticsDayLength = 7;								// ushort
			s.AppLanguageGlobEx = CfgAppLanguage.Polish;				// enum
			s.SysTraySupport = CfgSysTraySupport.TrayAlwaysTaskBarMin;
			s.DateTimeFormatter = "pl-PL";								// string
			s.RemindTooLateTime = new TimeSpan(22, 30, 0);				// TimeSpan
			s.MaxRecentDatabases = 12;									// clamped to 9
			s.SaveConfiguration();

			SettingsStat r = new SettingsStat();
			Assert.True(r.LoadConfiguration());
			Assert.True(r.RestoreEnvironment);
			Assert.Equal(45, r.DbOpenWarnMinutes);
			Assert.Equal((ushort)7, r.FmtStatisticsDayLength);
			Assert.Equal(CfgAppLanguage.Polish, r.AppLanguageGlobEx);
			Assert.Equal(CfgSysTraySupport.TrayAlwaysTaskBarMin, r.SysTraySupport);
			Assert.Equal("pl-PL", r.DateTimeFormatter);
			Assert.Equal(new TimeSpan(22, 30, 0), r.RemindTooLateTime);
			Assert.Equal(9, r.MaxRecentDatabases);

			// One unreadable value keeps its default, the others still load.
			string xml = File.ReadAllText(StatFile());
			File.WriteAllText(StatFile(), xml.Replace(">Polish<", ">Klingon<").Replace(">45<", ">many<"));
			r = new SettingsStat();
			Assert.False(r.LoadConfiguration());
			Assert.Equal(CfgAppLanguage.English, r.AppLanguageGlobEx);
			Assert.Equal(0, r.DbOpenWarnMinutes);
			Assert.Equal("pl-PL", r.DateTimeFormatter);

			// A broken file keeps every default.
			File.WriteAllText(StatFile(), xml.Substring(0, xml.Length / 2));
			r = new SettingsStat();
			Assert.False(r.LoadConfiguration());
			Assert.False(r.RestoreEnvironment);
			Assert.Equal(string.Empty, r.DateTimeFormatter);
		}

		[Fact]
		public void RecentDbListKeepsNineMostRecentFirst()
		{
			RecentDbList list = new RecentDbList();
			for (int i = 1; i <= 10; i++) list.AddPath(@"C:\db\" + i + ".mdb");
			Assert.Equal(9, list.Count);
			Assert.Equal(@"C:\db\10.mdb", list[0]);
			Assert.Equal(@"C:\db\2.mdb", list[8]);

			list.HasChanges = false;
			list.AddPath(@"c:\DB\5.MDB");					// the same file moves up, nothing drops out
			Assert.True(list.HasChanges);
			Assert.Equal(9, list.Count);
			Assert.Equal(@"c:\DB\5.MDB", list[0]);

			list.HasChanges = false;
			list.RemovePath(@"C:\db\none.mdb");
			Assert.False(list.HasChanges);
			list.RemovePath(@"C:\db\10.mdb");
			Assert.True(list.HasChanges);
			Assert.Equal(8, list.Count);

			RecentDbList loaded = new RecentDbList();
			for (int i = 1; i <= 10; i++) loaded.AddInitialize(@"C:\db\" + (i == 2 ? 1 : i) + ".mdb");
			Assert.Equal(9, loaded.Count);
			Assert.Equal(@"C:\db\3.mdb", loaded[1]);		// saved order, duplicate left out
		}

		[Fact]
		public void PolishPluralForms()
		{
			PolishFormatsPreprocessor pp = new PolishFormatsPreprocessor();
			foreach (string c in new string[] { "1 zadanie", "3 zadania", "5 zadań", "12 zadań", "22 zadania", "112 zadań" })
			{
				int n = int.Parse(c.Split(' ')[0]);
				Assert.Equal("Usunięto " + c + " (" + n + ")",
					string.Format(pp.PreprocessFormatter("Usunięto {0} {#0/zadanie/zadania/zadań} ({0})", n), n));
			}
			Assert.Equal("2 dni, 1 godzina", pp.PreprocessFormatter("2 {#0/dzień/dni/dni}, 1 {#1/godzina/godziny/godzin}", 2, 1));
		}

		[Fact]
		public void DurationFormats()
		{
			SettingsStat s = new SettingsStat();
			ActivityDurationFormatter fmt = new ActivityDurationFormatter(s);
			TimeSpan span = new TimeSpan(1, 2, 5, 7);
			Assert.Equal("26:05:07", fmt.FormatWithSecs(span));

			s.FmtActivitySeconds = false;
			Assert.Equal("26:05", fmt.FormatForActivity(span));
			Assert.Equal("26:05:07", fmt.FormatForStatistics(span));

			s.FmtStatisticsSeconds = false;
			s.FmtStatisticsDays = true;
			s.FmtStatisticsDayLength = 8;
			Assert.Equal("3d 2:05", fmt.FormatForStatistics(span));
			Assert.Equal("7:59", fmt.FormatForStatistics(new TimeSpan(7, 59, 59)));
		}

		/// <summary>
		/// Every text the program looks up by an enum name exists and formats.
		/// </summary>
		[Fact]
		public void TextsForEveryCode()
		{
			Check("MapleXp.MapleXpApp", Enum.GetNames(typeof(AppString)));
			Check("MapleXp.BusinessLoopbackObject", Enum.GetNames(typeof(BusinessMessageCode)));
			Check("MapleXp.HelpSystem", new string[] { "HelpNotInstalled_English", "HelpNotInstalled_Polish", "FileNotFound", "HelpError" });
			Check("MapleXp.SaveMdbFile", new string[] { "$this.Filter", "$this.Title" });
		}

		static void Check(string storage, string[] keys)
		{
			ResourceManager rm = new ResourceManager(storage, typeof(AppString).Assembly);
			foreach (string key in keys)
			{
				string text = rm.GetString(key);
				Assert.False(string.IsNullOrEmpty(text), storage + ": " + key);
				string.Format(text, "a", "b", "c", "d");
			}
		}
	}
}
