/*
 * Runs a three-page export wizard. GotoPage shows one panel and fills a page's lists the first
 * time it appears, and AdjustButtons sets Previous, Next and Finish from the current page and the
 * general page's project and task radios. The general page is loaded from expSett only once, and
 * CollectSettings writes every page back only when Finish is pressed, after VerifyPageGeneral
 * accepts the hours box. Checked-change handlers route to the Adjust methods, which enable the
 * controls each choice depends on. The period radios and the two date pickers update each other,
 * and dateControlsAreAutoUpdated stops changes made by code from re-entering those handlers.
 */
namespace MapleXp.Export {
	using System;
	using System.Collections;
	using System.Windows.Forms;

	using Cedar;
	using Cedar.Components;
	using Cedar.Data.Types;
	using Cedar.Forms;

	/// <summary>
	/// The wizard's pages: the general choices, the selected projects and one project's tasks.
	/// </summary>
	internal enum PageId { None, General, Project, ProjTask }

	/// <summary>
	/// Code behind the export wizard: page flow, the state of the controls, and the export.
	/// </summary>
	public partial class ExportWizard
	{
		/// <summary>
		/// The ids of the tasks on chosenTasks, by item index.
		/// </summary>
		private ArrayList		mTaskIds = new ArrayList();

		#region Pages

		/// <summary>
		/// Shows the page, filling its lists the first time it is shown.
		/// </summary>
		private void GotoPage( PageId pageId )
		{
			// ApplySettingsForPageGeneral sets pageGeneralPrepared itself, so going back with
			// Previous keeps the user's choices instead of reloading the stored settings.
			if( pageId == PageId.General && !this.pageGeneralPrepared )
				this.ApplySettingsForPageGeneral();
			else if( pageId == PageId.Project && !this.pageProjectPrepared ) {
				// The project page's list gets description and created-date columns, while the
				// task page's list gets names only; each is built once and keeps its selection on
				// later visits.
				this.FillProjectList( this.projectList, true );
				this.pageProjectPrepared = true;
			}
			else if( pageId == PageId.ProjTask && !this.pageProjTaskPrepared ) {
				this.FillProjectList( this.projectListForTasks, false );
				this.pageProjTaskPrepared = true;
			}

			// This must be set before AdjustButtons, which reads mPageId.
			this.mPageId = pageId;
			this.panelPage1.Visible = ( pageId == PageId.General );
			this.panelPage2.Visible = ( pageId == PageId.Project );
			this.panelPage3.Visible = ( pageId == PageId.ProjTask );
			// Tasks are ticked only when the general page asks for selected tasks.
			this.chosenTasks.Enabled = ( this.GetDeepChoice() == DeepChoice.OneProjectAndTasks );
			this.AdjustButtons( this.chosenTasks.CheckedItems.Count );
		}

