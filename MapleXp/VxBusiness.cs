using System;
using System.Collections;
using System.Data;
using Cedar;
using Mono.Data.Sqlite;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// The business layer on one database file at a time (a SQLite database read through
	/// Mono.Data.Sqlite). Every change made through any record or view is announced by the
	/// internal events below, which the live views turn into their own events.
	/// </summary>
	sealed partial class VxBusiness : IxBusiness, IConstraints
	{
		private VxConfiguration		vxConfiguration;
		private IxBusinessLoopback	bsLoopback;
		private SqliteConnection	connection;
		private string				name;

		/// <summary>Columns of a task row, in the form RecTask reads them.</summary>
		internal const string TaskColumns = "TSK_ID, TSK_PRJ_ID, TSK_PARENT_ID, TSK_NAME, TSK_DESCRIPTION, TSK_CREATED, TSK_QUICKLINK";
		private const string ProjectColumns = "PRJ_ID, PRJ_NAME, PRJ_DESCRIPTION, PRJ_CREATED, PRJ_ARCHIVAL";
		/// <summary>Activity rows with the names of their task and project, in the form RecActivity reads them.</summary>
		internal const string ActivitySelect = "SELECT ACT_ID, ACT_TSK_ID, ACT_DESCRIPTION, ACT_DT_STARTED, ACT_DT_FINISHED, TSK_NAME, PRJ_ID, PRJ_NAME "
			+ "FROM ACTIVITIES INNER JOIN TASKS ON ACT_TSK_ID = TSK_ID INNER JOIN PROJECTS ON TSK_PRJ_ID = PRJ_ID ";
		/// <summary>Names as SUB the task @id and all its subtasks; put before a statement that reads SUB.</summary>
		internal const string SubtreeOfTask = "WITH RECURSIVE SUB(ID) AS (SELECT @id UNION ALL SELECT TSK_ID FROM TASKS INNER JOIN SUB ON TSK_PARENT_ID = SUB.ID) ";
		private const string TasksOfProject = "WITH SUB(ID) AS (SELECT TSK_ID FROM TASKS WHERE TSK_PRJ_ID = @id) ";



		internal VxBusiness( VxConfiguration configuration, IxBusinessLoopback loopback )
		{
			Dbg.ParameterIsNull( configuration, "configuration" );

			vxConfiguration	= configuration;
			bsLoopback		= loopback;
			// A new quantum or formula changes every rounded duration shown.
			vxConfiguration.TimeQuantumOrFormulaChanged += new EventHandler( vxConfiguration_TimeQuantumOrFormulaChanged );
		}



		#region Change notification

		internal event ProjectEventHandler	ProjectAdded;
		internal event ProjectEventHandler	ProjectChanged;
		internal event ProjectEventHandler	ProjectDeleted;
		internal event TaskEventHandler		TaskAdded;
		internal event TaskEventHandler		TaskDeleted;
		internal event TaskEventHandler		TaskModified;
		/// <summary>Raised after each change of the current job and of the names it shows.</summary>
		internal event EventHandler			JobChanged;
		/// <summary>Raised after each change of projects, tasks or activities, and of the quantum.</summary>
		internal event EventHandler			DataChanged;

		private void OnProject( ProjectEventHandler handler, IBrowseProject project )
		{
			if ( handler != null )
				handler( this, new ProjectEventArgs( project ) );
		}

		private void OnTask( TaskEventHandler handler, IBrowseTask task )
		{
			if ( handler != null )
				handler( this, new TaskEventArgs( task ) );
		}

		private void OnChanged( EventHandler handler )
		{
			if ( handler != null )
				handler( this, EventArgs.Empty );
		}

		private void vxConfiguration_TimeQuantumOrFormulaChanged( object sender, EventArgs e )
		{
			if ( IsOpen )
				OnChanged( DataChanged );
		}
		#endregion



		#region Database access

		/// <summary>A command on the open database; the parameters come as name, value pairs.</summary>
		private SqliteCommand Command( string sql, object[] parameters )
		{
			Dbg.ConditionNull( connection, "The database is not open" );

			SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for ( int i = 0; i < parameters.Length; i += 2 )
				command.Parameters.AddWithValue( (string)parameters[i], parameters[i + 1] );
			return command;
		}

		internal IDataReader Reader( string sql, params object[] parameters )
		{
			// The command is released when the reader closes.
			using ( SqliteCommand command = Command( sql, parameters ) )
				return command.ExecuteReader();
		}

		private int Execute( string sql, params object[] parameters )
		{
			using ( SqliteCommand command = Command( sql, parameters ) )
				return command.ExecuteNonQuery();
		}

		private int Count( string sql, params object[] parameters )
		{
			using ( SqliteCommand command = Command( sql, parameters ) )
				return Convert.ToInt32( command.ExecuteScalar() );
		}

		/// <summary>Ids are INT columns (read as Int32), numbered here rather than by SQLite.</summary>
		private Cedar.Data.Types.TpInt32 NextId( string table, string idColumn )
		{
			return new Cedar.Data.Types.TpInt32( Count( "SELECT IFNULL(MAX(" + idColumn + "), 0) + 1 FROM " + table ) );
		}

		/// <summary>Start of the first day of a period; an open start reaches back to the earliest time.</summary>
		internal static DateTime DayStart( Cedar.Data.Types.TpDateTime date )
		{
			return date.IsValid ? date.Native.Date : DateTime.MinValue;
		}

		/// <summary>End of the last day of a period (the next midnight); an open end reaches to the latest time.</summary>
		internal static DateTime DayEnd( Cedar.Data.Types.TpDateTime date )
		{
			return date.IsValid ? date.Native.Date.AddDays( 1 ) : DateTime.MaxValue;
		}

		internal string GetString( BusinessMessageCode code )
		{
			return bsLoopback.GetString( code );
		}

		private INotification Failure( BusinessMessageCode code, string value )
		{
			return Notification.GetInstanceOfFailure( String.Format( bsLoopback.GetString( code ), value ) );
		}
		#endregion



		#region Open and close

		public INotification OpenMsAccess( string path )
		{
			if ( IsOpen )
				return Failure( BusinessMessageCode.DbIsAlreadyOpen, path );

			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource		= path;
			builder.FailIfMissing	= true;
			SqliteConnection sqliteConnection = new SqliteConnection( builder.ConnectionString );
			try
			{
				sqliteConnection.Open();
				// A file that is no database, or one without our tables, fails here.
				using ( SqliteCommand command = sqliteConnection.CreateCommand() )
				{
					command.CommandText = "SELECT COUNT(*) FROM PROJECTS, CURRENTJOB WHERE 0 = 1";
					command.ExecuteScalar();
				}
			}
			catch ( Exception )
			{
				sqliteConnection.Dispose();
				return Failure( BusinessMessageCode.DbCannotOpen, path );
			}

			connection	= sqliteConnection;
			name		= path;
			OnChanged( BusinessOpened );
			return Notification.Success;
		}

		public void Close( bool applyRunningTaskPolicy )
		{
			if ( !IsOpen )
				return;

			if ( applyRunningTaskPolicy )
				ApplyRunningTaskPolicy();

			connection.Dispose();
			connection	= null;
			name		= null;
			OnChanged( BusinessClosed );
		}

		public void Dispose()
		{
			Close( false );
		}

		public bool IsOpen
		{
			get { return connection != null; }
		}

		public string Name
		{
			get { return name; }
		}

		public event EventHandler BusinessOpened;
		public event EventHandler BusinessClosed;

		/// <summary>The configuration stays while no database is open; settings load before any open.</summary>
		public IxBusinessSettings VxSettings
		{
			get { return vxConfiguration; }
		}

		public IConstraints Constraints
		{
			get { return this; }
		}
		#endregion



		#region Implementations of IConstraints (the column sizes of the schema)
		int IConstraints.ProjectNameMaxLength			{ get { return 50; } }
		int IConstraints.ProjectDescriptionMaxLength	{ get { return 255; } }
		int IConstraints.TaskNameMaxLength				{ get { return 50; } }
		int IConstraints.TaskDescriptionMaxLength		{ get { return 255; } }
		int IConstraints.ActivityDescriptionMaxLength	{ get { return 255; } }
		int IConstraints.JobDescriptionMaxLength		{ get { return 255; } }
		#endregion



		#region Views and records

		public IJobPad GetInstanceOfJobPad()
		{
			return new JobPadView( this );
		}

		public IListOfQuickTasks GetInstanceOfQuickTasksList()
		{
			return new ListOfQuickTasks( this );
		}

		public IListOfProjects GetInstanceOfProjectList()
		{
			return new ListOfProjects( this, true );
		}

		public IStaticListOfProjects GetInstanceOfStaticProjectList()
		{
			return new ListOfProjects( this, false );
		}

		public ITreeOfTasks GetInstanceOfTaskTree()
		{
			return new TreeOfTasks( this );
		}

		public ITreeOfAllTasks GetInstanceOfAllTaskTree()
		{
			return new TreeOfAllTasks( this );
		}

		public IStaticTreeOfTasks GetInstanceOfStaticTaskTree()
		{
			return new StaticTreeOfTasks( this );
		}

		public IListOfActivities GetInstanceOfActivityList()
		{
			return new ListOfActivities( this );
		}

		public IStatistics GetInstanceOfStatistics( bool includeArchival )
		{
			return new StatisticsView( this, includeArchival );
		}

		public IChosenTask GetInstanceOfChosenTask( Cedar.Data.Types.TpInt32 taskId )
		{
			using ( IDataReader reader = Reader( "SELECT TSK_ID, TSK_NAME, TSK_PRJ_ID, PRJ_NAME FROM TASKS INNER JOIN PROJECTS ON TSK_PRJ_ID = PRJ_ID WHERE TSK_ID = @id", "@id", taskId.NativeDb ) )
				return reader.Read() ? RecChosenTask.GetInstanceOfQuery( this, reader ) : null;
		}

		public INewProject GetInstanceOfNewProject()
		{
			return RecProject.GetInstanceOfNew( this );
		}

		public IModifyProject GetInstanceOfModifyProject( Cedar.Data.Types.TpInt32 projectId )
		{
			return QueryProjectRecord( projectId, QueryRecMode.Modify );
		}

		public INewTask GetInstanceOfNewTask( Cedar.Data.Types.TpInt32 parentTaskId )
		{
			return RecTask.GetInstanceOfNew( this, QueryTaskRecord( parentTaskId, QueryRecMode.Internal ) );
		}

		public IModifyTask GetInstanceOfModifyTask( Cedar.Data.Types.TpInt32 taskId )
		{
			return QueryTaskRecord( taskId, QueryRecMode.Modify );
		}

		public INewActivity GetInstanceOfNewActivity( Cedar.Data.Types.TpInt32 taskId )
		{
			return RecActivity.GetInstanceOfNew( this, taskId );
		}

		public IModifyActivity GetInstanceOfModifyActivity( Cedar.Data.Types.TpInt32 activityId )
		{
			using ( IDataReader reader = Reader( ActivitySelect + "WHERE ACT_ID = @id", "@id", activityId.NativeDb ) )
				return reader.Read() ? RecActivity.GetInstanceOfQuery( this, reader, QueryRecMode.Modify ) : null;
		}

		/// <summary>One task row; null if there is none.</summary>
		internal RecTask QueryTaskRecord( Cedar.Data.Types.TpInt32 taskId, QueryRecMode mode )
		{
			using ( IDataReader reader = Reader( "SELECT " + TaskColumns + " FROM TASKS WHERE TSK_ID = @id", "@id", taskId.NativeDb ) )
				return reader.Read() ? RecTask.GetInstanceOfQuery( this, reader, mode ) : null;
		}

		private RecTask QueryRootTask( Cedar.Data.Types.TpInt32 projectId )
		{
			using ( IDataReader reader = Reader( "SELECT " + TaskColumns + " FROM TASKS WHERE TSK_PRJ_ID = @id AND TSK_PARENT_ID IS NULL", "@id", projectId.NativeDb ) )
				return reader.Read() ? RecTask.GetInstanceOfQuery( this, reader, QueryRecMode.Browse ) : null;
		}

		/// <summary>One project row; null if there is none.</summary>
		internal RecProject QueryProjectRecord( Cedar.Data.Types.TpInt32 projectId, QueryRecMode mode )
		{
			using ( IDataReader reader = Reader( "SELECT " + ProjectColumns + " FROM PROJECTS WHERE PRJ_ID = @id", "@id", projectId.NativeDb ) )
				return reader.Read() ? RecProject.GetInstanceOfQuery( this, reader, mode ) : null;
		}

		/// <summary>Projects (browse records) by name, the archival ones only when asked for.</summary>
		internal ArrayList QueryProjects( bool includeArchival )
		{
			ArrayList projects = new ArrayList();
			using ( IDataReader reader = Reader( "SELECT " + ProjectColumns + " FROM PROJECTS WHERE (@all OR PRJ_ARCHIVAL = 0) ORDER BY PRJ_NAME COLLATE NOCASE", "@all", includeArchival ) )
			{
				while ( reader.Read() )
					projects.Add( RecProject.GetInstanceOfQuery( this, reader, QueryRecMode.Browse ) );
			}
			return projects;
		}

		internal Cedar.Data.Types.TpString GetProjectName( Cedar.Data.Types.TpInt32 projectId )
		{
			using ( SqliteCommand command = Command( "SELECT PRJ_NAME FROM PROJECTS WHERE PRJ_ID = @id", new object[] { "@id", projectId.NativeDb } ) )
				return new Cedar.Data.Types.TpString( command.ExecuteScalar() );
		}
		#endregion
	}
}
