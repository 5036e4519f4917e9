using System;
using System.Text;

namespace MapleXp
{
	/// <summary>
	/// Writes durations as "h:mm" or "h:mm:ss", the way the format settings ask. Days are folded
	/// into the hours, so 1 day 2 h 5 min 7 s gives "26:05:07"; with statistics days on, the hours
	/// are split into working days of FmtStatisticsDayLength hours, e.g. "3d 2:05" for 26 h 5 min
	/// and a day of 8 hours.
	/// </summary>
	internal sealed class ActivityDurationFormatter
	{
		private SettingsStat settings;

		internal ActivityDurationFormatter(SettingsStat settings)
		{
			this.settings = settings;
		}

		internal string FormatWithSecs(TimeSpan span)
		{
			return Format(span, true, 0);
		}

		/// <summary>
		/// Durations of the activity records, with seconds if FmtActivitySeconds is on.
		/// </summary>
		internal string FormatForActivity(TimeSpan span)
		{
			return Format(span, settings.FmtActivitySeconds, 0);
		}

		internal string FormatForStatistics(TimeSpan span)
		{
			return Format(span, settings.FmtStatisticsSeconds,
				settings.FmtStatisticsDays ? settings.FmtStatisticsDayLength : 0);
		}

		/// <summary>
		/// A dayLength of 0 writes no days.
		/// </summary>
		private static string Format(TimeSpan span, bool withSeconds, int dayLength)
		{
			StringBuilder ret = new StringBuilder(20);
			long hours = (long)span.TotalHours;
			if (dayLength > 0 && hours >= dayLength)
			{
				ret.AppendFormat("{0}d ", hours / dayLength);
				hours %= dayLength;
			}
			ret.AppendFormat("{0}:{1:00}", hours, span.Minutes);
			if (withSeconds)
				ret.AppendFormat(":{0:00}", span.Seconds);
			return ret.ToString();
		}
	}
}
