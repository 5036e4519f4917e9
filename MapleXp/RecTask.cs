using Cedar;
using System.Data;

namespace MapleXp
{
	/// <summary>A task record: a node of a project's task tree (the root stands for the project),
	/// a new or a modified task.
	/// </summary>
	sealed class RecTask: RecGeneric, IBrowseTask, IRowTask, IBrowseTaskWithPath, INewTask, IModifyTask
	{
		private	DbRecTask		coreRecord;
		private	ListOfTasks		subTasks;
		private	string			path;





		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecTask( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}





		/// <summary>Instantiates a new instance of the class RecTask for a fetched result.
		/// </summary>
		internal static RecTask GetInstanceOfQuery( VxBusiness vxBusiness, IDataReader dataReader, QueryRecMode queryMode )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );

			RecTask recTask						= new RecTask( vxBusiness, QueryModeToRecMode( queryMode ) );
			recTask.coreRecord					= new DbRecTask();
			recTask.coreRecord.TSK_ID			= new Cedar.Data.Types.TpInt32( dataReader["TSK_ID"] );
			recTask.coreRecord.TSK_PRJ_ID		= new Cedar.Data.Types.TpInt32( dataReader["TSK_PRJ_ID"] );
			recTask.coreRecord.TSK_PARENT_ID	= new Cedar.Data.Types.TpInt32( dataReader["TSK_PARENT_ID"] );
			recTask.coreRecord.TSK_NAME			= new Cedar.Data.Types.TpString( dataReader["TSK_NAME"] );
			recTask.coreRecord.TSK_DESCRIPTION	= new Cedar.Data.Types.TpString( dataReader["TSK_DESCRIPTION"] );
			recTask.coreRecord.TSK_CREATED		= new Cedar.Data.Types.TpDateTime( dataReader["TSK_CREATED"] );
			recTask.coreRecord.TSK_QUICKLINK	= new Cedar.Data.Types.TpBoolean( dataReader["TSK_QUICKLINK"] );

			return recTask;
		}



		/// <summary>Instantiates a new subtask of the given parent, in its project.
		/// </summary>
		internal static RecTask GetInstanceOfNew( VxBusiness vxBusiness, RecTask parent )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( parent, "parent" );

			RecTask recTask						= new RecTask( vxBusiness, RecMode.New );
			recTask.coreRecord					= new DbRecTask();
			recTask.coreRecord.TSK_PRJ_ID		= parent.ProjectId;
			recTask.coreRecord.TSK_PARENT_ID	= parent.TaskId;
			recTask.coreRecord.TSK_QUICKLINK	= false;

			return recTask;
		}



		/// <summary>Called while a tree is loaded; the list is created on the first subtask.
		/// </summary>
		internal void AddSubTask( RecTask recTask )
		{
			if ( this.subTasks == null )
				this.subTasks = new ListOfTasks( this.coreRecord.TSK_ID );
			this.subTasks.Add( recTask );
		}



		/// <summary>Sets the path of this task below the given parent path and passes it on to the subtasks.
		/// </summary>
		internal void SetTaskPaths( string parentPath )
		{
			this.path = ( parentPath == null ) ? this.coreRecord.TSK_NAME.Native : parentPath + "\\" + this.coreRecord.TSK_NAME.Native;
			if ( this.subTasks != null )
				this.subTasks.SetTaskPaths( this.path );
		}







		#region Implementations of IBrowseTask
		public Cedar.Data.Types.TpInt32 TaskId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				// A new task has no id until it is created.
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.TSK_ID;
			}
		}

		public Cedar.Data.Types.TpInt32 ProjectId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_PRJ_ID;
			}
		}

		public Cedar.Data.Types.TpInt32 ParentTaskId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_PARENT_ID;
			}
		}

		public bool IsRootTask
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_PARENT_ID.IsNull;
			}
		}

		public Cedar.Data.Types.TpString Name
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_NAME;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				this.CheckMode( RecMode.New | RecMode.Existing );
				this.coreRecord.TSK_NAME = value;
			}
		}

		public Cedar.Data.Types.TpString Description
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_DESCRIPTION;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				this.CheckMode( RecMode.New | RecMode.Existing );
				this.coreRecord.TSK_DESCRIPTION = value;
			}
		}

		public Cedar.Data.Types.TpBoolean QuickLink
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				return this.coreRecord.TSK_QUICKLINK;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				this.CheckMode( RecMode.New | RecMode.Existing );
				this.coreRecord.TSK_QUICKLINK = value;
			}
		}

		public Cedar.Data.Types.TpDateTime Created
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying task record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.TSK_CREATED;
			}
		}

		/// <summary>Filled only for tasks of a queried tree; otherwise an empty list.
		/// </summary>
		public IListOfTasks SubTasks
		{
			get
			{
				this.CheckMode( RecMode.BrowseInList );
				if ( this.subTasks == null )
					this.subTasks = new ListOfTasks( this.coreRecord.TSK_ID );
				return this.subTasks;
			}
		}

		public string Path
		{
			get
			{
				this.CheckMode( RecMode.BrowseInList );
				return this.path;
			}
		}

		/// <summary>Forwards the call to VxBusiness.InstantTaskStart.
		/// </summary>
		public INotification StartInstantly( out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			CheckMode( RecMode.BrowseInList );
			return this.VxBusiness.InstantTaskStart( this.TaskId, out addedActivityId );
		}

		/// <summary>Forwards the call to VxBusiness.DeleteTask( this ).
		/// </summary>
		public INotification Delete()
		{
			CheckMode( RecMode.BrowseInList );
			return this.VxBusiness.DeleteTask( this );
		}
		#endregion

		#region Implementations of INewTask

		public INotification Create()
		{
			CheckMode( RecMode.New );

			INotification notification = this.VxBusiness.CreateTask( this );
			if ( notification.Successful )
			{
				this.Mode = RecMode.NewSaved;
			}

			return notification;
		}
		#endregion

		#region Implementations of IModifyTask

		public INotification Save()
		{
			CheckMode( RecMode.Existing );

			INotification notification = this.VxBusiness.UpdateTask( this );
			if ( notification.Successful )
			{
				this.Mode = RecMode.ExistingSaved;
			}

			return notification;
		}
		#endregion
	}
}
