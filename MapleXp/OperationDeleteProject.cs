/*
 * Wraps deleting one browsed project as a framework operation: Execute returns the project's
 * Delete notification, a wait cursor is shown, and the error text names the project.
 */
namespace MapleXp
{
  using Cedar;

  internal sealed class OperationDeleteProject : FwkOperation
  {
    private IBrowseProject project;
      
    public OperationDeleteProject( IBrowseProject prj )
    {
      Dbg.ParameterIsNull( prj, "prj" );

      this.project = prj;
    }

    public override INotification Execute()
    {
      return this.project.Delete();
    }

    public override string ExceptionDescription
    {
      get {
        return MapleXpApp.GetApp().GetFormattedString( AppString.OperationDeleteProject, project.Name.Native );
      }
    }

    protected override bool ShowWaitCursor
    {
      get {
        return true;
      }
    }
  }
}
