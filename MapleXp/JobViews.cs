using System;
using System.Collections;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// The current job as an active task; after each change of the job, made through any object,
	/// it queries again and raises Changed.
	/// </summary>
	sealed class JobPadView : IJobPad
	{
		private VxBusiness		vxBusiness;
		private RecActiveTask	activeTask;

		internal JobPadView( VxBusiness business )
		{
			vxBusiness = business;
			vxBusiness.JobChanged += new EventHandler( vxBusiness_JobChanged );
		}

		public event EventHandler Changed;

		public void Query()
		{
			activeTask = RecActiveTask.GetInstanceOf( vxBusiness );
		}

		public bool IsRunning
		{
			get { return activeTask != null && activeTask.IsRunning; }
		}

		public IActiveTask ActiveTask
		{
			get { return activeTask; }
		}

		private void vxBusiness_JobChanged( object sender, EventArgs e )
		{
			Query();
			if ( Changed != null )
				Changed( this, EventArgs.Empty );
		}

		public void Dispose()
		{
			vxBusiness.JobChanged -= new EventHandler( vxBusiness_JobChanged );
		}
	}



	/// <summary>
	/// The quick-link tasks of the projects that are not archival, by project and task name; after
	/// a change of the data it queries again and raises Refresh.
	/// </summary>
	sealed class ListOfQuickTasks : IListOfQuickTasks
	{
		private VxBusiness	vxBusiness;
		private ArrayList	quickTasks = new ArrayList();
		private bool		queried;

		internal ListOfQuickTasks( VxBusiness business )
		{
			vxBusiness = business;
			vxBusiness.DataChanged += new EventHandler( vxBusiness_DataChanged );
		}

		public event EventHandler Refresh;

		public void Query()
		{
			ArrayList list = new ArrayList();
			using ( IDataReader reader = vxBusiness.Reader( "SELECT TSK_ID, TSK_NAME, PRJ_NAME FROM TASKS INNER JOIN PROJECTS ON TSK_PRJ_ID = PRJ_ID "
				+ "WHERE TSK_QUICKLINK <> 0 AND PRJ_ARCHIVAL = 0 ORDER BY PRJ_NAME COLLATE NOCASE, TSK_NAME COLLATE NOCASE" ) )
			{
				while ( reader.Read() )
					list.Add( RecQuickTask.GetInstanceOfQuery( vxBusiness, reader, QueryRecMode.Browse ) );
			}
			quickTasks	= list;
			queried		= true;
		}

		public int RecordCount
		{
			get { return quickTasks.Count; }
		}

		private void vxBusiness_DataChanged( object sender, EventArgs e )
		{
			if ( !queried )
				return;
			Query();
			if ( Refresh != null )
				Refresh( this, EventArgs.Empty );
		}

		public IEnumerator GetEnumerator()
		{
			return quickTasks.GetEnumerator();
		}

		public void Dispose()
		{
			vxBusiness.DataChanged -= new EventHandler( vxBusiness_DataChanged );
		}
	}
}
