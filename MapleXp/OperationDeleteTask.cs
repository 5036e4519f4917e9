/*
 * Wraps deleting one browsed task as a framework operation: Execute returns the task's Delete
 * notification, a wait cursor is shown, and the error text names the task.
 */
namespace MapleXp
{
  using Cedar;

  internal class OperationDeleteTask : FwkOperation
  {
    private IBrowseTask task;

    internal OperationDeleteTask( IBrowseTask taskToDelete )
    {
      Dbg.ParameterIsNull( taskToDelete, "taskToDelete" );

      this.task = taskToDelete;
    }

    protected override bool ShowWaitCursor
    {
      get {
        return true;
      }
    }

    public override string ExceptionDescription
    {
      get {
        return MapleXpApp.GetApp().GetFormattedString( AppString.OperationDeleteTask, task.Name.Native);
      }
    }

    public override  INotification Execute()
    {
      return task.Delete();
    }
  }

}
