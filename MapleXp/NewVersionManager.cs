/*
 * Runs the new-version check and the change-log download on a background worker thread and hands
 * the results to a NewVersionDialog. Each worker ends by posting a callback to the dialog's thread
 * with BeginInvoke. That callback joins the worker, clears its handle and then calls
 * OnVersionLoaded or OnLogLoaded. Only one worker may exist at a time, and the log download reads
 * the versions found by the check, so StartLoadVersion must finish before StartLoadLog.
 */
namespace MapleXp {
  using System;
  using System.Threading;
  using System.Windows.Forms;

  using Cedar;

  internal class NewVersionManager : QuasiDisposable
  {
    private NewVersionDialog    nvDialog       = null;
    private NewVersionChecker   versionChecker = null;
    private NewVersionCheckerLog versionCheckerLog = null;
    private Thread workerThread = null;
    
    #region ctor

    internal NewVersionManager(NewVersionDialog nvDialog)
    {
      this.nvDialog = nvDialog;
    }

    #endregion

    #region start & join 

    internal void StartLoadVersion()
    {
      Dbg.ConditionNegative( versionChecker == null, "Version Checker is already available" );
      Dbg.ConditionNegative( workerThread == null, "No thread should be running" );

      StartThread( new ThreadStart(DownloadVersion) );
    }

    internal void StartLoadLog()
    {
      Dbg.ConditionNegative( versionCheckerLog == null, "Version Checker Log is already available" );
      Dbg.ConditionNegative( workerThread == null, "No thread should be running" );

      StartThread( new ThreadStart(DownloadLog) );
    }

    /// <summary>
    /// The dialog timer starts before the thread. A background thread does not keep the process
    /// alive when the application exits.
    /// </summary>
    private void StartThread(ThreadStart proc)
    {
      // give a timeout so the operation doesn't appear frozen 
      this.nvDialog.StartTimer();

      workerThread = new Thread(proc);
      workerThread.IsBackground = true;
      workerThread.Start();
    }
  
    private void VersionsLoaded()
    {
      JoinAndExecute( new MethodInvoker( this.nvDialog.OnVersionLoaded ) );
    }

    private void LogLoaded()
    {
      JoinAndExecute( new MethodInvoker( this.nvDialog.OnLogLoaded ) );
    }

    /// <summary>
    /// Join returns quickly because the callback is posted as the worker's last step. Clearing
    /// workerThread lets the next start pass its check and keeps Dispose from aborting a finished
    /// thread.
    /// </summary>
    private void JoinAndExecute( MethodInvoker proc )
    {
      Dbg.ConditionNegative( workerThread != null, "No worker thread handle" );
      workerThread.Join();
      workerThread = null;
      proc();
    }

    #endregion

    #region properties

    internal NewVersionChecker VerChecker
    {
      get {
        Dbg.ConditionNegative( versionChecker != null, "Version Checker is not available" );
        return versionChecker;
      }
    }

    internal NewVersionCheckerLog VerChkLog
    {
      get {
        Dbg.ConditionNegative( versionCheckerLog != null, "Version Checker Log is not available" );
        return versionCheckerLog;
      }
    }

    #endregion

    #region thread run

    /// <summary>
    /// Runs on the worker. The checker is stored before the callback is posted, so VerChecker is
    /// readable when OnVersionLoaded runs.
    /// </summary>
    private void DownloadVersion()
    {
      this.versionChecker = new NewVersionChecker();
      this.versionChecker.CheckVersion();
      // wrap up thread in C++ style: JOIN
      this.nvDialog.BeginInvoke( new MethodInvoker( this.VersionsLoaded ) );
    }

    private void DownloadLog()
    {
      Dbg.ConditionNegative( versionChecker != null, "VersionChecker not available" );
      this.versionCheckerLog = new NewVersionCheckerLog();
      this.versionCheckerLog.CheckLog( 
                              versionChecker.VersionStable, versionChecker.VersionDevelopment );
      // wrap up thread in C++ style: JOIN
      this.nvDialog.BeginInvoke( new MethodInvoker( this.LogLoaded ) );
    }

    #endregion

    /// <summary>
    /// A worker that is still running at disposal is aborted and its handle is cleared.
    /// </summary>
    protected override void Dispose( bool fDisposing )
    {
      if( this.workerThread != null ) {
        this.workerThread.Abort();
        this.workerThread = null;
      }
      base.Dispose( fDisposing );
    }

  }
}
