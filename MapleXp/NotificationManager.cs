/*
 * Shows balloon reminders from a 30-second WinForms timer: a daily too-late reminder at a set
 * time, a repeating reminder while a task runs, and one too-long reminder per running task. Each
 * reminder keeps its next due time in a TpDateTime field and is skipped while that time is not
 * valid. Settings changes, the business layer opening or closing, and job pad changes recompute
 * these times. Each tick fires whatever is due and schedules the next. Nothing starts unless
 * MapleNotify supports balloons.
 */
namespace MapleXp 
{
  using System;
  using System.Windows.Forms;

  using Cedar;
  using Cedar.Data;
  using Cedar.Data.Types;
  using Cedar.Services;

  /// <summary>
  /// Notification manager
  /// </summary>
  public class NotificationManager : QuasiDisposable
  {
    /// <summary>
    /// Interval in milliseconds, so a reminder may fire up to 30 s after its due time.
    /// </summary>
    private const int timeResolution = 30*1000;    // resolution of timer 30s

    /// <summary>
    /// Member names serve as resource keys in GetResString, so renaming a member changes the key
    /// that is looked up.
    /// </summary>
    private enum Resources
    {
      Title, 
      TooLate, 
      TooLong,
      EveryMin, 
      DurationHours,
      DurationNoHours
    };

    // next event times, isValid true - check
    private TpDateTime nextEveryMins;
    /// <summary>
    /// Due time of the last every-minutes reminder. The next one is counted from it, so reminders
    /// stay on a fixed grid instead of drifting by the timer delay.
    /// </summary>
    private TpDateTime lastEveryMins;      // based on
    private TpDateTime nextBeeper;
    private TpDateTime nextTooLong;
    /// <summary>
    /// The task that already got its too-long reminder. No new too-long time is set while this task
    /// stays active.
    /// </summary>
    private TpInt32 nextTooLongTaskId;

    // working flags
    private bool isWorking   = false;

    // the timer
    private Timer theTimer   = null;

    // subscriptions
    private SettingsStat        refSettings = null;
    private MapleNotify         refNotify   = null;

    // opened businessobjects
    private IxBusiness businessLayer = null;
    private IJobPad     jobPad       = null;

    #region creation, disposal

    public NotificationManager()
    {
    }

    /// <summary>
    /// Cleanup runs only when Initialize found balloon support, since only then were the timer,
    /// business layer and settings subscription set up.
    /// </summary>
    protected override void Dispose( bool fDisposing )
    {
      // work ?
      if( fDisposing && this.isWorking ) {

        this.isWorking = false;
        FreeTimer();
        FreeBusinessObjects();
        this.refSettings.NotificationGroupChanged -= new EventHandler(stat_NotificationGroupChanged);
      }

      base.Dispose( fDisposing );
    }

    private void FreeBusinessObjects()
    {
      if( businessLayer != null ) {
        businessLayer.BusinessOpened -= new EventHandler(businessLayer_BusinessOpened);
        businessLayer.BusinessClosed -= new EventHandler(businessLayer_BusinessClosed);
      }

      CloseBusiness();
    }

    private void CloseBusiness()
    {
      if( jobPad != null ) {
        jobPad.Dispose();
        jobPad = null;
      }
    }

    /// <summary>
    /// Must be called once before use. MakeBusinessLayer may open the job pad at once, and the
    /// timer starts last, after the beeper time is set.
    /// </summary>
    internal void Initialize( MapleNotify mn, SettingsStat stat )
    {
      this.refNotify = mn;
      this.refSettings = stat;

      // supports ?
      this.isWorking = MapleNotify.SupportsLongTooltipsAndBalloons;
      if( !this.isWorking )
        return;

      // notification group
      stat.NotificationGroupChanged += new EventHandler(stat_NotificationGroupChanged);
      MakeBusinessLayer();
      EvaluateNextBeeper();     // remindertime every day

      this.theTimer = new Timer();
      this.theTimer.Interval = timeResolution;
      this.theTimer.Tick += new EventHandler(theTimer_Tick);
      this.theTimer.Start(); // start timer to find events
    }