		/// <summary>
		/// Sets the general page's controls from the settings.
		/// </summary>
		private void ApplySettingsForPageGeneral()
		{
			// Each radio group is set by comparing against its stored enum value, so exactly the
			// matching button is checked.
			ExportSettings s = this.expSett;
			this.rbg1AllProjects.Checked		= ( s.exportedProjects == StxExportedProjects.AllProjects );
			this.rbg1AllProjectsArch.Checked	= ( s.exportedProjects == StxExportedProjects.AllProjectsArch );
			this.rbg1Selected.Checked			= ( s.exportedProjects == StxExportedProjects.SelectedProjects );
			this.rbg1OneProject.Checked			= ( s.exportedProjects == StxExportedProjects.OneProject );

			this.rgb2All.Checked				= ( s.exportedTasks == StxExportedTasks.All );
			this.rgb2Selected.Checked			= ( s.exportedTasks == StxExportedTasks.Selected );
			this.rgb2None.Checked				= ( s.exportedTasks == StxExportedTasks.None );
			this.chk2ExportTaskPaths.Checked	= s.exportTaskPaths;

			this.rbg3Summary.Checked			= ( s.exportedWorkItems == StxExportedWorkItems.Summary );
			this.rbg3Individual.Checked			= ( s.exportedWorkItems == StxExportedWorkItems.Individual );
			this.rbg3None.Checked				= ( s.exportedWorkItems == StxExportedWorkItems.None );
			this.chk3ExportSessions.Checked		= s.exportNumberOfSessions;
			this.chk3ExportComments.Checked		= s.exportComments;

			this.rbg4Comma.Checked				= ( s.exportedOutputFmt == StxExportedOutputFormatting.separatorComma );
			this.rbg4Semicolon.Checked			= ( s.exportedOutputFmt == StxExportedOutputFormatting.separatorSemicolon );
			this.chk4HeaderRow.Checked			= s.exportHeaderRow;

			this.rbg5Hours.Checked				= ( s.exportedDurationFmt == StxExportedDurationFormatting.Hours );
			this.rbg5Minutes.Checked			= ( s.exportedDurationFmt == StxExportedDurationFormatting.Minutes );
			this.rbg5Readable.Checked			= ( s.exportedDurationFmt == StxExportedDurationFormatting.Readable );
			this.chk5UseSeconds.Checked			= s.durationUseSeconds;
			this.chk5UseDays.Checked			= s.durationUseDays;
			// The day length round-trips as text; CollectSettings parses it back.
			this.cmb5Hours.Text					= s.durationDayLength.ToString();

			// The flag makes DatesChanged and PeriodChosen return at once, so loading the stored
			// days neither reorders them nor lets the radio checked below replace them with
			// computed ones. The finally block clears it even if a setter throws.
			this.dateControlsAreAutoUpdated = true;
			try {
				this.dtp6From.Value = s.TimePeriodFrom;
				this.dtp6To.Value = s.TimePeriodTo;
				// An unrestricted period checks All data; otherwise the radio matching the stored
				// days is checked, and GetPeriodRadio sends any unmatched value to All data.
				this.GetPeriodRadio( s.timePeriodRestricted ?
					ExportSettings.CalculatePeriodCheck( s.TimePeriodFrom, s.TimePeriodTo ) : StxExportedPeriod.AllData ).Checked = true;
			}
			finally {
				this.dateControlsAreAutoUpdated = false;
			}

			// These run even when no checked-change event fired, because a radio already in its
			// state raises none, so the enabled states always match the loaded choices.
			this.AdjustProjectsAndTasks();
			this.AdjustWorkItems();
			this.AdjustDuration();
			this.pageGeneralPrepared = true;
		}

		/// <summary>
		/// Copies the choices of all pages into the settings.
		/// </summary>
		private void CollectSettings()
		{
			ExportSettings s = this.expSett;
			// Each group falls back to its last value when none of the earlier buttons is checked,
			// for example AllProjects here.
			s.exportedProjects = this.rbg1AllProjectsArch.Checked ? StxExportedProjects.AllProjectsArch :
				this.rbg1Selected.Checked ? StxExportedProjects.SelectedProjects :
				this.rbg1OneProject.Checked ? StxExportedProjects.OneProject : StxExportedProjects.AllProjects;
			s.exportedTasks = this.rgb2Selected.Checked ? StxExportedTasks.Selected :
				this.rgb2None.Checked ? StxExportedTasks.None : StxExportedTasks.All;
			s.exportTaskPaths = this.chk2ExportTaskPaths.Checked;

			s.exportedWorkItems = this.rbg3Individual.Checked ? StxExportedWorkItems.Individual :
				this.rbg3None.Checked ? StxExportedWorkItems.None : StxExportedWorkItems.Summary;
			s.exportNumberOfSessions = this.chk3ExportSessions.Checked;
			s.exportComments = this.chk3ExportComments.Checked;

			s.exportedOutputFmt = this.rbg4Comma.Checked ? StxExportedOutputFormatting.separatorComma : StxExportedOutputFormatting.separatorSemicolon;
			s.exportHeaderRow = this.chk4HeaderRow.Checked;

			s.exportedDurationFmt = this.rbg5Readable.Checked ? StxExportedDurationFormatting.Readable :
				this.rbg5Minutes.Checked ? StxExportedDurationFormatting.Minutes : StxExportedDurationFormatting.Hours;
			s.durationUseSeconds = this.chk5UseSeconds.Checked;
			s.durationUseDays = this.chk5UseDays.Checked;
			// VerifyPageGeneral has made the text a number of at least 2.
			s.durationDayLength = Int32.Parse( this.cmb5Hours.Text );

			// The period is restricted for any radio except All data, and the days are stored
			// without their time part even when unrestricted.
			s.timePeriodRestricted = !this.rdg6AllData.Checked;
			s.TimePeriodFrom = this.dtp6From.Value.Date;
			s.TimePeriodTo = this.dtp6To.Value.Date;

			// Both selections are reset on every call, so ids from an earlier Finish don't survive
			// a changed choice.
			s.projectSelection = null;
			s.taskSelection = null;
			if( s.exportedProjects == StxExportedProjects.SelectedProjects ) {
				// Each Tag is the project id that FillProjectList stored.
				s.projectSelection = new TpInt32[this.projectList.SelectedItems.Count];
				for( int i = 0; i < s.projectSelection.Length; i++ )
					s.projectSelection[i] = (TpInt32)this.projectList.SelectedItems[i].Tag;
			}
			else if( s.exportedProjects == StxExportedProjects.OneProject )
				s.projectSelection = new TpInt32[] { this.mChosenProjectId };

			// Selected tasks can be checked only together with One project, because
			// AdjustProjectsAndTasks disables it otherwise. With All or None, taskSelection stays
			// null.
			if( s.exportedTasks == StxExportedTasks.Selected ) {
				s.taskSelection = new TpInt32[this.chosenTasks.CheckedIndices.Count];
				for( int i = 0; i < s.taskSelection.Length; i++ )
					s.taskSelection[i] = (TpInt32)this.mTaskIds[this.chosenTasks.CheckedIndices[i]];
			}
		}

