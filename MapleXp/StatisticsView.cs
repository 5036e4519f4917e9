/*
 * Computes session counts and durations over one task's subtree, or over the activities of every
 * project when no task is chosen, for a period of whole days, and keeps them current. The setters
 * and the business layer's DataChanged event all end in SettingChanged, which does nothing until
 * QueryStatistics has run once and afterwards recomputes and raises Refresh. Project, Task and
 * Statistics are replaced together by each query, and Dispose must be called to stop recomputing
 * on data changes.
 */
using System;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Sessions and time of a task and its subtasks, or of all projects (TaskId Null, shown as a
	/// virtual project), within whole days; activities reaching over the period count with the
	/// part inside it. Once queried, a changed setting or a change of the data computes again
	/// and raises Refresh.
	/// </summary>
	sealed class StatisticsView : IStatistics, IDisposable
	{
		private VxBusiness					vxBusiness;
		private bool						includeArchival;
		private bool						honorQuantum;
		private Cedar.Data.Types.TpInt32	taskId		= Cedar.Data.Types.TpInt32.Null;
		private Cedar.Data.Types.TpDateTime	dateFrom	= Cedar.Data.Types.TpDateTime.Null;
		private Cedar.Data.Types.TpDateTime	dateTo		= Cedar.Data.Types.TpDateTime.Null;
		/// <summary>
		/// Set by the first QueryStatistics; until then setters and data changes only store values.
		/// </summary>
		private bool						queried;
		private IRowProject					project;
		private IRowTask					task;
		/// <summary>
		/// Empty until the first query and replaced as a whole by each one, so a caller holding the
		/// previous object keeps the previous figures.
		/// </summary>
		private Statistics					statistics	= new Statistics();

		internal StatisticsView( VxBusiness business, bool includeArchival )
		{
			this.vxBusiness			= business;
			this.includeArchival	= includeArchival;
			// The handler keeps this view alive and recomputing until Dispose removes it.
			vxBusiness.DataChanged += new EventHandler( vxBusiness_DataChanged );
		}

		public event EventHandler Refresh;

		public bool IncludeArchival
		{
			get { return includeArchival; }
			// Each setter recomputes only when the value really differs, so assigning the same
			// value raises no Refresh.
			set { if ( includeArchival != value ) { includeArchival = value; SettingChanged(); } }
		}

		public bool HonorQuantum
		{
			get { return honorQuantum; }
			set { if ( honorQuantum != value ) { honorQuantum = value; SettingChanged(); } }
		}

		public Cedar.Data.Types.TpInt32 TaskId
		{
			get { return taskId; }
			set { if ( taskId != value ) { taskId = value; SettingChanged(); } }
		}

		public Cedar.Data.Types.TpDateTime DateFrom
		{
			get { return dateFrom; }
			set { if ( dateFrom != value ) { dateFrom = value; SettingChanged(); } }
		}

		public Cedar.Data.Types.TpDateTime DateTo
		{
			get { return dateTo; }
			set { if ( dateTo != value ) { dateTo = value; SettingChanged(); } }
		}

		public IRowProject Project	{ get { return project; } }
		public IRowTask Task		{ get { return task; } }
		public Statistics Statistics	{ get { return statistics; } }

		public void QueryStatistics()
		{
			DateTime	from	= VxBusiness.DayStart( dateFrom );
			DateTime	to		= VxBusiness.DayEnd( dateTo );
			// Strict comparisons: an activity that finishes exactly at the period's start, or
			// starts exactly at its end, is not counted.
			string		overlap	= "ACT_DT_FINISHED > @from AND ACT_DT_STARTED < @to";
			// A task deleted meanwhile falls back to all projects.
			RecTask		recTask	= taskId.IsValid ? vxBusiness.QueryTaskRecord( taskId, QueryRecMode.Browse ) : null;
			IDataReader	reader;
			if ( recTask == null )
			{
				VirtualRow virtualRow = new VirtualRow( vxBusiness );
				project	= virtualRow;
				task	= virtualRow;
				reader	= vxBusiness.Reader( VxBusiness.ActivitySelect + "WHERE (@all OR PRJ_ARCHIVAL = 0) AND " + overlap,
					"@all", includeArchival, "@from", from, "@to", to );
			}
			else
			{
				project	= vxBusiness.QueryProjectRecord( recTask.ProjectId, QueryRecMode.Browse );
				task	= recTask;
				// SubtreeOfTask reads @id and names the task with all its subtasks SUB, so
				// activities of the whole subtree are read.
				reader	= vxBusiness.Reader( VxBusiness.SubtreeOfTask + VxBusiness.ActivitySelect + "WHERE ACT_TSK_ID IN (SELECT ID FROM SUB) AND " + overlap,
					"@id", recTask.TaskId.NativeDb, "@from", from, "@to", to );
			}

			Statistics result = new Statistics();
			using ( reader )
			{
				while ( reader.Read() )
				{
					RecActivity recActivity = RecActivity.GetInstanceOfQuery( vxBusiness, reader, QueryRecMode.Browse );
					// Clipping to the period before taking the duration counts only the part
					// inside it: an activity of two hours with one hour inside the period adds one
					// hour.
					recActivity.RestrictTime( from, to );
					// The second argument marks an activity booked on the chosen task itself
					// rather than on a subtask; it is always false for all projects, so there only
					// the totals with subtasks grow.
					result.Add( honorQuantum ? recActivity.DurationQuant : recActivity.Duration,
						recTask != null && new Cedar.Data.Types.TpInt32( reader["ACT_TSK_ID"] ) == taskId );
				}
			}
			// Assigned only after the reader is done, so a failure while reading leaves the
			// previous figures and the queried flag as they were.
			statistics	= result;
			queried		= true;
		}

		private void SettingChanged()
		{
			// Nothing to refresh before the first query.
			if ( !queried )
				return;
			// Recomputes before raising Refresh, so handlers already read the new Project, Task
			// and Statistics.
			QueryStatistics();
			if ( Refresh != null )
				Refresh( this, EventArgs.Empty );
		}

		private void vxBusiness_DataChanged( object sender, EventArgs e )
		{
			SettingChanged();
		}

		public void Dispose()
		{
			// Removes an equal delegate; data changes no longer recompute after this.
			vxBusiness.DataChanged -= new EventHandler( vxBusiness_DataChanged );
		}



		/// <summary>The project and task shown for all projects: named by the user interface, with no dates.</summary>
		private sealed class VirtualRow : IRowProject, IRowTask
		{
			private Cedar.Data.Types.TpString name;
			private Cedar.Data.Types.TpString description;

			/// <summary>
			/// The names are read once from the business layer's messages when the row is made,
			/// which happens at every query for all projects.
			/// </summary>
			internal VirtualRow( VxBusiness business )
			{
				name		= business.GetString( BusinessMessageCode.MsgVirtProjName );
				description	= business.GetString( BusinessMessageCode.MsgVirtProjDesc );
			}

			public Cedar.Data.Types.TpInt32 TaskId			{ get { return Cedar.Data.Types.TpInt32.Null; } }
			public Cedar.Data.Types.TpInt32 ProjectId		{ get { return Cedar.Data.Types.TpInt32.Null; } }
			public Cedar.Data.Types.TpInt32 ParentTaskId	{ get { return Cedar.Data.Types.TpInt32.Null; } }
			public bool IsRootTask							{ get { return true; } }
			public Cedar.Data.Types.TpString Name			{ get { return name; } }
			public Cedar.Data.Types.TpString Description	{ get { return description; } }
			public Cedar.Data.Types.TpBoolean QuickLink		{ get { return false; } }
			public Cedar.Data.Types.TpDateTime Created		{ get { return Cedar.Data.Types.TpDateTime.Null; } }
		}
	}
}