    private void FreeTimer()
    {
      if( this.theTimer != null ) {
        theTimer.Stop();
        theTimer.Tick -= new EventHandler(theTimer_Tick);
        theTimer.Dispose();
        theTimer = null;
      }
    }

    #endregion

    #region event handling

    /// <summary>
    /// If the business layer is already open, the job pad is opened at once, because the
    /// BusinessOpened handler is attached only now.
    /// </summary>
    private void MakeBusinessLayer()
    {
      Dbg.ConditionNegative( businessLayer == null, "BusinessLayer not expected" );
      businessLayer = MapleXpApp.GetApp().Business;
      businessLayer.BusinessOpened += new EventHandler(businessLayer_BusinessOpened);
      businessLayer.BusinessClosed += new EventHandler(businessLayer_BusinessClosed);

      if (businessLayer.IsOpen) {
        OpenBusiness();
      }
    }

    private void OpenBusiness()
    {
      Dbg.ConditionNegative( businessLayer != null, "BusinessLayer is required" );
      Dbg.ConditionNegative( businessLayer.IsOpen, "BusinessLayer must be open" );

      jobPad = businessLayer.GetInstanceOfJobPad();
      jobPad.Query();

      jobPad.Changed += new EventHandler(jobPad_Changed);
    }

    /// <summary>
    /// The true argument restarts the every-minutes count from now and clears the task already
    /// reminded as too long.
    /// </summary>
    private void businessLayer_BusinessOpened(object sender, EventArgs e)
    {
      this.OpenBusiness();
      // analyse tasks
      EvaluateNextTooLong( true );
      EvaluateNextEveryMins( true );
    }

    private void businessLayer_BusinessClosed(object sender, EventArgs e)
    {
      CloseBusiness();
      // analyse tasks
      EvaluateNextTooLong( true );
      EvaluateNextEveryMins( true );
    }

    private void jobPad_Changed(object sender, EventArgs e)
    {
      // analyse tasks
      EvaluateNextTooLong( true );
      EvaluateNextEveryMins( true );
    }

    /// <summary>
    /// Only settings changed, so every-minutes keeps counting from its last due time and the
    /// current task gets no second too-long reminder.
    /// </summary>
    private void stat_NotificationGroupChanged(object sender, EventArgs e)
    {
      EvaluateNextBeeper();
      EvaluateNextTooLong( false );
      EvaluateNextEveryMins( false );
    }

    #endregion

    #region next time and conditions

    /// <summary>
    /// With the time set to 17:00, at 09:00 the next beep is today at 17:00, and at 18:30 it is
    /// tomorrow at 17:00.
    /// </summary>
    private void EvaluateNextBeeper()
    {
      if( this.refSettings.RemindTooLateCheck ) {
        this.nextBeeper = DateTime.Now.Date + this.refSettings.RemindTooLateTime;
        if( this.nextBeeper.Native < DateTime.Now ) {
          this.nextBeeper = this.nextBeeper.Native + TimeSpan.FromDays(1.0);
        }
      }
      else {
        this.nextBeeper = TpDateTime.Null;
      }
    }

    /// <summary>
    /// The time is StartedOn plus RemindTooLongMins, so a task started at 10:00 with 90 minutes
    /// gives 11:30. The id is reset after the test, so with fNewTask the current task counts as new
    /// at the next evaluation.
    /// </summary>
    private void EvaluateNextTooLong( bool fNewTask )
    {
      if( this.refSettings.RemindTooLongCheck && this.jobPad != null && this.jobPad.IsRunning
          && nextTooLongTaskId != this.jobPad.ActiveTask.TaskId )   // new task
      {
        // select only one time
        this.nextTooLong = jobPad.ActiveTask.StartedOn.Native.AddMinutes( refSettings.RemindTooLongMins );
      }
      else {
        this.nextTooLong = TpDateTime.Null;
      }

      if( fNewTask ) {
        this.nextTooLongTaskId = TpInt32.Null;
      }
    }

