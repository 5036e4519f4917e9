namespace Maple {
  using System;
  using System.Windows.Forms;

  using MapleXp;
  using Cedar;
  using Cedar.Data.Types;

  /// <summary>
  /// Keeps a ListView in step with the activity list: columns Project, Task, Started, Finished,
  /// Duration and Comment. Each item's Tag holds its IBrowseActivity. A new filter or a change
  /// of the data queries the list again, and its Refresh rebuilds the rows.
  /// </summary>
  internal class ActivitiesListManager
  {
    private Form               mControlledForm;
    private ListView           mControlledListView;
    private IListOfActivities  bsActivitiesList;
    private SettingsStat       mSettings;

    internal ActivitiesListManager(
                  Form form, ListView lv, IListOfActivities bsActivities, SettingsStat sett )
    {
      this.mControlledForm = form;
      this.mControlledListView = lv;
      this.bsActivitiesList = bsActivities;
      this.mSettings = sett;

      this.bsActivitiesList.Refresh += new EventHandler( bsActivitiesList_Refresh );
      // The settings outlive the window, so the handlers go with the list view.
      this.mSettings.ActivitySecsChanged += new EventHandler( RefreshDurations );
      MapleXpApp.GetApp().Business.VxSettings.TimeQuantumOrFormulaChanged += new EventHandler( RefreshDurations );
      this.mControlledListView.Disposed += new EventHandler( mControlledListView_Disposed );
    }

    internal IBrowseActivity SelectedActivity
    {
      get {
        // Zero or several selected items count as no selection.
        return ( this.mControlledListView.SelectedItems.Count != 1 ) ?
                    null : (IBrowseActivity)this.mControlledListView.SelectedItems[0].Tag;
      }
    }

    public bool CanCreateActivity()
    {
      return true;
    }

    public bool CanChangeActivity()
    {
      return ( this.SelectedActivity != null );
    }

    public bool CanDeleteActivity()
    {
      return ( this.SelectedActivity != null );
    }

    /// <summary>
    /// The user chooses the task of the new activity first.
    /// </summary>
    public void AddActivity()
    {
      FrmCreateChangeActivity.StartAsNew( this.mControlledForm, TpInt32.Null );
    }

    public void AddActivity( IBrowseActivity activity )
    {
      ListViewItem lvItem = new ListViewItem();
      this.SetupGridLine( lvItem, activity );
      this.mControlledListView.Items.Add( lvItem );
    }

    public void ChangeActivity()
    {
      IBrowseActivity act = this.SelectedActivity;
      Dbg.ConditionNull( act, "A valid selection of one activity expected" );

      FrmCreateChangeActivity.StartAsChange( this.mControlledForm, act.ActivityId );
    }

    public void DeleteActivity()
    {
      IBrowseActivity act = this.SelectedActivity;
      Dbg.ConditionNull( act, "A valid selection of one activity expected" );

      ApplicationCore.ExecuteOperation( new OperationRecord( new OperationRecord.RecordCall( act.Delete ), AppString.DeleteActivityFailed ) );
    }

    public void SetupDateTimeColumns()
    {
      System.IFormatProvider fmtPrv = LanguageHelper.DateFormatProvider();

      foreach( ListViewItem lvi in this.mControlledListView.Items )
      {
        IBrowseActivity act = (IBrowseActivity)lvi.Tag;
        lvi.SubItems[2].Text = act.StartedOn.Native.ToString( fmtPrv );
        lvi.SubItems[3].Text = act.FinishedOn.Native.ToString( fmtPrv );
      }
    }

    #region "private"
    private void SetupGridLine( ListViewItem lvItem, IBrowseActivity activity )
    {
      System.IFormatProvider fmtPrv = LanguageHelper.DateFormatProvider();

      lvItem.Tag = activity;
      lvItem.Text = activity.ProjectName.Native;
      lvItem.SubItems.Add( activity.TaskName.Native );
      lvItem.SubItems.Add( activity.StartedOn.Native.ToString( fmtPrv ) );
      lvItem.SubItems.Add( activity.FinishedOn.Native.ToString( fmtPrv ) );
      lvItem.SubItems.Add( this.FormatDuration( activity ) );
      lvItem.SubItems.Add( activity.Description.Native );
    }

    /// <summary>
    /// The duration rounded to the time quantum when the list honours it.
    /// </summary>
    private string FormatDuration( IBrowseActivity activity )
    {
      return new ActivityDurationFormatter( this.mSettings ).FormatForActivity(
        this.bsActivitiesList.HonorQuantum ? activity.DurationQuant : activity.Duration );
    }

    /// <summary>
    /// Rebuilds the rows from the list queried again; the selected activity stays selected.
    /// </summary>
    private void bsActivitiesList_Refresh( object sender, EventArgs e )
    {
      IBrowseActivity sel = this.SelectedActivity;
      TpInt32 selId = ( sel == null ) ? TpInt32.Null : sel.ActivityId;

      this.mControlledListView.BeginUpdate();
      try {
        this.mControlledListView.Items.Clear();
        foreach( IBrowseActivity activity in this.bsActivitiesList )
          this.AddActivity( activity );
        this.mControlledListView.Sort();

        if( selId.IsValid )
          foreach( ListViewItem lvi in this.mControlledListView.Items )
            if( ((IBrowseActivity)lvi.Tag).ActivityId == selId ) {
              lvi.Selected = true;
              lvi.EnsureVisible();
              break;
            }
      }
      finally {
        this.mControlledListView.EndUpdate();
      }
    }

    /// <summary>
    /// The seconds of the format or the time quantum changed.
    /// </summary>
    private void RefreshDurations( object sender, EventArgs e )
    {
      foreach( ListViewItem lvi in this.mControlledListView.Items )
        lvi.SubItems[4].Text = this.FormatDuration( (IBrowseActivity)lvi.Tag );
    }

    private void mControlledListView_Disposed( object sender, EventArgs e )
    {
      this.mSettings.ActivitySecsChanged -= new EventHandler( RefreshDurations );
      MapleXpApp.GetApp().Business.VxSettings.TimeQuantumOrFormulaChanged -= new EventHandler( RefreshDurations );
      this.bsActivitiesList.Refresh -= new EventHandler( bsActivitiesList_Refresh );
    }
    #endregion
  }
}
