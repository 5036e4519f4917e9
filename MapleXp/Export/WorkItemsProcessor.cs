namespace MapleXp.Export
{
  // ----------------------------------------------------------------------------------

  using System;
  using System.Collections;         // ArrayList

  using Cedar;
  using Cedar.Data.Types;

  // ----------------------------------------------------------------------------------

  /// <summary>
  /// The work items (activities) of one project or one task that start within the export period,
  /// with their total (quantum) duration and their count.
  /// </summary>
  internal class WorkItemsProcessor
  {
  private readonly ExportSettings    exportSettings;
  private          ArrayList         activities;
  private          TimeSpan          totalDuration;


  internal WorkItemsProcessor (ExportSettings exportSettings)
    {
    this.exportSettings = exportSettings;
    this.activities     = new ArrayList();
    this.totalDuration  = TimeSpan.Zero;
    }


  internal void SetupForProject (TpInt32 projectId)
    {
    Query (projectId, TpInt32.Null);
    }

  /// <summary>
  /// Only the task's own activities; those of its subtasks are not included.
  /// </summary>
  internal void SetupForTask (TpInt32 taskId)
    {
    Query (TpInt32.Null, taskId);
    }

  internal TimeSpan GetTotalDuration()
    {
    return this.totalDuration;
    }

  internal int GetSessionCount()
    {
    return this.activities.Count;
    }

  /// <summary>
  /// The activities (IBrowseActivity) in order of their start.
  /// </summary>
  internal IEnumerable GetActivities()
    {
    return this.activities;
    }

  // ----------------------------------------------------------------------------------

  private void Query (TpInt32 projectId, TpInt32 taskId)
    {
    using (IListOfActivities list = MapleXpApp.GetApp().Business.GetInstanceOfActivityList())
      {
      list.ProjectId = projectId;
      list.TaskId    = taskId;
      // An unrestricted period leaves both ends open.
      list.DateFrom  = this.exportSettings.timePeriodRestricted ? new TpDateTime (this.exportSettings.TimePeriodFrom) : TpDateTime.Null;
      list.DateTo    = this.exportSettings.timePeriodRestricted ? new TpDateTime (this.exportSettings.TimePeriodTo) : TpDateTime.Null;
      list.HonorQuantum = true;
      list.QueryActivities();

      this.activities    = new ArrayList();
      this.totalDuration = TimeSpan.Zero;
      foreach (IBrowseActivity activity in list)
        {
        this.activities.Add (activity);
        this.totalDuration += activity.DurationQuant;
        }
      }
    }
  }

}