    /// <summary>
    /// Counts from now for a new task or when nothing has fired yet, otherwise from lastEveryMins.
    /// For example, a last due time of 10:00 with 15 minutes gives 10:15 even if the tick ran at
    /// 10:00:25.
    /// </summary>
    private void EvaluateNextEveryMins( bool fNewTask )
    {
      if( this.refSettings.RemindEveryMinCheck 
                                && this.jobPad != null && this.jobPad.IsRunning ) {
        TpDateTime nFrom = (fNewTask || this.lastEveryMins.IsNull)
                        ? DateTime.Now : this.lastEveryMins;
        this.nextEveryMins = nFrom.Native.AddMinutes(this.refSettings.RemindEveryMinMins);
      }
      else {
        this.nextEveryMins = this.lastEveryMins = TpDateTime.Null;
      }
    }

    /// <summary>
    /// Each due time is cleared before its display and recomputed after it, so one tick fires each
    /// reminder at most once. For too-long, the active task id is recorded so it is not scheduled
    /// again.
    /// </summary>
    private void theTimer_Tick(object sender, EventArgs e)
    {
      if( !this.isWorking )
        return;

      if( this.nextEveryMins.IsValid ) {
        if( DateTime.Now > this.nextEveryMins.Native ) {
          this.lastEveryMins = this.nextEveryMins;
          this.nextEveryMins = TpDateTime.Null;
          DisplayEveryMins();
          EvaluateNextEveryMins( false );
        }
      }

      if( this.nextBeeper.IsValid ) {
        if( DateTime.Now > this.nextBeeper.Native ) {
          this.nextBeeper = TpDateTime.Null;
          DisplayBeeper();
          EvaluateNextBeeper();
        }
      }

      if( this.nextTooLong.IsValid ) {
        if( DateTime.Now > this.nextTooLong.Native ) {
          this.nextTooLong = TpDateTime.Null;
          if( jobPad != null && jobPad.IsRunning ) {
            nextTooLongTaskId = jobPad.ActiveTask.TaskId;
            DisplayTooLong();
          }
        }
      }
    }

    #endregion

    /// <summary>
    /// Reads from the resource storage for this type, keyed by the enum member's name.
    /// </summary>
    private string GetResString( Resources res )
    {
      IResStorage storage = 
                  ApplicationCore.GetProviderOfResources().GetStorage( GetType() );

      return storage.GetString( res.ToString() );
    }

    private void DisplayNotification( string notificationText )
    {
      refNotify.ShowBalloonInformation( GetResString( Resources.Title ), 
                                                     notificationText );
    }

    private void DisplayBeeper()
    {
      string fmt = GetResString(Resources.TooLate);
      string strToday = DateTime.Today.Add( this.refSettings.RemindTooLateTime ).ToShortTimeString();
      string strNow   = DateTime.Now.ToShortTimeString();

      DisplayNotification( String.Format( fmt, strToday, strNow ) );
    }

    private void DisplayTooLong()
    {
      string fmt = GetResString(Resources.TooLong);
      DisplayNotification( String.Format( fmt, this.refSettings.RemindTooLongMins, 
          	      this.jobPad.ActiveTask.TaskName.Native, this.jobPad.ActiveTask.ProjectName.Native, 
                  TransformToDurationStr(this.jobPad.ActiveTask.StartedOn.Native) ) );
    }

    private void DisplayEveryMins()
    {
      string fmt = GetResString(Resources.EveryMin);
      DisplayNotification( String.Format( fmt, this.refSettings.RemindEveryMinMins,
  	      this.jobPad.ActiveTask.TaskName.Native, this.jobPad.ActiveTask.ProjectName.Native, 
          TransformToDurationStr(this.jobPad.ActiveTask.StartedOn.Native) ) );
    }

    /// <summary>
    /// Hours include whole days and seconds are dropped, so 1 day 2 h 5 min 40 s gives hours 26 and
    /// minutes 5. The no-hours format is used only under one hour.
    /// </summary>
    private string TransformToDurationStr( DateTime startedOn )
    {
      TimeSpan duration = DateTime.Now - startedOn;
      int hours = duration.Days * 24 + duration.Hours;
      int minutes = duration.Minutes;
      string resString = GetResString( hours > 0 ? 
                           Resources.DurationHours : Resources.DurationNoHours );
      return String.Format( resString, hours, minutes );
    }
  }
}