		/// <summary>
		/// The columns ExportDataOp writes: the header names exactly the fields of the rows, which
		/// always hold the total of a summary and the start, end and duration of an activity.
		/// </summary>
		private ExportColumns GetExportColumns()
		{
			// This reads expSett, so it must run after CollectSettings, as btnFinish_Click does.
			ExportSettings s = this.expSett;
			// ProjectName is always present. For example, tasks All with paths plus Individual
			// items with comments gives ProjectName, TaskName, TaskPath, ActivityStart,
			// ActivityEnd, ActivityDuration and ActivityComment, while work items None adds no
			// duration column.
			ExportColumns columns = ExportColumns.ProjectName;
			if( s.exportedTasks != StxExportedTasks.None ) {
				columns |= ExportColumns.TaskName;
				if( s.exportTaskPaths )
					columns |= ExportColumns.TaskPath;
			}
			if( s.exportedWorkItems == StxExportedWorkItems.Summary ) {
				columns |= ExportColumns.DurationSummary;
				if( s.exportNumberOfSessions )
					columns |= ExportColumns.SessionCount;
			}
			else if( s.exportedWorkItems == StxExportedWorkItems.Individual ) {
				columns |= ExportColumns.ActivityStart | ExportColumns.ActivityEnd | ExportColumns.ActivityDuration;
				if( s.exportComments )
					columns |= ExportColumns.ActivityComment;
			}
			return columns;
		}

		/// <summary>
		/// Picks the second page from the project radios: Selected projects uses the project list,
		/// One project uses the task page (with ticking only when Selected tasks is also checked),
		/// and the two all-projects choices have no second page, so they finish from the general
		/// page.
		/// </summary>
		private DeepChoice GetDeepChoice()
		{
			if( this.rbg1Selected.Checked )
				return DeepChoice.SelectedProjects;
			if( this.rbg1OneProject.Checked )
				return this.rgb2Selected.Checked ? DeepChoice.OneProjectAndTasks : DeepChoice.OneProject;
			return DeepChoice.NoSecondScreen;
		}

		/// <summary>
		/// A false result blocks both Next and Finish; the error provider is given the hours box.
		/// </summary>
		private bool VerifyPageGeneral()
		{
			return UiValidator.ExportHoursToDayConversion( this.exportErrorProvider, this.cmb5Hours );
		}

		/// <summary>
		/// Finish is offered once the last page needed has its choice.
		/// </summary>
		private void AdjustButtons( int checkedTasks )
		{
			DeepChoice deepChoice = this.GetDeepChoice();
			// Previous is enabled on either second page. Next is enabled only from the general
			// page, and only when a second page exists.
			this.btnPrevious.Enabled = ( this.mPageId == PageId.Project || this.mPageId == PageId.ProjTask );
			this.btnNext.Enabled = ( this.mPageId == PageId.General && deepChoice != DeepChoice.NoSecondScreen );
			// On the task page Finish needs a chosen project and, when ticking applies, at least
			// one ticked task. For example, with One project, Selected tasks, a project chosen and
			// nothing ticked, Finish stays disabled until ItemCheck passes 1.
			if( this.mPageId == PageId.Project )
				this.btnFinish.Enabled = ( this.projectList.SelectedItems.Count > 0 );
			else if( this.mPageId == PageId.ProjTask )
				this.btnFinish.Enabled = !this.mChosenProjectId.IsNull && ( deepChoice != DeepChoice.OneProjectAndTasks || checkedTasks > 0 );
			else
				this.btnFinish.Enabled = ( deepChoice == DeepChoice.NoSecondScreen );
		}

