/*
 * Runs the application's system-tray icon. It shows a running or stopped icon, a tooltip with the
 * database name, the active project and task, and the elapsed time, and queued warning, info or
 * error balloons. Its context menu opens the main window, starts a quick task, stops the current
 * task (optionally opening the new activity for review) or quits. The business layer is attached
 * on the first ShowIcon or balloon call. After that, database open and close events create or
 * dispose the job pad and quick-task list, and their change events mark the start-task submenu
 * stale through a three-state flag. The menu rebuilds that submenu only when it pops up.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cedar;
using Cedar.Data.Types;
using Cedar.Components;
using Win32 = Cedar.Win32;

namespace MapleXp
{
  /// <summary>
  /// The components container owns the SuperNotifyIcon, so disposing the container also disposes
  /// the icon. Callers must dispose this component to detach it from the business layer's events.
  /// </summary>
  public sealed class MapleNotify : LocalizableComponent
  {
    // ---------------------------------------
    // Provide event mechanism for main window
    public event EventHandler OpenWindow;
    public event EventHandler QuitApplication;

    /// <summary>
    /// Raised by a double-click on the icon and by the Open menu item. With no subscriber attached,
    /// nothing happens.
    /// </summary>
    private void OnOpenWindow()
    {
      if (OpenWindow != null)
        OpenWindow(this, EventArgs.Empty);
    }

    /// <summary>
    /// Raised only by the Exit menu item. The component does not quit on its own; the subscriber
    /// decides what quitting means.
    /// </summary>
    private void OnQuitApplication()
    {
      if (QuitApplication != null)
        QuitApplication(this, EventArgs.Empty);
    }


    // ---------------------------------
    // Special constants in the code

    private const int RefreshInterval = 1000; // update maximally once per second
    /// <summary>
    /// Position of the start-task submenu. It relies on the AddRange order in InitializeComponent:
    /// Open is 0, a separator is 1, start-task is 2. Code reaches the submenu by this index because
    /// the menu holds a clone of miStartTask, not miStartTask itself. Reordering the menu requires
    /// changing this constant.
    /// </summary>
    private const int StartMenuItemIndex = 2;


    // -------------------
    // Basic control stuff
    private IContainer components;
    /// <summary>
    /// Both tray icons are loaded once in the constructor, swapped by SetupTrayIcon, and disposed
    /// in Dispose.
    /// </summary>
    private Icon iconWorkingOn     = null;
    private Icon iconWorkingOff    = null;
    /// <summary>
    /// Environment.TickCount of the last tooltip update, used by trayIcon_MouseMove to throttle
    /// refreshes.
    /// </summary>
    private int  lastRefresh       = 0;

    private SuperNotifyIcon trayIcon;
    private ContextMenu trayContextMenu;
    private MenuItem miOpenMapleXp;
    private MenuItem miExitMapleXp;
    private MenuItem miStopTask;
    private MenuItem miStopEditTask;
    private MenuItem miStartTask;
    private MenuItem miSep100;
    private MenuItem miSep101;
    private MenuItem miNoValidTasks;


    public MapleNotify()
    {
      InitializeComponent();

      // ---------------------------------
      // Keep references to the two icons 
      // actually required in the system tray
      iconWorkingOff = new Icon(GetType(), "TrayIconStopped.ico");
      // Icon(Type, string) finds each embedded resource by the namespace of this type, so the .ico
      // files must stay embedded alongside it.
      iconWorkingOn  = new Icon(GetType(), "TrayIconStarted.ico");
    }


  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    // The MouseMove handler is detached before the tray icon is disposed. The business-layer
    // events are unsubscribed so a later open or close no longer calls into this disposed
    // component.
    if (disposing)
    {
      // ------------------------
      // Remove event connections
      if (trayIcon != null)
      {
        trayIcon.MouseMove -= new MouseEventHandler(trayIcon_MouseMove);
        trayIcon.Dispose();
      }
      if (businessLayer != null)
      {
        businessLayer.BusinessOpened -= new EventHandler(businessLayer_BusinessOpened);
        businessLayer.BusinessClosed -= new EventHandler(businessLayer_BusinessClosed);
      }
      FreeBusinessObjects();

      // -------------------------
      // Free up some resources
      if (iconWorkingOff != null)
      {
        iconWorkingOff.Dispose();
        iconWorkingOff = null;
      }
      if (iconWorkingOn != null)
      {
        iconWorkingOn.Dispose();
        iconWorkingOn = null;
      }
      if (components != null)
        components.Dispose();
    }
    base.Dispose(disposing);
  }


    // ----------------------------
    // Icon visibility

    public void ShowIcon(bool fShow)
    {
      // The business layer must be attached before the tooltip is built, because CreateTooltip
      // asserts it is present. Hiding only clears Visible and leaves the business objects alive.
      if (fShow)
      {
        ActivateBusinessLayer();
        SetupTrayInfo_Always();
      }
      trayIcon.Visible = fShow;
    }

    public void ShowBalloonWarning(string title, string body)
    {
      ShowBalloon(title, body, Win32.NiifFlags.Warning);
    }

    public void ShowBalloonInformation(string title, string body)
    {
      ShowBalloon(title, body, Win32.NiifFlags.Info);
    }

    public void ShowBalloonError(string title, string body)
    {
      ShowBalloon(title, body, Win32.NiifFlags.Error);
    }


    // ------------------------------------------
    // The implementation of tooltips and balloons

    private void ShowBalloon(string title, string body, Win32.NiifFlags iconType)
    {
      // Attaching first lets a balloon be shown even before ShowIcon was ever called with true.
      ActivateBusinessLayer();
      SetupTrayInfo_Always();
      trayIcon.QueueBalloon(title, body, iconType);
    }

    private void SetupTrayInfo_Always()
    {
      SetupTrayIcon();
      SetupTrayTooltip(false);
    }

    /// <summary>
    /// fClosingBusiness is passed through as forceClosed, so the tooltip shows the no-database text
    /// whatever IsOpen reports at that moment.
    /// </summary>
    private void SetupTrayInfo_IfVisible(bool fClosingBusiness)
    {
      // Hidden icons are not updated here. ShowIcon and ShowBalloon refresh them when they become
      // relevant.
      if (trayIcon.EffectiveVisibility)
      {
        SetupTrayIcon();
        SetupTrayTooltip(fClosingBusiness);
      }
    }

    private void SetupTrayIcon()
    {
      // ---------------------------------
      // Update icon (picked from resource list)
      trayIcon.Icon = (jobPad != null && jobPad.IsRunning) ? iconWorkingOn : iconWorkingOff;
    }

    private void SetupTrayTooltip(bool forceClosed)
    {
      // ---------------------
      // Update tooltip string
      string txt = CreateTooltip(forceClosed);
      // Text longer than MaxTooltipLength is cut to its first MaxTooltipLength characters rather
      // than rejected.
      if (txt.Length > SuperNotifyIcon.MaxTooltipLength) // unmanaged limitation
        txt = txt.Substring(0, SuperNotifyIcon.MaxTooltipLength);
      trayIcon.Tooltip = txt;
      // Stamping the time here means every update path, not only mouse moves, restarts the
      // one-second throttle.
      lastRefresh      = Environment.TickCount;
    }

    /// <summary>
    /// True when SuperNotifyIcon.Version, cast to int, is above zero. It selects the longer tooltip
    /// format that also carries the database name.
    /// </summary>
    public static bool SupportsLongTooltipsAndBalloons
    {
      get 
      {
        return ((int) SuperNotifyIcon.Version) > 0;
      }
    }


    // -------------------------------
    // Auto-refreshable tooltip strings
    private string CreateTooltip(bool forceClosed)
    {
      Dbg.ConditionNegative(businessLayer != null, "BusinessLayer is not available");

      MapleXpApp app = MapleXpApp.GetApp();

      // The result has three outcomes: the no-database text, the idle text with the database file
      // name, or the active text built below.
      if (forceClosed || (! businessLayer.IsOpen))
        return app.GetFormattedString(AppString.TrayTooltipNoDatabase);

      if ((jobPad == null) || (! jobPad.IsRunning))
        return app.GetFormattedString(AppString.TrayTooltipIdle,
          GetShortDatabaseName(businessLayer.Name) );

      // Hours include whole days, so the hour field can exceed 23. For example, 1 day, 2 h, 5 min
      // and 7 s gives 24*1+2 = 26, formatted as "26:05:07".
      TimeSpan spanRunning = TpDateTime.Now.Native - jobPad.ActiveTask.StartedOn.Native;
      string txtRunning    = string.Format("{0}:{1:00}:{2:00}", 
        24 * spanRunning.Days + spanRunning.Hours, spanRunning.Minutes, spanRunning.Seconds);

      if (SupportsLongTooltipsAndBalloons)
      {
        return app.GetFormattedString(AppString.TrayTooltipActive,
          GetShortDatabaseName(businessLayer.Name), 
          jobPad.ActiveTask.ProjectName.Native,
          jobPad.ActiveTask.TaskName.Native,
          txtRunning );
      }
      
      // Fallback format: the same project, task and time, but without the database name.
      return app.GetFormattedString(AppString.TrayTooltipActive29, 
        jobPad.ActiveTask.ProjectName.Native,
        jobPad.ActiveTask.TaskName.Native,
        txtRunning );
    }

    /// <summary>
    /// Path.GetFileName drops the directory part, so "dir\work.db" becomes "work.db".
    /// </summary>
    private string GetShortDatabaseName(string fullname)
    {
      return Path.GetFileName(fullname);
    }


    // ----------------
    // Event processing

    private void trayIcon_MouseMove(object sender, MouseEventArgs e)
    {
      // A refresh happens only when more than RefreshInterval milliseconds have passed and a task
      // is running. The idle and no-database texts never change with time, so they need no
      // refresh.
      if ((Environment.TickCount - lastRefresh > RefreshInterval)
        && (jobPad != null) && (jobPad.IsRunning))
      {
        SetupTrayTooltip(false);
      }
    }

    private void trayIcon_DoubleClick(object sender, EventArgs e)
    {
      OnOpenWindow();
    }

    private void miOpenMapleXp_Click(object sender, EventArgs e)
    {
      OnOpenWindow();
    }

    private void miExitMapleXp_Click(object sender, EventArgs e)
    {
      OnQuitApplication();
    }


    /// <summary>
    /// Base for tray operations that may create an activity record. Execute fills addedActivityId
    /// through an out parameter, and callers treat a Null value as "nothing to review".
    /// </summary>
    private class OperationWithActivity : Operation
    {
      protected TpInt32 addedActivityId; // ident of the task added on success
      public TpInt32 AddedActivityId
      {
        get { return addedActivityId; }
      }
    }


    private class OperationRunTask : OperationWithActivity
    {
      private IBrowseQuickTask quickTask;

      internal OperationRunTask(IBrowseQuickTask task)
      {
        this.quickTask = task;
      }
      public override INotification Execute()
      {
        return quickTask.StartTask(out addedActivityId);
      }

      public override string ExceptionDescription
      {
        get
        {
          return MapleXpApp.GetApp().GetFormattedString(
            AppString.SwitchToTaskFailed, quickTask.ToString() );
        }
      }
    }


    private class OperationStopCurrent : OperationWithActivity
    {
      internal OperationStopCurrent()
      {
      }

      public override INotification Execute()
      {
        // Stops whatever job is active. The new activity id comes back through the out parameter.
        return MapleXpApp.GetApp().Business.JobStop(
          TpString.Null, out addedActivityId);
      }

      public override string ExceptionDescription
      {
        get
        {
          return MapleXpApp.GetApp().GetFormattedString(
            AppString.StopCurrentTaskFailed );
        }
      }
    }

    private void miStopTask_Click(object sender, EventArgs e)
    {
      Dbg.ConditionNull(businessLayer, "no business layer");
      ApplicationCore.ExecuteOperation(new OperationStopCurrent());
    }

    private void miStopEditTask_Click(object sender, EventArgs e)
    {
      Dbg.ConditionNull(businessLayer, "no business layer");
      // The operation is kept in a variable so its AddedActivityId can be read after
      // ExecuteOperation. If the stop fails or adds no activity, no review form opens.
      OperationStopCurrent op = new OperationStopCurrent();
      INotification note = ApplicationCore.ExecuteOperation(op);
      if ((note.NotSuccessful) || (op.AddedActivityId.IsNull))
        return;
      Maple.FrmCreateChangeActivity.StartAsReview(op.AddedActivityId);
    }

    private void trayContextMenu_Popup(object sender, EventArgs e)
    {
      // -------------------------------------------------------
      // disable critical items in case a database is not opened
      bool locked = Cedar.ApplicationFwk.GetManagerOfWindows().IsDialogLocked();

      miExitMapleXp.Enabled    = ! locked;
      miOpenMapleXp.Enabled    = ! locked;

      if (locked)
      {
        miStopEditTask.Enabled = miStopTask.Enabled = false;
        trayContextMenu.MenuItems[StartMenuItemIndex].Enabled = false;
      }
      else
      {
        miStopEditTask.Enabled = miStopTask.Enabled =
          ((jobPad != null) && (jobPad.IsRunning));
        trayContextMenu.MenuItems[StartMenuItemIndex].Enabled = true;

        // The submenu is updated lazily, here and only here. FullRefresh rebuilds the items and
        // check marks, ActiveTask only updates the check marks, and both then return to InTact.
        if (quickTaskListState == QuickTaskListState.FullRefresh)
        { // need to query new list of shortcuts
          RebuildQuickTaskMenu();    // rebuilds the menu for the first time (new/changed table)
          CheckActiveQuickTask();    // will change icon and enable the right tasks
          quickTaskListState = QuickTaskListState.InTact;
        }
        else if (quickTaskListState == QuickTaskListState.ActiveTask)
        {
          CheckActiveQuickTask();    // will enable/disable existing tasks accordingly
          quickTaskListState = QuickTaskListState.InTact;
        }
      }
    }

    private void RebuildQuickTaskMenu()
    {
      // The clone copies the submenu's caption. miStartTask never receives items itself, so each
      // rebuild starts from an empty submenu.
      MenuItem submenu = miStartTask.CloneMenu();   // keep the root name however
      if ((quickTaskList != null) && (quickTaskList.RecordCount > 0))
      { // data base present and valid tasks are present
        foreach (IBrowseQuickTask task in quickTaskList)
        {
          MenuItem item = new QuickTaskMenuItem(task);
          item.Click += new EventHandler(miRunTask_Click);
          submenu.MenuItems.Add(item);
        }
      }
      else
        submenu.MenuItems.Add(miNoValidTasks);

      // The old submenu is replaced at the same index so StartMenuItemIndex stays valid.
      trayContextMenu.MenuItems.RemoveAt(StartMenuItemIndex);
      trayContextMenu.MenuItems.Add(StartMenuItemIndex, submenu);
    }

    private void miRunTask_Click(object sender, EventArgs e)
    {
      Dbg.ParameterType(sender, typeof(QuickTaskMenuItem), "sender");
      QuickTaskMenuItem item = sender as QuickTaskMenuItem;
      Dbg.ConditionNull(item.QuickTask, "no quick task");
      IBrowseQuickTask task = item.QuickTask;

      OperationRunTask op = new OperationRunTask(task);
      INotification note = ApplicationCore.ExecuteOperation(op);

      // ------------------------------------
      // Start foreground window in edit mode
      if ((note.NotSuccessful) || op.AddedActivityId.IsNull || 
        (! MapleXpApp.GetApp().SettingsStat.ReviewActivityWhenFromSysTray))
        return;
      Maple.FrmCreateChangeActivity.StartAsReview(op.AddedActivityId);
    }

    private void CheckActiveQuickTask()
    {
      miStopEditTask.Enabled = miStopTask.Enabled =
        ((jobPad != null) && (jobPad.IsRunning));

      // When no task is running, the id is Null, IsValid is false, and every item ends up
      // unchecked.
      TpInt32 idCurrentTask = (jobPad != null && jobPad.IsRunning)
        ? jobPad.ActiveTask.TaskId : TpInt32.Null;

      // Every child is cast to QuickTaskMenuItem, which holds because both the task items and the
      // placeholder are created as that type. The placeholder's null QuickTask leaves it
      // unchecked.
      foreach (QuickTaskMenuItem item in 
        trayContextMenu.MenuItems[StartMenuItemIndex].MenuItems)
      {
        item.Checked = ((idCurrentTask.IsValid)
          && (item.QuickTask != null)
          && (item.QuickTask.TaskId == idCurrentTask));
      }
    }


    #region Business data layer

    // --------------------------
    // Object for business layer

    private IxBusiness     businessLayer    = null;  // global database object
    private IJobPad        jobPad           = null;
    private IListOfQuickTasks quickTaskList = null;
    /// <summary>
    /// Starting at FullRefresh makes the first popup build the submenu.
    /// </summary>
    private QuickTaskListState quickTaskListState = QuickTaskListState.FullRefresh;

    /// <summary>
    /// BusinessOpened, BusinessClosed and a quick-list refresh set FullRefresh. jobPad_Changed
    /// moves only from InTact to ActiveTask, so it never downgrades a pending FullRefresh.
    /// </summary>
    private enum QuickTaskListState
    {
      FullRefresh = 0, // quick task has been changed or changes changed descr
      ActiveTask  = 1, // active task changed
      InTact      = 2, // both stayed same, plain refresh (don't rebuild tasks)
    }
    /// <summary>
    /// Both fields are nulled after disposal because ActivateBusinessItems asserts they are null
    /// before creating new instances at the next open.
    /// </summary>
    private void FreeBusinessObjects()
    {
      if (jobPad != null)
      {
        jobPad.Dispose();
        jobPad = null;
      }
      if (quickTaskList != null)
      {
        quickTaskList.Dispose();
        quickTaskList = null;
      }
    }


    /// <summary>
    /// Runs its body once per component. It subscribes to open and close and attaches MouseMove. If
    /// a database is already open, the business items are created now; otherwise they are created
    /// by the BusinessOpened handler.
    /// </summary>
    private void ActivateBusinessLayer()
    {
      if (businessLayer == null)
      {
        businessLayer = MapleXpApp.GetApp().Business;
        businessLayer.BusinessOpened += new EventHandler(businessLayer_BusinessOpened);
        businessLayer.BusinessClosed += new EventHandler(businessLayer_BusinessClosed);
        if (businessLayer.IsOpen)
          ActivateBusinessItems(); // open notifyicon with active database
        trayIcon.MouseMove += new MouseEventHandler(trayIcon_MouseMove);
      }
    }

    private void businessLayer_BusinessOpened(object sender, EventArgs e)
    {
      ActivateBusinessItems();
      quickTaskListState = QuickTaskListState.FullRefresh;
      SetupTrayInfo_IfVisible(false);
    }

    private void businessLayer_BusinessClosed(object sender, EventArgs e)
    {
      FreeBusinessObjects();
      quickTaskListState = QuickTaskListState.FullRefresh;
      // Passing true forces the no-database tooltip while the layer is closing.
      SetupTrayInfo_IfVisible(true);
    }

    private void ActivateBusinessItems()
    {
      Dbg.ConditionNull(businessLayer, "business layer doesn't exist");
      Dbg.ConditionNegative(businessLayer.IsOpen, "business layer not open");
      Dbg.ConditionNotNull(quickTaskList, "Quick Task List already present");
      Dbg.ConditionNotNull(jobPad, "JobPad already present");

      jobPad       = businessLayer.GetInstanceOfJobPad();
      // Each object is queried before its change handler is attached, so the initial load raises
      // no refresh here.
      jobPad.Query();
      jobPad.Changed += new EventHandler(jobPad_Changed);

      quickTaskList = businessLayer.GetInstanceOfQuickTasksList();
      quickTaskList.Query();
      quickTaskList.Refresh += new EventHandler(quickTaskList_Refresh);
    }

    private void jobPad_Changed(object sender, EventArgs e)
    {
      if (quickTaskListState == QuickTaskListState.InTact)
        quickTaskListState = QuickTaskListState.ActiveTask;
      SetupTrayInfo_IfVisible(false);
    }

    private void quickTaskList_Refresh(object sender, EventArgs e)
    {
      quickTaskListState = QuickTaskListState.FullRefresh;
    }


    #endregion


    #region Windows Form Designer generated code

    /// <summary>
    /// The start-task item is added as a clone, so miStartTask stays an item-free template for
    /// RebuildQuickTaskMenu.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MapleNotify));
      this.trayIcon = new Cedar.Components.SuperNotifyIcon(this.components);
      this.trayContextMenu = new System.Windows.Forms.ContextMenu();
      this.trayIcon.ContextMenu = this.trayContextMenu;
      this.trayIcon.Icon = ((System.Drawing.Icon) (resources.GetObject("trayIcon.Icon")));
      this.trayIcon.Tooltip= resources.GetString("trayIcon.Text");
      this.trayIcon.Visible = ((bool) (resources.GetObject("trayIcon.Visible")));
      this.trayIcon.DoubleClick += new System.EventHandler(this.trayIcon_DoubleClick);
      miNoValidTasks = new QuickTaskMenuItem(null);
      miNoValidTasks.Enabled = false;
      miNoValidTasks.Text = resources.GetString("miNoValidTasks.Text");
      this.miOpenMapleXp = new System.Windows.Forms.MenuItem(resources.GetString("miOpenMapleXp.Text"));
      this.miOpenMapleXp.DefaultItem = true;
      this.miOpenMapleXp.Click += new System.EventHandler(this.miOpenMapleXp_Click);
      this.miStartTask = new System.Windows.Forms.MenuItem(resources.GetString("miStartTask.Text"));
      this.miStopTask = new System.Windows.Forms.MenuItem(resources.GetString("miStopTask.Text"));
      this.miStopTask.Click += new System.EventHandler(this.miStopTask_Click);
      this.miStopTask.Enabled = false;
      this.miStopEditTask = new System.Windows.Forms.MenuItem(resources.GetString("miStopEditTask.Text"));
      this.miStopEditTask.Click += new System.EventHandler(this.miStopEditTask_Click);
      this.miStopEditTask.Enabled = false;
      this.miExitMapleXp = new System.Windows.Forms.MenuItem(resources.GetString("miExitMapleXp.Text"));
      this.miExitMapleXp.Click += new System.EventHandler(this.miExitMapleXp_Click);
      this.miSep100      = new System.Windows.Forms.MenuItem("-");
      this.miSep101      = new System.Windows.Forms.MenuItem("-");
      this.trayContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("trayContextMenu.RightToLeft")));
      this.trayContextMenu.Popup += new System.EventHandler(this.trayContextMenu_Popup);
      this.trayContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
        this.miOpenMapleXp, 
        this.miSep100, 
        this.miStartTask.CloneMenu(),
        this.miStopTask,
        this.miStopEditTask,
        this.miSep101,
        this.miExitMapleXp });
    }
    #endregion
  }
}
