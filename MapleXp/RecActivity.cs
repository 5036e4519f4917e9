/*
 * Represents one activity row, with the activity columns in a DbRecActivity and the project id,
 * project name and task name cached beside it. A record is built either as new, where the names
 * are looked up through VxBusiness from the task id, or from a reader row that already carries
 * them. Each accessor passes its allowed RecMode flags to CheckMode. Create, Save and Delete hand
 * the record to VxBusiness, and Create and Save move it to a saved mode on success so that further
 * writes are refused.
 */
using System;
using System.Data;
using Cedar;

namespace MapleXp
{
	class RecActivity: RecGeneric, INewActivity, IBrowseActivity, IModifyActivity, IRowActivity
	{
		private	DbRecActivity		coreRecord;
		/// <summary>
		/// These are not part of the activity row; they are filled from the task and project
		/// lookups or from reader columns, and ChangeTask replaces them together.
		/// </summary>
		private	Cedar.Data.Types.TpInt32		dbProjectId;
		private	Cedar.Data.Types.TpString		dbProjectName;
		private	Cedar.Data.Types.TpString		dbTaskName;
		
		



		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecActivity( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}





		/// <summary>Creates an instance of the record of class RecActivity for a new record.
		/// </summary>
		internal static RecActivity GetInstanceOfNew( VxBusiness vxBusiness, Cedar.Data.Types.TpInt32 taskId )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			
			RecActivity recActivity		= new RecActivity( vxBusiness, RecMode.New );
			recActivity.coreRecord 		= new DbRecActivity();

			// Must be set before LoadActivityEx, which reads ACT_TSK_ID to find the task.
			recActivity.coreRecord.ACT_TSK_ID	= taskId;

			recActivity.LoadActivityEx();
			
			return recActivity;
		}


		private void LoadActivityEx()
		{
			// Looks up the task first, then the project from the task's ProjectId; the cached
			// names come from these two records.
			RecTask recTask = this.VxBusiness.QueryTaskRecord( coreRecord.ACT_TSK_ID, QueryRecMode.Internal );
			Dbg.ConditionNull( recTask, "Task not found" );
			
			RecProject recProject = this.VxBusiness.QueryProjectRecord( recTask.ProjectId, QueryRecMode.Internal );
			Dbg.ConditionNull( recProject, "Project not found" );
			
			this.dbProjectId	= recProject.ProjectId;
			this.dbProjectName	= recProject.Name;
			this.dbTaskName		= recTask.Name;
		}




		/// <summary>Instantiates a new instance of the class RecActivity for a fetched result.
		/// </summary>
		internal static RecActivity GetInstanceOfQuery( VxBusiness vxBusiness, IDataReader dataReader, QueryRecMode queryMode )
		{
			// QueryModeToRecMode maps Browse to BrowseInList, Modify to Existing and Internal to
			// Internal.
			return GetInstanceOfHelper( vxBusiness, dataReader, QueryModeToRecMode( queryMode ) );
		}

		/// <summary>
		/// Reads the activity columns and the names of its task and project from the row the
		/// reader already points at.
		/// </summary>
		private static RecActivity GetInstanceOfHelper( VxBusiness vxBusiness, IDataReader dataReader, RecMode mode )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			RecActivity recActivity			= new RecActivity( vxBusiness, mode );
			recActivity.coreRecord			= new DbRecActivity();
			// The reader must already be on a row holding the activity columns plus PRJ_ID,
			// PRJ_NAME and TSK_NAME.
			recActivity.coreRecord.ACT_ID			= new Cedar.Data.Types.TpInt32( dataReader["ACT_ID"] );
			recActivity.coreRecord.ACT_TSK_ID		= new Cedar.Data.Types.TpInt32( dataReader["ACT_TSK_ID"] );
			recActivity.coreRecord.ACT_DESCRIPTION	= new Cedar.Data.Types.TpString( dataReader["ACT_DESCRIPTION"] );
			recActivity.coreRecord.ACT_DT_STARTED	= new Cedar.Data.Types.TpDateTime( dataReader["ACT_DT_STARTED"] );
			recActivity.coreRecord.ACT_DT_FINISHED	= new Cedar.Data.Types.TpDateTime( dataReader["ACT_DT_FINISHED"] );
			recActivity.dbProjectId			= new Cedar.Data.Types.TpInt32( dataReader["PRJ_ID"] );
			recActivity.dbProjectName		= new Cedar.Data.Types.TpString( dataReader["PRJ_NAME"] );
			recActivity.dbTaskName			= new Cedar.Data.Types.TpString( dataReader["TSK_NAME"] );

