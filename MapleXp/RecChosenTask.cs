/*
 * Holds a chosen task read from a reader row with TSK_ID, TSK_NAME, TSK_PRJ_ID and PRJ_NAME. The
 * factory here always creates it in Internal mode, the only mode the Name, TaskId and ProjectId
 * getters accept. ProjectName has no mode check.
 */
using Cedar;
using System.Data;

namespace MapleXp
{
	class RecChosenTask: RecGeneric, IChosenTask
	{
		private DbRecTask	recTaskCore;
		
		
		/// <summary>
		/// Read from the PRJ_NAME column beside the task columns and kept outside the DbRecTask.
		/// </summary>
		private Cedar.Data.Types.TpString projectName;

		#region Implementations of IChosenTask

		public Cedar.Data.Types.TpString ProjectName
		{
			get
			{
				return projectName;
			}
		}
		
		
		internal static RecChosenTask GetInstanceOfQuery( VxBusiness vxBusiness, IDataReader dataReader )
		{
			// Internal is used because each task getter of this class accepts only that mode.
			return GetInstanceOfHelper( vxBusiness, dataReader, RecMode.Internal );
		}

		private static RecChosenTask GetInstanceOfHelper( VxBusiness vxBusiness, IDataReader dataReader, RecMode mode )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			RecChosenTask recChosenTask				= new RecChosenTask( vxBusiness, mode );
			recChosenTask.recTaskCore				= new DbRecTask();
			recChosenTask.recTaskCore.TSK_ID		= new Cedar.Data.Types.TpInt32( dataReader["TSK_ID"] );
			recChosenTask.recTaskCore.TSK_NAME		= new Cedar.Data.Types.TpString( dataReader["TSK_NAME"] );
			recChosenTask.recTaskCore.TSK_PRJ_ID	= new Cedar.Data.Types.TpInt32( dataReader["TSK_PRJ_ID"] );
			recChosenTask.projectName				= new Cedar.Data.Types.TpString( dataReader["PRJ_NAME"] );

			return recChosenTask;
		}

		#endregion
		
		
		
		/// <summary>A protected constructor to prevent explicit instantiation.
		/// This gets used internally by the derived classes.
		/// </summary>
		protected RecChosenTask( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}






		#region Implementations of IChosenTask

		/// <summary>
		/// Virtual, so derived classes may override it; this base getter needs a core record and
		/// Internal mode.
		/// </summary>
		public virtual Cedar.Data.Types.TpString Name
		{
			get
			{
				Dbg.ConditionNull( this.recTaskCore, "There is no underlying task record" );
				this.CheckMode( RecMode.Internal );

				return this.recTaskCore.TSK_NAME;
			}
		}

		public Cedar.Data.Types.TpInt32	TaskId
		{
			get
			{
				Dbg.ConditionNull( this.recTaskCore, "There is no underlying task record" );
				this.CheckMode( RecMode.Internal );

				return this.recTaskCore.TSK_ID;
			}
		}

		public Cedar.Data.Types.TpInt32	ProjectId
		{
			get
			{
				Dbg.ConditionNull( this.recTaskCore, "There is no underlying task record" );
				this.CheckMode( RecMode.Internal );

				return this.recTaskCore.TSK_PRJ_ID;
			}
		}
		#endregion
	}
}