		/// <summary>
		/// Selected tasks go only with one project; task paths only with tasks.
		/// </summary>
		private void AdjustProjectsAndTasks()
		{
			this.rgb2Selected.Enabled = this.rbg1OneProject.Checked;
			// A stored or earlier Selected-tasks choice falls back to All once One project is no
			// longer checked, so CollectSettings never stores Selected tasks without a single
			// project.
			if( this.rgb2Selected.Checked && !this.rgb2Selected.Enabled )
				this.rgb2All.Checked = true;
			this.chk2ExportTaskPaths.Enabled = !this.rgb2None.Checked;
			// The deep choice depends on these radios, so the buttons are recomputed.
			this.AdjustButtons( this.chosenTasks.CheckedItems.Count );
		}

		private void AdjustWorkItems()
		{
			this.chk3ExportSessions.Enabled = this.rbg3Summary.Checked;
			this.chk3ExportComments.Enabled = this.rbg3Individual.Checked;
		}

		/// <summary>
		/// Seconds and working days apply to the readable format only.
		/// </summary>
		private void AdjustDuration()
		{
			bool readable = this.rbg5Readable.Checked;
			this.chk5UseSeconds.Enabled = readable;
			this.chk5UseDays.Enabled = readable;
			// The hours box needs both the readable format and working days; its label follows it.
			this.cmb5Hours.Enabled = readable && this.chk5UseDays.Checked;
			this.lblHrs.Enabled = this.cmb5Hours.Enabled;
		}

		/// <summary>
		/// Fills a project list with all projects, archived ones included (with their own icon);
		/// each item's Tag is the project id.
		/// </summary>
		private void FillProjectList( ListView listView, bool details )
		{
			// The list is cleared first, so a refill never duplicates items.
			listView.Items.Clear();
			using( IStaticListOfProjects projects = MapleXpApp.GetApp().Business.GetInstanceOfStaticProjectList() ) {
				projects.QueryProjects( true );
				foreach( IBrowseProject project in projects ) {
					// Image index 1 marks an archived project and index 0 any other.
					ListViewItem item = new ListViewItem( project.Name.Native, project.Archival.Native ? 1 : 0 );
					// CollectSettings and projectListForTasks_SelectedIndexChanged cast this Tag
					// back to TpInt32.
					item.Tag = project.ProjectId;
					if( details ) {
						item.SubItems.Add( project.Description.Native );
						// The created date is formatted with LanguageHelper's provider.
						item.SubItems.Add( project.Created.Native.ToString( LanguageHelper.DateFormatProvider() ) );
					}
					listView.Items.Add( item );
				}
			}
		}

		/// <summary>
		/// Lists the tasks of the chosen project by their paths, none ticked.
		/// </summary>
		private void FillTaskList()
		{
			// Both lists are cleared together to keep them parallel, so the list is empty, with
			// nothing ticked, when no project is chosen.
			this.chosenTasks.Items.Clear();
			this.mTaskIds.Clear();
			if( this.mChosenProjectId.IsNull )
				return;

			using( IStaticTreeOfTasks tasks = MapleXpApp.GetApp().Business.GetInstanceOfStaticTaskTree() ) {
				tasks.QueryAll( this.mChosenProjectId );
				// Each task is added by its path, and its id goes to the same index in mTaskIds.
				foreach( IBrowseTaskWithPath task in tasks.GetFlatIterator() ) {
					this.chosenTasks.Items.Add( task.Path );
					this.mTaskIds.Add( task.TaskId );
				}
			}
		}

		#endregion

		#region Period

		/// <summary>
		/// All data, and any value not listed, maps to rdg6AllData.
		/// </summary>
		private RadioButton GetPeriodRadio( StxExportedPeriod period )
		{
			switch( period ) {
				case StxExportedPeriod.ThisYear:	return this.rdg6LastYear;
				case StxExportedPeriod.ThisMonth:	return this.rdg6LastMonth;
				case StxExportedPeriod.ThisWeek:	return this.rdg6LastWeek;
				case StxExportedPeriod.Today:		return this.rdg6LastDay;
				case StxExportedPeriod.Custom:		return this.rdg6Custom;
				default:							return this.rdg6AllData;
			}
		}

