using Cedar;

namespace MapleXp
{
	/// <summary>The active task represents the conjunction of the current job and the task.
	/// </summary>
	sealed class RecActiveTask : RecGeneric, IActiveTask
	{
		private	RecTask		recTask;
		private RecCurrent	recCurrent;
		private Cedar.Data.Types.TpString	projectName;





		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecActiveTask( VxBusiness business, RecMode recMode ) : base( business, recMode )
		{
			this.recTask	= null;
            this.recCurrent = null;
		}





		/// <summary>Creates an instance of the record of class RecActiveTask.
		/// If there is no current job null is returned (NoNullAllowed must not be specified).
		/// </summary>
		internal static RecActiveTask GetInstanceOf( VxBusiness vxBusiness )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );

			// The false argument asks for no current job to be reported as null rather than as a
			// failure.
			RecCurrent recCurrent = vxBusiness.GetCurrentJob( false );
			if ( recCurrent == null )
				return null;

			RecActiveTask recActiveTask	=	new RecActiveTask( vxBusiness, RecMode.BrowseInList );
			recActiveTask.recCurrent 	=	recCurrent;
			// The task is loaded in Browse mode, so its properties must be readable in
			// BrowseInList.
			recActiveTask.recTask 		= 	vxBusiness.QueryTaskRecord( recCurrent.TaskId, QueryRecMode.Browse );
			// The project name is fetched once here and not refreshed if the project is renamed
			// later.
			recActiveTask.projectName 	= 	vxBusiness.GetProjectName( recActiveTask.recTask.ProjectId );

			return recActiveTask;
		}


		

		#region Implementations of IActiveTask
		public Cedar.Data.Types.TpString TaskName
		{
			get
			{
				Dbg.ConditionNull( this.recTask, "task subrecord not set" );
				return this.recTask.Name;
			}
		}

		public Cedar.Data.Types.TpString ProjectName
		{
			get
			{
				return this.projectName;
			}
		}

		public Cedar.Data.Types.TpString Description
		{
			get
			{
				Dbg.ConditionNull( this.recCurrent, "current subrecord not set" );
				return this.recCurrent.Description;
			}
		}

		
		/// <summary>
		/// Running means the current job has a valid start time; a stopped job keeps its row with a
		/// null start.
		/// </summary>
		public bool IsRunning
		{
			get
			{
				Dbg.ConditionNull( this.recCurrent, "current subrecord not set" );
				return this.recCurrent.IsRunning;
			}
		}
		
		public Cedar.Data.Types.TpDateTime StartedOn
		{
			get
			{
				Dbg.ConditionNull( this.recCurrent, "current subrecord not set" );
				return this.recCurrent.StartedOn;
			}
		}

		public Cedar.Data.Types.TpInt32 TaskId
		{
			get
			{
				Dbg.ConditionNull( this.recTask, "task subrecord not set" );
				return this.recTask.TaskId;
			}
		}

		public Cedar.Data.Types.TpInt32 ProjectId
		{
			get
			{
				Dbg.ConditionNull( this.recTask, "task subrecord not set" );
				return this.recTask.ProjectId;
			}
		}

		#endregion
	}
}
