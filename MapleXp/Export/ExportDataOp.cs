/*
 * Writes a delimited text export of projects, tasks and activity data to a file, run as a
 * framework operation. Execute opens the file, drives the nested ExecuteExport overloads and
 * removes the file if anything throws while it is still open. The project overload either descends
 * into each project's tasks or writes project-level rows, and the task overload writes task-level
 * rows. Both choose between name-only, summary and per-activity rows from the settings, and every
 * field goes through the shared StreamWriter via the AppendEx helpers, which quote text, format
 * durations and insert the separator.
 */
namespace MapleXp.Export
{
  // ----------------------------------------------------------------------------------

  using System;                     // Exception
  using System.Data;                // DataRow
  using System.IO;
  using System.Reflection;          // Assembly
  using System.Resources;
  using System.Text;                // StringBuilder
  using System.Windows.Forms;       // Help

  using Cedar;
  using Cedar.Data.Types;

  // ----------------------------------------------------------------------------------

  /// <summary>
  /// Exports the selected data into a file
  /// </summary>
  internal class ExportDataOp : FwkOperation
  {
  private readonly Form              parentDialog;
  private readonly ExportSettings    exportSettings;
  private readonly string            exportFileName;
  private readonly ExportColumns     exportColumns;

  private readonly MapleXpApp        mapleXpApp;
  /// <summary>
  /// The field separator is a comma only for the comma output format and a semicolon for every
  /// other value.
  /// </summary>
  private readonly char              mSeparator;

  private          ResourceManager   resourceManager;
  /// <summary>
  /// Non-null only from the open in Execute until the close; the AppendEx helpers and the cleanup
  /// in the catch block depend on that.
  /// </summary>
  private          StreamWriter      streamWriter;


  internal ExportDataOp (Form parentDialog, ExportSettings exportSettings, string exportFileName, ExportColumns exportColumns)
    {
    this.parentDialog   = parentDialog;
    this.exportSettings = exportSettings;
    this.exportFileName = exportFileName;
    this.exportColumns  = exportColumns;

    this.resourceManager = null;
    this.streamWriter    = null;

    this.mapleXpApp = MapleXpApp.GetApp();
    this.mSeparator = (exportSettings.exportedOutputFmt == StxExportedOutputFormatting.separatorComma) ? ',' : ';';
    }


  /// <summary>
  /// Execute the export
  /// </summary>
  /// <returns>An 'INotification' instance describing the outcome</returns>
  public override INotification Execute()
    {
    // --- open the file
    this.streamWriter = new StreamWriter (this.exportFileName, false, Encoding.Default);
    // The file is opened before the try, so a failure to open it throws without any delete; it
    // overwrites an existing file rather than appending, in the system default encoding.
    try // close file on error
      {
      // --- emit the rows
      ExecuteExport();

      // --- finish the file
      this.streamWriter.Flush();
      this.streamWriter.Close();
      // Setting the writer to null marks the file as complete for the catch block.
      this.streamWriter = null;

      // --- show success
      return Notification.GetInstanceOfSuccessWithMessage (this.mapleXpApp.GetFormattedString (AppString.ExportSuccessful));
      }
    catch
      {
      // A failure after the file was closed (e.g. in the success message) keeps the finished file.
      if (this.streamWriter != null)
        {
        this.streamWriter.Close();
        this.streamWriter = null;
        // A partly written file is removed before the exception is rethrown unchanged, so a
        // missing header name from GetRowHeaderName also leaves no file behind.
        File.Delete (exportFileName);
        }
      throw;
      }
    }


  // ----------------------------------------------------------------------------------

  private void ExecuteExport()
    {
    // --- export the row header
    if (this.exportSettings.exportHeaderRow)
      ExportHeaderRow();

    // --- export project after project
    using (IStaticListOfProjects projectTable = this.mapleXpApp.Business.GetInstanceOfStaticProjectList())
      {
      // Both all-project options share one query, whose boolean is true only for AllProjectsArch;
      // any other value queries by projectSelection.
      if ((exportSettings.exportedProjects == StxExportedProjects.AllProjects) || (exportSettings.exportedProjects == StxExportedProjects.AllProjectsArch))
        projectTable.QueryProjects (exportSettings.exportedProjects == StxExportedProjects.AllProjectsArch);
      else
        projectTable.QueryProjects (exportSettings.projectSelection);

      // Projects are written in query order inside the using block, so the project list is
      // disposed even when a write throws.
      foreach (IBrowseProject project in projectTable)
        ExecuteExport (project);
      }
    }
    
