using System;
using System.Globalization;

namespace MapleXp
{
	/// <summary>
	/// One choice of the date format list in the settings dialog: a culture whose date format
	/// the windows use. Code is what SettingsStat.DateTimeFormatter keeps.
	/// </summary>
	internal sealed class DateTimeCulture
	{
		private CultureInfo culture;

		internal DateTimeCulture(CultureInfo culture)
		{
			this.culture = culture;
		}

		internal string Code
		{
			get { return culture.Name; }
		}

		/// <summary>
		/// The culture's name and today's date in its format, e.g. "English (United Kingdom) -
		/// 31/12/2007".
		/// </summary>
		public override string ToString()
		{
			return String.Format("{0} - {1}", culture.DisplayName, DateTime.Today.ToString("d", culture));
		}
	}
}
