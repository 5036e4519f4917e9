/*
 * Keeps the activities returned by one filtered query and repeats that query when a filter
 * property changes or the business layer raises DataChanged, then raises Refresh. Every setter and
 * the data event go through FilterChanged, which does nothing until QueryActivities has run once,
 * so a caller must query first. Lock and Unlock nest by a counter. A change made while locked only
 * sets a pending flag, and the last Unlock turns that flag into a single query.
 */
using System;
using System.Collections;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Activities (browse records) that start within the days of the filter. Once queried, a new
	/// filter value or a change of the data queries again and raises Refresh; between Lock and
	/// Unlock the changes wait and take effect in one refresh.
	/// </summary>
	sealed class ListOfActivities : IListOfActivities
	{
		private VxBusiness					vxBusiness;
		private ArrayList					activities		= new ArrayList();
		private Cedar.Data.Types.TpInt32	projectId		= Cedar.Data.Types.TpInt32.Null;
		private Cedar.Data.Types.TpInt32	taskId			= Cedar.Data.Types.TpInt32.Null;
		private Cedar.Data.Types.TpDateTime	dateFrom		= Cedar.Data.Types.TpDateTime.Null;
		private Cedar.Data.Types.TpDateTime	dateTo			= Cedar.Data.Types.TpDateTime.Null;
		private bool						honorQuantum;
		private bool						queried;
		private int							lockCount;
		private bool						refreshPending;

		internal ListOfActivities( VxBusiness business )
		{
			vxBusiness = business;
			// The business holds this handler until Dispose, so the list stays reachable and keeps
			// requerying on every data change until it is disposed.
			vxBusiness.DataChanged += new EventHandler( vxBusiness_DataChanged );
		}

		public event EventHandler Refresh;

		public Cedar.Data.Types.TpInt32 ProjectId
		{
			get { return projectId; }
			// Assigning an equal value returns without querying. Every setter follows the same
			// pattern.
			set { if ( projectId != value ) { projectId = value; FilterChanged(); } }
		}

		public Cedar.Data.Types.TpInt32 TaskId
		{
			get { return taskId; }
			set { if ( taskId != value ) { taskId = value; FilterChanged(); } }
		}

		public Cedar.Data.Types.TpDateTime DateFrom
		{
			get { return dateFrom; }
			set { if ( dateFrom != value ) { dateFrom = value; FilterChanged(); } }
		}

		public Cedar.Data.Types.TpDateTime DateTo
		{
			get { return dateTo; }
			set { if ( dateTo != value ) { dateTo = value; FilterChanged(); } }
		}

		/// <summary>Which duration the user sees; the records give both.</summary>
		public bool HonorQuantum
		{
			get { return honorQuantum; }
			// The query does not use honorQuantum. A change still requeries and raises Refresh, so
			// viewers redraw their durations.
			set { if ( honorQuantum != value ) { honorQuantum = value; FilterChanged(); } }
		}

		public int RecordCount
		{
			get { return activities.Count; }
		}

		public void QueryActivities()
		{
			ArrayList list = new ArrayList();
			// In the SQL, a NULL @prj or @task means no restriction on that column. The start
			// bound is inclusive and the end bound exclusive, and the rows come back in order of
			// start.
			using ( IDataReader reader = vxBusiness.Reader( VxBusiness.ActivitySelect
				+ "WHERE (@prj IS NULL OR PRJ_ID = @prj) AND (@task IS NULL OR ACT_TSK_ID = @task) AND ACT_DT_STARTED >= @from AND ACT_DT_STARTED < @to ORDER BY ACT_DT_STARTED",
				"@prj", projectId.NativeDb, "@task", taskId.NativeDb, "@from", VxBusiness.DayStart( dateFrom ), "@to", VxBusiness.DayEnd( dateTo ) ) )
			{
				while ( reader.Read() )
					list.Add( RecActivity.GetInstanceOfQuery( vxBusiness, reader, QueryRecMode.Browse ) );
			}
			// The new list replaces the old one only after the reader has finished. If reading
			// fails, the previous activities and the queried flag stay as they were.
			activities	= list;
			queried		= true;
		}

		public void Lock()
		{
			lockCount++;
		}

		public void Unlock()
		{
			// Only the outermost Unlock performs the waiting refresh. For example, Lock, Lock,
			// then two filter changes, then Unlock leaves the count at 1 and nothing happens; the
			// second Unlock queries once.
			lockCount--;
			if ( lockCount == 0 && refreshPending )
				FilterChanged();
		}

		private void FilterChanged()
		{
			// Nothing to refresh before the first query.
			if ( !queried )
				return;

			// The flag is rewritten on every call: true while locked, cleared before an unlocked
			// query.
			refreshPending = ( lockCount > 0 );
			if ( !refreshPending )
			{
				QueryActivities();
				// Refresh is raised after the list has been replaced, so handlers enumerate the
				// new activities.
				if ( Refresh != null )
					Refresh( this, EventArgs.Empty );
			}
		}

		private void vxBusiness_DataChanged( object sender, EventArgs e )
		{
			FilterChanged();
		}

		public IEnumerator GetEnumerator()
		{
			// A requery assigns a new list instead of altering this one, so an enumeration already
			// running continues over the old activities.
			return activities.GetEnumerator();
		}

		public void Dispose()
		{
			// A new delegate for the same method detaches the handler. The list remains readable
			// but no longer follows data changes.
			vxBusiness.DataChanged -= new EventHandler( vxBusiness_DataChanged );
		}
	}
}
