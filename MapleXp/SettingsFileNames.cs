/*
 * Maps a settings file index to the path of its XML file in the user's local application data
 * folder.
 */
using System;

namespace MapleXp
{
	// ======================================================================
	/// <summary>
	/// Service class to select which settings could be read and where.
	/// </summary>
	internal class SettingsFileNames
	{
		public const int FnDatabase		= 0;
		public const int FnEnvironment	= 1;
		public const int FnStatic		= 2;
		/// <summary>
		/// Counts the files and equals the length of config_file_names.
		/// </summary>
		public const int FnMaxNumber	= 3;

		const string debugSuffix = "d";

		static string [] config_file_names;

		static SettingsFileNames ()
		{
			config_file_names = new string [] {
					"config_db.v07", 
					"config_env.v07", 
					"config_stat.v07"
					};
		}

		/// <summary>
		/// The index must be from 0 to FnMaxNumber - 1, or the array lookup throws; FnEnvironment
		/// (1) gives a file named config_env.v07.xml.
		/// </summary>
		internal static string GetConfigFilePath (int index)
		{
			return System.IO.Path.Combine (
				Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), GetConfigFileName (index));
		}

		private static string GetConfigFileName (int index)
		{
			return String.Format ("Brasator Software Mill\\MapleXp\\{0}{1}.xml", 
				config_file_names [index],
				string.Empty);
		}
	}
}
