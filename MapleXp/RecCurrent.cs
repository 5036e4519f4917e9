using Cedar;
using System.Data;

namespace MapleXp
{
	/// <summary>The purpose of this class is to provide a common business view
	/// for the various record implementations it could be derived from.
	/// </summary>
	class RecCurrent : RecGeneric, IBrowseCurrent, IRowCurrent
	{
		private	DbRecCurrent	coreRecord;



	
		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecCurrent( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}


		/// <summary>
		/// Reads the three current-job columns from a row the reader already points at; a null
		/// start column gives an invalid StartedOn, meaning the job is stopped.
		/// </summary>
		private static RecCurrent GetInstanceOfHelper( VxBusiness vxBusiness, IDataReader dataReader, RecMode mode )
		{
			RecCurrent recCurrent;

			recCurrent 						= new RecCurrent( vxBusiness, mode );
			recCurrent.coreRecord 			= new DbRecCurrent();
			recCurrent.coreRecord.CURR_TSK_ID	 	= new Cedar.Data.Types.TpInt32( dataReader["CURR_TSK_ID"] );
			recCurrent.coreRecord.CURR_STARTED 		= new Cedar.Data.Types.TpDateTime( dataReader["CURR_STARTED"] );
			recCurrent.coreRecord.CURR_DESCRIPTION 	= new Cedar.Data.Types.TpString( dataReader["CURR_DESCRIPTION"] );

			return recCurrent;
		}





		/// <summary>Instantiates a new instance of the class RecCurrent for browsing.
		/// The fields are present from the start.
		/// </summary>
		/// <param name="vxBusiness">The outer class.</param>
		/// <param name="dataReader">A reader which already has read th nect line.</param>
		internal static RecCurrent GetInstanceOfBrowse( VxBusiness vxBusiness, IDataReader dataReader )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			return GetInstanceOfHelper( vxBusiness, dataReader, RecMode.BrowseInList );
		}





		/// <summary>Instantiates a new instance of the class RecCurrent for modifying/ reading for one result.
		/// The fields are present from the start.
		/// </summary>
		/// <param name="vxBusiness">The outer class.</param>
		/// <param name="dataReader">A reader which already has read th nect line.</param>
		internal static RecCurrent GetInstanceOfModify( VxBusiness vxBusiness, IDataReader dataReader )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			return GetInstanceOfHelper( vxBusiness, dataReader, RecMode.Existing );
		}







		#region Implementations of IBrowsable

		public Cedar.Data.Types.TpInt32	TaskId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );
				
				return this.coreRecord.CURR_TSK_ID;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.Existing );

				this.coreRecord.CURR_TSK_ID = value;
			}
		}

		public Cedar.Data.Types.TpString Description
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );
				
				return this.coreRecord.CURR_DESCRIPTION;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.Existing );

				this.coreRecord.CURR_DESCRIPTION = value;
			}
		}
		
		public	Cedar.Data.Types.TpDateTime	StartedOn
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );
				
				return this.coreRecord.CURR_STARTED;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.Existing );

				this.coreRecord.CURR_STARTED = value;
			}
		}
		
		public bool IsRunning
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );
				
				// A valid start time is the only sign of a running job.
				return this.coreRecord.CURR_STARTED.IsValid;
			}
		}
		#endregion





		#region Implementations of Intern

		/// <summary>Prepares the underlying data record to terminate the job.
		/// </summary>
		/// <param name="desc">Sets the description of the job. The description gets only set if the Param <c>desc</c> is valid.</param>
		internal INotification Stop( Cedar.Data.Types.TpString desc )
		{
			// Only a record loaded for modification may be stopped, since the setters below
			// require Existing.
			CheckMode( RecMode.Existing );

			// Clearing the start time is what marks the job as stopped.
			this.StartedOn = Cedar.Data.Types.TpDateTime.Null;
			// An invalid description keeps the stored one instead of blanking it.
			if ( desc.IsValid )
			{
				this.Description = desc;
			}
			return this.VxBusiness.SaveCurrent( this );
		}



		/// <summary>Prepares the underlying data record to start a new job.
		/// </summary>
		/// <param name="taskId">The task id of the task that is to be done.</param>
		/// <param name="desc">Sets the description of the job. The description gets only set if the Param <c>desc</c> is valid.</param>
		internal INotification Start( Cedar.Data.Types.TpInt32 taskId, Cedar.Data.Types.TpString desc )
		{
			CheckMode( RecMode.Existing );

			// The start time is taken from the clock at this call, not from the caller.
			this.StartedOn	= Cedar.Data.Types.TpDateTime.Now;
			this.TaskId		= taskId;
			if ( desc.IsValid )
			{
				this.Description = desc;
			}
			return this.VxBusiness.SaveCurrent( this );
		}



		/// <summary>Prepares the underlying data record to start a new job.
		/// This method does not set the task. This is done in the middle layer.
		/// </summary>
		/// <param name="desc">Sets the description of the job. The description gets only set if the Param <c>desc</c> is valid.</param>
		internal INotification Start( Cedar.Data.Types.TpString desc )
		{
			// Leaves the stored task id unchanged; only the start time and, if valid, the
			// description change.
			CheckMode( RecMode.Existing );

			this.StartedOn	= Cedar.Data.Types.TpDateTime.Now;
			if ( desc.IsValid )
			{
				this.Description = desc;
			}
			return this.VxBusiness.SaveCurrent( this );
		}
		#endregion
	}
}
