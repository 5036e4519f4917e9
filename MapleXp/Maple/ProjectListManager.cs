/*
 * Keeps a WinForms ListView in step with a list of projects, with each row's Tag holding its
 * IBrowseProject. Handlers for the list's added, changed and deleted events add, refresh or remove
 * rows. Rows are found by a linear scan that compares each Tag's ProjectId. A project counts as
 * selected only when exactly one row is selected. Creating and editing open forms and deleting
 * runs an OperationDeleteProject, and none of these touch the rows themselves.
 */
namespace Maple {
  using System;
  using System.Windows.Forms;

  using MapleXp;
  using Cedar;
  using Cedar.Data.Types;

  internal class ProjectListManager
  {
    private Form             mControlledForm;
    private ListView         mControlledListView;
    private bool             mShowArchivals;
    private ProjectListManagerMode  mMode;
    private IListOfProjects  bsProjectList;

    /// <summary>
    /// The handlers are attached before the view and mode are stored, and they use
    /// mControlledListView and mMode, so no list event may fire before this constructor returns.
    /// </summary>
    internal ProjectListManager(
                  Form form, ListView lv, 
                  ProjectListManagerMode mode, IListOfProjects bsProjects, 
                  bool archivals)
    {
      // subscribe to change event
      this.bsProjectList = bsProjects;
      this.bsProjectList.ProjectAdded    += new ProjectEventHandler(bsProjectList_ProjectAdded);
      this.bsProjectList.ProjectChanged  += new ProjectEventHandler(bsProjectList_ProjectChanged);
      this.bsProjectList.ProjectDeleted  += new ProjectEventHandler(bsProjectList_ProjectDeleted);
      this.mControlledListView = lv;
      this.mControlledForm = form;
      this.mShowArchivals = archivals;
      this.mMode = mode;
    }

    public bool ViewArchivals 
    {
      get { 
        return this.mShowArchivals;
      }
      set {
        this.mShowArchivals = value;
      }
    }

    public bool IsProjectSelected
    {
      get {
        return ( this.GetSelectedItem() != null );
      }
    }

    /// <summary>
    /// An invalid id returns false at once, and FindProject is asked with mayFail set, so an id not
    /// on the list also just yields false.
    /// </summary>
    internal bool TrySelectProject( TpInt32 projectId )
    {
      if( projectId.IsValid ) {
        ListViewItem lvi = this.FindProject( projectId, true );
        if( lvi != null ) {
          lvi.Selected = true;
          return true;
        }
      }
      return false;
    }

    public void FlipArchivals()
    {
      this.mShowArchivals = !this.mShowArchivals;
    }

    internal IBrowseProject SelectedProject 
    {
      get {
        ListViewItem lvi = this.GetSelectedItem(); 
        // The cast works because SetupGridLine stores the project in the row's Tag.
        return ( lvi == null ) ? null : (IBrowseProject)lvi.Tag;
      }
    }

    internal TpInt32 SelectedProjectId
    {
      get {
        IBrowseProject prj = this.SelectedProject;
        // With no single selection the result is TpInt32.Null, not a number, so callers test
        // IsNull.
        return ( prj == null ) ? TpInt32.Null : prj.ProjectId;
      }
    }

    public void AddProject()
    {
      FrmCreateProject.CreateOneProject( this.mControlledForm );
    }

    /// <summary>
    /// The new row is appended at the end and no sort is requested here, unlike the changed
    /// handler.
    /// </summary>
    public void AddProject( IBrowseProject project )
    {
      ListViewItem lvItem = new ListViewItem();
      this.SetupGridLine( lvItem, project );
      this.mControlledListView.Items.Add( lvItem );
    }

    public void DeleteProject()
    {
      IBrowseProject prj = this.SelectedProject;
      Dbg.ConditionNull( prj, "A valid selection of one project expected" );

      // delete it
      ApplicationCore.ExecuteOperation( new OperationDeleteProject( prj ) );
    }