		/// <summary>
		/// A period chosen by the user shows its days; all data and a custom period keep the days shown.
		/// </summary>
		private void PeriodChosen( RadioButton radio, StxExportedPeriod period )
		{
			// This skips the event of the radio losing its check and any change caused by code
			// setting the days or the radio.
			if( !radio.Checked || this.dateControlsAreAutoUpdated )
				return;

			// Custom and All data return below without touching the days shown.
			DateTime from, to;
			if( period == StxExportedPeriod.ThisYear )
				ExportSettings.FindDatesOfYear( out from, out to );
			else if( period == StxExportedPeriod.ThisMonth )
				ExportSettings.FindDatesOfMonth( out from, out to );
			else if( period == StxExportedPeriod.ThisWeek )
				ExportSettings.FindDatesOfWeek( out from, out to );
			else if( period == StxExportedPeriod.Today )
				from = to = DateTime.Now.Date;
			else
				return;

			// The flag keeps DatesChanged from recomputing the radio while the two pickers are set
			// one after the other.
			this.dateControlsAreAutoUpdated = true;
			try {
				this.dtp6From.Value = from;
				this.dtp6To.Value = to;
			}
			finally {
				this.dateControlsAreAutoUpdated = false;
			}
		}

		/// <summary>
		/// Days changed by the user keep From no later than To and check the period they match.
		/// </summary>
		private void DatesChanged( bool fromChanged )
		{
			if( this.dateControlsAreAutoUpdated )
				return;

			this.dateControlsAreAutoUpdated = true;
			try {
				// If From ends up after To, the picker the user didn't change is moved to match
				// it; for example, with To on day 10, setting From to day 15 moves To to day 15.
				if( this.dtp6From.Value.Date > this.dtp6To.Value.Date ) {
					if( fromChanged )
						this.dtp6To.Value = this.dtp6From.Value;
					else
						this.dtp6From.Value = this.dtp6To.Value;
				}
				// The flag is still set, so checking the matching radio makes PeriodChosen return,
				// and the days the user chose are kept.
				this.GetPeriodRadio( ExportSettings.CalculatePeriodCheck( this.dtp6From.Value.Date, this.dtp6To.Value.Date ) ).Checked = true;
			}
			finally {
				this.dateControlsAreAutoUpdated = false;
			}
		}

		#endregion

		#region Help

		protected override void OnHelpRequested( HelpEventArgs hevent )
		{
			// The event is marked handled before the base call, so the help shown is the
			// page-specific one.
			this.DisplayHelp();
			hevent.Handled = true;
			base.OnHelpRequested( hevent );
		}

		private void DisplayHelp()
		{
			if( this.mPageId == PageId.Project )
				MapleXpApp.Help( HelpEntry.DialogExportProjectSelection );
			else if( this.mPageId == PageId.ProjTask )
				MapleXpApp.Help( HelpEntry.DialogExportTaskSelection );
			else
				MapleXpApp.Help( HelpEntry.DialogExportMainPage );
		}

		#endregion

		#region Handlers

		private void btnClose_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void btnPrevious_Click( object sender, EventArgs e )
		{
			// There are only two levels of pages, so Previous always returns to the general page.
			this.GotoPage( PageId.General );
		}

		private void btnNext_Click( object sender, EventArgs e )
		{
			if( !this.VerifyPageGeneral() )
				return;
			// Next is enabled only when a second page exists, so any choice other than Selected
			// projects here is One project, with or without tasks.
			this.GotoPage( this.GetDeepChoice() == DeepChoice.SelectedProjects ? PageId.Project : PageId.ProjTask );
		}