			return recActivity;
		}
		




		#region Properties
		public Cedar.Data.Types.TpInt32 ActivityId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				// CheckMode passes when the record's mode shares a bit with the mask. New is left
				// out, and GetInstanceOfNew never sets ACT_ID.
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );

				return this.coreRecord.ACT_ID;
			}
		}
		
		public Cedar.Data.Types.TpInt32	TaskId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.New | RecMode.Existing );

				return this.coreRecord.ACT_TSK_ID;	
			}
		}
			
		public Cedar.Data.Types.TpString Description
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing );

				return this.coreRecord.ACT_DESCRIPTION;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				// Writing is allowed only in New or Existing mode, so browsed rows and saved
				// records are read-only.
				this.CheckMode( RecMode.New | RecMode.Existing );

				this.coreRecord.ACT_DESCRIPTION = value;
			}
		}
		
		public	Cedar.Data.Types.TpDateTime	StartedOn
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing  );
				return this.coreRecord.ACT_DT_STARTED;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.New | RecMode.Existing );

				this.coreRecord.ACT_DT_STARTED = value;
			}
		}
		
		public	Cedar.Data.Types.TpDateTime	FinishedOn
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing  );
				return this.coreRecord.ACT_DT_FINISHED;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				this.CheckMode( RecMode.New | RecMode.Existing );

				this.coreRecord.ACT_DT_FINISHED = value;
			}
		}
		
		
		public TimeSpan Duration
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				Dbg.ConditionNegative( this.coreRecord.ACT_DT_STARTED.IsValid, "Invalid start time"   );
				Dbg.ConditionNegative( this.coreRecord.ACT_DT_FINISHED.IsValid, "Invalid finished time"  );
				
				this.CheckMode( RecMode.BrowseInList | RecMode.New );
				
				TimeSpan duration = this.coreRecord.ACT_DT_FINISHED.Native - this.coreRecord.ACT_DT_STARTED.Native;
				// Rounds up to whole seconds, so 90.2 s between start and finish becomes 91 s;
				// both times must be valid.
				return TimeSpan.FromSeconds( Math.Ceiling(duration.TotalSeconds) );
			}
		}
		
		public TimeSpan DurationQuant
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
				Dbg.ConditionNegative( this.coreRecord.ACT_DT_STARTED.IsValid, "Invalid start time"   );
				Dbg.ConditionNegative( this.coreRecord.ACT_DT_FINISHED.IsValid, "Invalid finished time"  );
				
				// Only browsed rows get the quantized length, using the rounding formula and
				// quantum seconds from VxBusiness.VxSettings.
				this.CheckMode( RecMode.BrowseInList );
				
				return QuantumCalc.Calculate( this.coreRecord.ACT_DT_STARTED.Native, this.coreRecord.ACT_DT_FINISHED.Native, this.VxBusiness.VxSettings.PolicyQuantumFormula, this.VxBusiness.VxSettings.TimeQuantumSec );
			}
		}
		
		public Cedar.Data.Types.TpString ProjectName
		{
			get
			{
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing );
				return this.dbProjectName;
			}
		}
		
		public Cedar.Data.Types.TpInt32	ProjectId
		{
			get
			{
				// Existing is not in this mask, unlike ProjectName and TaskName.
				this.CheckMode( RecMode.BrowseInList | RecMode.New );
				return this.dbProjectId;
			}
		}

		public Cedar.Data.Types.TpString TaskName
		{
			get
			{
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing );
				return this.dbTaskName;
			}
		}


		/// <summary>
		/// Updates the task id and the three cached values together so the names match the new
		/// task. There is no mode check, and task is dereferenced, so it must not be null.
		/// </summary>
		public void ChangeTask( IChosenTask task )
		{
			Dbg.ConditionNull( this.coreRecord, "There is no underlying activity record" );
			this.coreRecord.ACT_TSK_ID	= task.TaskId;
			this.dbTaskName			= task.Name;
			this.dbProjectId			= task.ProjectId;
			this.dbProjectName		= task.ProjectName;
		}
		#endregion



		#region Implementations of INewActivity

		public INotification Create()
		{
			CheckMode( RecMode.New );

			INotification notification = this.VxBusiness.CreateActivity( this );
			if ( notification.Successful )
			{
				// NewSaved (0x04) shares no bit with New (0x02) or Existing (0x08), so after a
				// successful create every setter and a second Create fail CheckMode.
				this.Mode = RecMode.NewSaved;
			}

			return notification;
		}
		#endregion



		#region Implementations of IBrowseActivity

		public INotification Delete()
		{
			// Delete is allowed only on rows browsed in a list.
			this.CheckMode( RecMode.BrowseInList );
			return this.VxBusiness.DeleteActivity( this );
		}
		#endregion

		#region Implementations of IModifyActivity

		public INotification Save()
		{
			CheckMode( RecMode.Existing );

			INotification notification = this.VxBusiness.UpdateActivity( this );
			if ( notification.Successful )
			{
				// ExistingSaved shares no bit with Existing, so after saving, the setters and Save
				// itself fail CheckMode.
				this.Mode = RecMode.ExistingSaved;
			}

			return notification;
		}
		#endregion
		
		
		/// <summary>
		/// Clamps the activity to the window from tpFrom to tpTo. For example, a start of 08:00
		/// with tpFrom 09:00 becomes 09:00, and a finish after tpTo becomes tpTo. No mode check is
		/// made.
		/// </summary>
		internal void RestrictTime( Cedar.Data.Types.TpDateTime tpFrom, Cedar.Data.Types.TpDateTime tpTo )
		{
			if ( this.coreRecord.ACT_DT_STARTED.Native < tpFrom.Native )
			{
				this.coreRecord.ACT_DT_STARTED = tpFrom;
			}
			
			if ( this.coreRecord.ACT_DT_FINISHED.Native > tpTo.Native )
			{
				this.coreRecord.ACT_DT_FINISHED = tpTo;
			}
		}
	}
}
