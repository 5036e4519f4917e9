/*
 * Holds the export wizard's choices as public fields with defaults set in the constructor, and
 * computes calendar ranges for the period presets. The period bounds are meant to be whole dates,
 * which their setters assert. The static Find methods each derive an inclusive range from today's
 * date, and CalculatePeriodCheck compares a given start and stop against those ranges to name the
 * preset they match.
 */
namespace MapleXp.Export
{
  // ----------------------------------------------------------------------------------

  using System;
  using System.Globalization;  // DateTimeFormatInfo

  using Cedar;
  using Cedar.Data.Types;

  // ----------------------------------------------------------------------------------

  internal partial class ExportSettings
  {
  public StxExportedProjects        exportedProjects; 
  public StxExportedTasks           exportedTasks;
  public StxExportedWorkItems       exportedWorkItems;

  public StxExportedDurationFormatting   exportedDurationFmt;
  public StxExportedOutputFormatting     exportedOutputFmt;

  public bool                       exportNumberOfSessions;
  public bool                       exportComments;
  public bool                       exportTaskPaths;

  public bool                       timePeriodRestricted;
  public bool                       durationUseSeconds;
  public bool                       durationUseDays;
  public bool                       exportHeaderRow;

  /// <summary>
  /// Hours per working day, used only when durationUseDays splits hours into days; the default is
  /// 8.
  /// </summary>
  public int                        durationDayLength;

  private DateTime                  timePeriodFrom;
  private DateTime                  timePeriodTo;

  public TpInt32 [] projectSelection; // !=null if 'Projects' selected
  public TpInt32 [] taskSelection;    // !=null if 'Tasks' selected


  internal ExportSettings()
    {
    exportedProjects       = StxExportedProjects.AllProjects;
    exportedTasks          = StxExportedTasks.All;
    exportTaskPaths        = false;
    
    exportedWorkItems      = StxExportedWorkItems.Summary;
    exportNumberOfSessions = true;
    exportComments         = false;

    timePeriodRestricted   = false;

    DateTime now = DateTime.Now;
    // The chained assignment strips the time of day, so both bounds start as today's date and
    // satisfy the whole-day rule.
    timePeriodFrom         = now = now.Date;
    timePeriodTo           = now;

    exportedDurationFmt    = StxExportedDurationFormatting.Hours;
    durationUseSeconds     = true;
    durationUseDays        = false;
    durationDayLength      = 8;

    exportedOutputFmt      = StxExportedOutputFormatting.separatorSemicolon;
    exportHeaderRow        = true;

    projectSelection       = null;
    taskSelection          = null;
    }


  public DateTime TimePeriodFrom
    {
    get {return timePeriodFrom;}
    set
      {
      Dbg.ConditionNegative (value == value.Date, "Only whole days may be used as period restrictions");
      timePeriodFrom = value;
      }
    }

  public DateTime TimePeriodTo
    {
    get {return timePeriodTo;}
    set
      {
      Dbg.ConditionNegative (value == value.Date, "Only whole days may be used as period restrictions");
      timePeriodTo = value;
      }
    }


  // ----------------------------------------------------------------------------------

  internal static void FindDatesOfWeek (out DateTime dtWeekBegin, out DateTime dtWeekEnd)
    {
    DateTime today = DateTime.Now.Date;

    DateTimeFormatInfo formatProvider = LanguageHelper.DateTimeFormatProvider();
    int firstWeekDay = (int) formatProvider.FirstDayOfWeek;
    int todayDay= (int) today.DayOfWeek;
    // Adding 7 before the modulo keeps the count non-negative: with Monday first and today Sunday,
    // (0 - 1 + 7) % 7 = 6, so the week began six days ago.
    int daysSinceWeekBegin = (todayDay - firstWeekDay + 7) % 7;
    dtWeekBegin = today.AddDays (-daysSinceWeekBegin);
    
    // The end is the week's last day, inclusive, six days after its start.
    dtWeekEnd = dtWeekBegin.AddDays (6);
    }

  internal static void FindDatesOfMonth (out DateTime dtMonthBegin, out DateTime dtMonthEnd)
    {
    DateTime today = DateTime.Now.Date;
    dtMonthBegin = new DateTime (today.Year, today.Month, 1);
    // One day before the first of next month is this month's last day, e.g. 29 February in a leap
    // year.
    dtMonthEnd   = dtMonthBegin.AddMonths (1).AddDays (-1);
    }

  internal static void FindDatesOfYear (out DateTime dtYearBegin, out DateTime dtYearEnd)
    {
    DateTime today = DateTime.Now.Date;
    dtYearBegin = new DateTime (today.Year, 1, 1);
    dtYearEnd   = new DateTime (today.Year, 12, 31);
    }


  internal static StxExportedPeriod CalculatePeriodCheck (DateTime start, DateTime stop)
    {
    // --- get today's native
    DateTime today      = DateTime.Now.Date;

    // --- get native
    DateTime thisYearBegin, thisYearEnd;
    // Comparisons below are exact, so start and stop must carry no time of day to match a preset;
    // a range matching none yields Custom.
    FindDatesOfYear (out thisYearBegin, out thisYearEnd);

    DateTime thisMonthBegin, thisMonthEnd;
    FindDatesOfMonth (out thisMonthBegin, out thisMonthEnd);

    DateTime thisWeekBegin, thisWeekEnd;
    FindDatesOfWeek (out thisWeekBegin, out thisWeekEnd);

    
    // --- check
    if ((start == thisYearBegin) && (stop == thisYearEnd)) 
      return StxExportedPeriod.ThisYear;
    else if ((start == thisMonthBegin) && (stop == thisMonthEnd)) 
      return StxExportedPeriod.ThisMonth;
    else if ((start == thisWeekBegin) && (stop == thisWeekEnd)) 
      return StxExportedPeriod.ThisWeek;
    else if ((start == today) && (stop == today)) 
      return StxExportedPeriod.Today;
    else 
      return StxExportedPeriod.Custom;

    } // CalculatePeriodCheck 
  } // class

}
