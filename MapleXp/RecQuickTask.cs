/*
 * A light task entry that holds only the task id, task name and project name from a reader row. It
 * starts work on that task through VxBusiness and is shown as "project - task" by ToString.
 */
using System;
using Cedar;
using System.Data;

namespace MapleXp
{
	sealed class RecQuickTask: RecGeneric, IBrowseQuickTask
	{
		private	Cedar.Data.Types.TpInt32	taskId;
		private	Cedar.Data.Types.TpString	taskName;
		private Cedar.Data.Types.TpString	projectName;
		
		#region Implementations of IBrowseQuickTask

		public Cedar.Data.Types.TpInt32 TaskId
		{
			get
			{
				// Only BrowseInList is accepted, and both StartTask overloads read this property,
				// so they also work only on browsed records.
				this.CheckMode( RecMode.BrowseInList );
				return this.taskId;
			}
		}
		#endregion
		
		
		
		
		
		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecQuickTask( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}
		
		/// <summary>Instantiates a new instance of the class RecQuickTask.
		/// </summary>
		/// <param name="dataReader">A reader which already has read th nect line.</param>
		internal static RecQuickTask GetInstanceOfQuery( VxBusiness vxBusiness, IDataReader dataReader, QueryRecMode queryMode )
		{
			return GetInstanceOfHelper( vxBusiness, dataReader, QueryModeToRecMode( queryMode ) );
		}

		private static RecQuickTask GetInstanceOfHelper( VxBusiness vxBusiness, IDataReader dataReader, RecMode mode )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			RecQuickTask recQuickTask	= new RecQuickTask( vxBusiness, mode );
			recQuickTask.taskId			= new Cedar.Data.Types.TpInt32( dataReader["TSK_ID"] );
			recQuickTask.taskName		= new Cedar.Data.Types.TpString( dataReader["TSK_NAME"] );
			recQuickTask.projectName	= new Cedar.Data.Types.TpString( dataReader["PRJ_NAME"] );

			return recQuickTask;
		}
		
		
		
		
		public override string ToString()
		{
			// For project name Alpha and task name Build this gives "Alpha - Build".
			return String.Format( "{0} - {1}", this.projectName.Native, this.taskName.Native );
		}		



		#region Implementations of IBrowseQuickTask

		public INotification StartTask( Cedar.Data.Types.TpString descOld, Cedar.Data.Types.TpString descNew, out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			// Passes the old and new descriptions to VxBusiness.JobStart, which fills
			// addedActivityId through the out parameter.
			return this.VxBusiness.JobStart( this.TaskId, descOld, descNew, out addedActivityId );
		}

		public INotification StartTask( out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			// Starts the task with no descriptions, through VxBusiness.InstantTaskStart.
			return this.VxBusiness.InstantTaskStart( this.TaskId, out addedActivityId );
		}
		#endregion
	}
}