    /// <summary>
    /// Rewrites the created date in sub-item 2 of every row with the current date format provider,
    /// and skips rows with fewer than three sub-items, which happens outside ProjectView mode.
    /// </summary>
    public void SetupDateTimeColumns()
    {
      System.IFormatProvider fmtPrv = LanguageHelper.DateFormatProvider();
      
      foreach( ListViewItem lvi in  this.mControlledListView.Items)
      {
        IBrowseProject bsPrj = (IBrowseProject)lvi.Tag;

        if( lvi.SubItems.Count >= 3 ) {
          lvi.SubItems[2].Text = bsPrj.Created.Native.ToString(fmtPrv);
        }
      }
    }

    /// <summary>
    /// Serves both new and reused rows: image 1 marks archival projects and 0 the others. In
    /// ProjectView mode, sub-items 1 and 2 (description, created date) are appended when missing or
    /// overwritten when present. A new row starts with one sub-item, its own text, so both are
    /// appended in order.
    /// </summary>
    public void SetupGridLine( ListViewItem lvItem, IBrowseProject project )
    {
      Dbg.ParameterIsNull( lvItem, "lvItem" );

      lvItem.Tag = project;
      lvItem.Text = project.Name.Native;
      lvItem.ImageIndex = ( project.Archival.Native ) ? 1 : 0;

      if( this.mMode == ProjectListManagerMode.ProjectView )
      {
        string text;
        text = project.Description.Native;
        if( lvItem.SubItems.Count <= 1 )
          lvItem.SubItems.Add( text );
        else
          lvItem.SubItems[1].Text = text;

        text = project.Created.Native.ToString( LanguageHelper.DateFormatProvider() );
        if( lvItem.SubItems.Count <= 2 )
          lvItem.SubItems.Add( text );
        else 
          lvItem.SubItems[2].Text = text;
      }
    }

    #region "private"
    /// <summary>
    /// A multi-selection returns null, the same as no selection.
    /// </summary>
    private ListViewItem GetSelectedItem()
    {
      return ( this.mControlledListView.SelectedItems.Count != 1 ) ? 
                              null : this.mControlledListView.SelectedItems[0];
    }

    /// <summary>
    /// Displays and edits one project
    /// </summary>
    public void EditProject()
    {
      TpInt32 projectId = this.SelectedProjectId;
      Dbg.ConditionPositive( projectId.IsNull, "A valid selection of one project expected" );

      FrmProjectInfo.EditOneProject( this.mControlledForm, projectId );
    }

    /// <summary>
    /// Returns the first row whose Tag has the same ProjectId. When nothing matches, mayFail is
    /// passed to the Dbg check and null is returned.
    /// </summary>
    private ListViewItem FindProject( TpInt32 projectId, bool mayFail )
    {
      foreach (ListViewItem lvi in this.mControlledListView.Items)
        if( ((IBrowseProject)lvi.Tag).ProjectId == projectId )
          return lvi;
      
      Dbg.ConditionNegative( mayFail, "Project not found on the list (no failure expected)" );
      return null;
    }

    internal IBrowseProject FindProjectById( TpInt32 projectId )
    {
      ListViewItem lvi = this.FindProject( projectId, true );
      return ( lvi == null ) ? null : (IBrowseProject)lvi.Tag;
    }

    // subscribtions to events if BSL
    private void bsProjectList_ProjectAdded( object sender, ProjectEventArgs args )
    {
      this.AddProject( args.Project );
    }

    private void bsProjectList_ProjectChanged( object sender, ProjectEventArgs args )
    {
      // The row is refreshed in place and then the view is re-sorted, because a changed name or
      // column value may move it.
      this.SetupGridLine( this.FindProject( args.Project.ProjectId, false ), args.Project );

      // allow a resort if the column changes
      mControlledListView.Sort();
    }

    private void bsProjectList_ProjectDeleted( object sender, ProjectEventArgs args )
    {
      // The row is looked up by id because the event's project object need not be the one stored
      // in the Tag.
      this.mControlledListView.Items.Remove( 
                              this.FindProject( args.Project.ProjectId, false ) );
    }
    #endregion

  }
}