		/// <summary>
		/// Asks for the file and exports; the wizard stays open when the file is not chosen or the
		/// export fails (the failure is reported by the operation).
		/// </summary>
		private void btnFinish_Click( object sender, EventArgs e )
		{
			// An invalid hours box sends the user back to the general page, where the error
			// provider marks it.
			if( !this.VerifyPageGeneral() ) {
				this.GotoPage( PageId.General );
				return;
			}
			// The settings are collected before the file dialog, so GetExportColumns below reads
			// the current choices.
			this.CollectSettings();

			string fileName;
			// If the save dialog is cancelled, the wizard stays open.
			if( !OpenSaveDialogBox.QuerySave( (SaveFileDescription)ApplicationCore.Singletons.GetSingleton( typeof(SaveCsvFile) ), out fileName ) )
				return;

			INotification result = ApplicationCore.ExecuteOperation( new ExportDataOp( this, this.expSett, fileName, this.GetExportColumns() ) );
			// Only a successful operation closes the wizard with OK; on failure it stays open with
			// every choice kept.
			if( result.Successful ) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btnHelp_Click( object sender, EventArgs e )
		{
			this.DisplayHelp();
		}

		private void dtp6To_ValueChanged( object sender, EventArgs e )
		{
			// The argument tells DatesChanged which picker the user changed, so it knows which one
			// to move.
			this.DatesChanged( false );
		}

		private void dtp6From_ValueChanged( object sender, EventArgs e )
		{
			this.DatesChanged( true );
		}

		private void rdg6Custom_CheckedChanged( object sender, EventArgs e )
		{
			this.PeriodChosen( this.rdg6Custom, StxExportedPeriod.Custom );
		}

		private void rdg6LastDay_CheckedChanged( object sender, EventArgs e )
		{
			this.PeriodChosen( this.rdg6LastDay, StxExportedPeriod.Today );
		}

		private void rdg6LastWeek_CheckedChanged( object sender, EventArgs e )
		{
			this.PeriodChosen( this.rdg6LastWeek, StxExportedPeriod.ThisWeek );
		}

		private void rdg6LastMonth_CheckedChanged( object sender, EventArgs e )
		{
			this.PeriodChosen( this.rdg6LastMonth, StxExportedPeriod.ThisMonth );
		}

		private void rdg6LastYear_CheckedChanged( object sender, EventArgs e )
		{
			this.PeriodChosen( this.rdg6LastYear, StxExportedPeriod.ThisYear );
		}

		private void rdg6AllData_CheckedChanged( object sender, EventArgs e )
		{
			// All data passes through PeriodChosen, which returns without changing the days.
			this.PeriodChosen( this.rdg6AllData, StxExportedPeriod.AllData );
		}

		private void chk5UseDays_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustDuration();
		}

		private void rbg5Readable_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustDuration();
		}

		private void rbg5Minutes_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustDuration();
		}

		private void rbg5Hours_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustDuration();
		}

		private void rbg3Individual_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustWorkItems();
		}

		private void rbg3Summary_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustWorkItems();
		}

		private void rbg3None_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustWorkItems();
		}

		private void rgb2Selected_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void rgb2All_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void rgb2None_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void rbg1OneProject_CheckedChanged( object sender, EventArgs e )
		{
			// Each project radio handler runs for both the button losing and the button gaining
			// the check; AdjustProjectsAndTasks depends only on the current states, so running it
			// twice does no harm.
			this.AdjustProjectsAndTasks();
		}

		private void rbg1Selected_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void rbg1AllProjectsArch_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void rbg1AllProjects_CheckedChanged( object sender, EventArgs e )
		{
			this.AdjustProjectsAndTasks();
		}

		private void projectList_SelectedIndexChanged( object sender, EventArgs e )
		{
			this.AdjustButtons( this.chosenTasks.CheckedItems.Count );
		}

		private void projectListForTasks_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Only a single selected item gives a project; zero or several selected items give
			// Null, which AdjustButtons treats as no choice.
			TpInt32 projectId = ( this.projectListForTasks.SelectedItems.Count == 1 ) ?
				(TpInt32)this.projectListForTasks.SelectedItems[0].Tag : TpInt32.Null;
			// The task list is rebuilt, and its ticks cleared, only when the project actually
			// changes.
			if( projectId != this.mChosenProjectId ) {
				this.mChosenProjectId = projectId;
				this.FillTaskList();
			}
			this.AdjustButtons( this.chosenTasks.CheckedItems.Count );
		}

		/// <summary>
		/// ItemCheck comes before the check changes, so the count is taken with the new value.
		/// </summary>
		private void chosenTasks_ItemCheck( object sender, ItemCheckEventArgs e )
		{
			// The count is taken before the change and adjusted by the new value; for example,
			// with two tasks ticked, ticking a third one takes Count 2 to 3.
			int checkedTasks = this.chosenTasks.CheckedItems.Count;
			if( e.CurrentValue != CheckState.Checked && e.NewValue == CheckState.Checked )
				checkedTasks++;
			else if( e.CurrentValue == CheckState.Checked && e.NewValue != CheckState.Checked )
				checkedTasks--;
			this.AdjustButtons( checkedTasks );
		}

		#endregion
	}
}