  private void ExecuteExport (IBrowseProject project)
    {
    // With tasks exported every row is a task row; with tasks set to None the rows are per project
    // and the work-item setting picks their shape.
    if ((this.exportSettings.exportedTasks == StxExportedTasks.All) || (this.exportSettings.exportedTasks == StxExportedTasks.Selected))
      {
      // --- export one project - task after task
      using (IStaticTreeOfTasks taskTable = this.mapleXpApp.Business.GetInstanceOfStaticTaskTree())
        {
        if (this.exportSettings.exportedTasks == StxExportedTasks.All)
          taskTable.QueryAll (project.ProjectId);
        else
          taskTable.QuerySelected (project.ProjectId, this.exportSettings.taskSelection);

        // The flat iterator yields every task of the tree, at any depth, so each task gets its own
        // row or rows.
        foreach (IBrowseTaskWithPath taskWithPath in taskTable.GetFlatIterator())
          ExecuteExport (project, taskWithPath);
        }
      }
    else if (this.exportSettings.exportedTasks == StxExportedTasks.None)
      {
      if (this.exportSettings.exportedWorkItems == StxExportedWorkItems.None)
        {
        // --- export the project only
        Dbg.ConditionNegative ((ExportColumns.ProjectName & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 001");

        // A project-only row is just the quoted project name; the assertion above allows no column
        // but ProjectName.
        AppendEx (project.Name.Native);
        AppendExLine();
        }
      else if (this.exportSettings.exportedWorkItems == StxExportedWorkItems.Summary)
        {
        // --- export the project only
        ExportColumns mask = ExportColumns.ProjectName | ExportColumns.DurationSummary | ExportColumns.SessionCount;
        // The check (mask & exportColumns) == exportColumns holds only when exportColumns has no
        // bit outside the mask, since the header row would write any such column while these rows
        // never do.
        Dbg.ConditionNegative ((mask & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 002");

        WorkItemsProcessor wip = new WorkItemsProcessor (this.exportSettings);
        wip.SetupForProject (project.ProjectId);

        AppendEx (project.Name.Native);
        // The duration is written whatever exportColumns holds, while the session count depends on
        // its bit, so the row lines up with the header only when DurationSummary is set.
        AppendExSeparator();  AppendExDuration (wip.GetTotalDuration());
        if ((this.exportColumns & ExportColumns.SessionCount) != 0)
          {AppendExSeparator();  AppendEx (wip.GetSessionCount());}
        AppendExLine();
        }
      else
        {
        // --- export the project's activities
        ExportColumns mask = ExportColumns.ProjectName | ExportColumns.ActivityStart | ExportColumns.ActivityEnd | 
          ExportColumns.ActivityDuration | ExportColumns.ActivityComment;
        Dbg.ConditionNegative ((mask & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 003");

        WorkItemsProcessor wip = new WorkItemsProcessor (this.exportSettings);
        wip.SetupForProject (project.ProjectId);

        IFormatProvider dtProvider = LanguageHelper.DateFormatProvider();

        // One row per activity the processor returns for this project: name, start, end, duration
        // and, if its bit is set, the comment.
        foreach (IBrowseActivity activity in wip.GetActivities())
          {
          AppendEx (project.Name.Native);
          AppendExSeparator();  AppendEx (activity.StartedOn, dtProvider);
          AppendExSeparator();  AppendEx (activity.FinishedOn, dtProvider);
          AppendExSeparator();  AppendExDuration (activity.DurationQuant);

          if ((this.exportColumns & ExportColumns.ActivityComment) != 0)
            {AppendExSeparator();  AppendEx (activity.Description.Native);}
          AppendExLine();
          }
        }
      }
    }

  private void ExecuteExport (IBrowseProject project, IBrowseTaskWithPath task)
    {
    // Task rows always begin with project and task name; task path, session count and comment are
    // the columns gated by exportColumns bits.
    if (this.exportSettings.exportedWorkItems == StxExportedWorkItems.None)
      {
      // --- export the task only
      ExportColumns mask = ExportColumns.ProjectName | ExportColumns.TaskName | ExportColumns.TaskPath;
      Dbg.ConditionNegative ((mask & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 005");

      AppendEx (project.Name.Native);
      AppendExSeparator();  AppendEx (task.Name.Native);
      if ((this.exportColumns & ExportColumns.TaskPath) != 0)
        {AppendExSeparator();  AppendEx (task.Path);}
      AppendExLine();
      }
    else if (this.exportSettings.exportedWorkItems == StxExportedWorkItems.Summary)
      {
      // --- export the task only
      ExportColumns mask = ExportColumns.ProjectName | ExportColumns.TaskName | ExportColumns.TaskPath | ExportColumns.DurationSummary | ExportColumns.SessionCount;
      Dbg.ConditionNegative ((mask & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 004");

      WorkItemsProcessor wip = new WorkItemsProcessor (this.exportSettings);
      wip.SetupForTask (task.TaskId);

      AppendEx (project.Name.Native);
      AppendExSeparator();  AppendEx (task.Name.Native);
      if ((this.exportColumns & ExportColumns.TaskPath) != 0)
        {AppendExSeparator();  AppendEx (task.Path);}
      AppendExSeparator();  AppendExDuration (wip.GetTotalDuration());
      if ((this.exportColumns & ExportColumns.SessionCount) != 0)
        {AppendExSeparator();  AppendEx (wip.GetSessionCount());}
      AppendExLine();
      }
    else
      {
      // --- export the task's activities
      ExportColumns mask = ExportColumns.ProjectName | ExportColumns.TaskName | ExportColumns.TaskPath | ExportColumns.ActivityStart | ExportColumns.ActivityEnd | 
        ExportColumns.ActivityDuration | ExportColumns.ActivityComment;
      Dbg.ConditionNegative ((mask & this.exportColumns) == this.exportColumns, "Invalid ExportColumns - 006");

      WorkItemsProcessor wip = new WorkItemsProcessor (this.exportSettings);
      wip.SetupForTask (task.TaskId);

      IFormatProvider dtProvider = LanguageHelper.DateFormatProvider();

      foreach (IBrowseActivity activity in wip.GetActivities())
        {
        AppendEx (project.Name.Native);
        AppendExSeparator();  AppendEx (task.Name.Native);
        if ((this.exportColumns & ExportColumns.TaskPath) != 0)
          {AppendExSeparator();  AppendEx (task.Path);}
        AppendExSeparator();  AppendEx (activity.StartedOn, dtProvider);
        AppendExSeparator();  AppendEx (activity.FinishedOn, dtProvider);
        AppendExSeparator();  AppendExDuration (activity.DurationQuant);

        if ((this.exportColumns & ExportColumns.ActivityComment) != 0)
          {AppendExSeparator();  AppendEx (activity.Description.Native);}
        AppendExLine();
        }
      }
    }

  // ----------------------------------------------------------------------------------

  private void ExportHeaderRow()
    {
    // Names are written in this fixed order, which matches the field order of the row writers,
    // from a local copy that ExportHeaderRowName clears bit by bit.
    ExportColumns cols = this.exportColumns;
    ExportHeaderRowName (ref cols, ExportColumns.ProjectName);
    ExportHeaderRowName (ref cols, ExportColumns.TaskName);
    ExportHeaderRowName (ref cols, ExportColumns.TaskPath);
    ExportHeaderRowName (ref cols, ExportColumns.DurationSummary);
    ExportHeaderRowName (ref cols, ExportColumns.SessionCount);
    ExportHeaderRowName (ref cols, ExportColumns.ActivityStart);
    ExportHeaderRowName (ref cols, ExportColumns.ActivityEnd);
    ExportHeaderRowName (ref cols, ExportColumns.ActivityDuration);
    ExportHeaderRowName (ref cols, ExportColumns.ActivityComment);
    AppendExLine();
    }

  // ----------------------------------------------------------------------------------

  private void AppendExLine()
    {
    streamWriter.WriteLine();
    }

  private void AppendExSeparator()
    {
    streamWriter.Write (mSeparator);
    }

  private void AppendEx (string contents)
    {
    streamWriter.Write (Quote (contents));
    }

  private void AppendEx (TpDateTime dateTime, IFormatProvider dtProvider)
    {
    // The timestamp is formatted with the given provider and then quoted like any text.
    AppendEx (dateTime.Native.ToString (dtProvider));
    }

  private void AppendExDuration (TimeSpan ts)
    {
    // Hours and Minutes write the fractional total in the current culture's default number format
    // and quoted, e.g. 90 minutes gives 1.5 hours; any other format builds an "h m" string.
    if (exportSettings.exportedDurationFmt == StxExportedDurationFormatting.Hours)
      AppendEx ((ts.TotalHours).ToString());
    else if (exportSettings.exportedDurationFmt == StxExportedDurationFormatting.Minutes) 
      AppendEx ((ts.TotalMinutes).ToString());
    else
      {
      int wHours   = ts.Days * 24  +  ts.Hours;
      int wMinutes = ts.Minutes;
      int wSeconds = ts.Seconds;
      StringBuilder ret = new StringBuilder (30);

      // --- day/hour separation?
      if (exportSettings.durationUseDays)
        {
        // Whole days are first folded into hours, so 1 day 3:05:07 gives 27h; with days on they
        // are regrouped into days of durationDayLength hours, which must not be zero: 27 hours
        // with 8 give 3d 3h, and a zero day count writes no "d" part.
        int wDays = wHours / exportSettings.durationDayLength;
        wHours -= wDays * exportSettings.durationDayLength;
        if (wDays > 0)
          ret.AppendFormat ("{0}d ", wDays);
        }

      // --- hours/minutes
      ret.AppendFormat ("{0}h {1}m", wHours, wMinutes);

      // --- add seconds?
      if (exportSettings.durationUseSeconds)
        ret.AppendFormat (" {0}s", wSeconds);

      // The result is e.g. "3d 3h 5m 7s" with days and seconds on, or "27h 5m" with both off.
      AppendEx (ret.ToString());
      }
    }

  private void AppendEx (int number)
    {
    streamWriter.Write (number.ToString());
    }

  private string Quote (string src)
    {
    // Embedded double quotes are doubled and the value is wrapped in quotes, so a"b becomes
    // "a""b".
    return string.Format ("\"{0}\"", src.Replace ("\"", "\"\""));
    }

  // ----------------------------------------------------------------------------------

  private ResourceManager GetResManager()
    {
    // Created on first use from this type, so resources are only loaded when a header row is
    // written.
    if (resourceManager == null)
      resourceManager = new ResourceManager (GetType());
    return resourceManager;
    }

  private string GetRowHeaderName (ExportColumns exportedColumn)
    {
    // The key is "Column_" plus the enum member name, e.g. Column_TaskPath; a void entry throws,
    // which makes Execute delete the file.
    string ret = GetResManager().GetString ("Column_" + exportedColumn.ToString());
    if (StringEx.IsVoid (ret))
      throw new ApplicationException ("Column name for header row not found");
    return ret;
    }

  private void ExportHeaderRowName (ref ExportColumns exportColumns, ExportColumns exportMask)
    {
    // Each set bit is cleared before its name is written, so a separator follows only while other
    // columns remain: for ProjectName|TaskName the project name gets a separator and the task name
    // none.
    if ((exportColumns & exportMask) != ExportColumns.None)
      {
      // --- assume output
      exportColumns &= ~exportMask;
      AppendEx (GetRowHeaderName (exportMask));
      if (exportColumns != ExportColumns.None)
        AppendExSeparator();
      }
    }

  // ----------------------------------------------------------------------------------

  public override string ExceptionDescription
    {
    // Localized failure text for the export, read from the application's string table.
    get {return this.mapleXpApp.GetFormattedString (AppString.ExportActivitiesFailed);}
    }

  protected override bool ShowWaitCursor
    {
    get {return true;}
    }
  }

}
