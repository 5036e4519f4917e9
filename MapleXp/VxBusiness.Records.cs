/*
 * Writes projects, tasks and activities to the database and then raises the business layer's
 * events so that views such as the task trees and statistics can follow. Each command checks first
 * for duplicate names, a running task, and the delete policy with its confirmation, and returns a
 * failure or Canceled without writing anything. Statements that must not be half done share one
 * transaction, and events are raised only after the commit, always ending with DataChanged.
 * Deleting projects and tasks goes through SQL helpers that take a WITH clause naming the affected
 * tasks SUB.
 */
using System;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Create, change and delete of projects, tasks and activities, as their records call them.
	/// </summary>
	sealed partial class VxBusiness
	{
		#region Projects

		/// <summary>Names compare without regard to case; excludeId (may be Null) is the project itself.</summary>
		private bool ProjectNameUsed( Cedar.Data.Types.TpString projectName, Cedar.Data.Types.TpInt32 excludeId )
		{
			// With excludeId Null the @id IS NULL branch makes every project count, as for a new
			// one; with an id the project itself is skipped, so saving it unchanged is no
			// duplicate.
			return Count( "SELECT COUNT(*) FROM PROJECTS WHERE PRJ_NAME = @name COLLATE NOCASE AND (@id IS NULL OR PRJ_ID <> @id)",
				"@name", projectName.NativeDb, "@id", excludeId.NativeDb ) > 0;
		}

		/// <summary>A new project starts as not archival, with its root task named as itself.</summary>
		internal INotification CreateProject( RecProject recProject )
		{
			if ( ProjectNameUsed( recProject.Name, Cedar.Data.Types.TpInt32.Null ) )
				return Failure( BusinessMessageCode.ProjectDuplicateName, recProject.Name.Native );

			Cedar.Data.Types.TpInt32 projectId = NextId( "PROJECTS", "PRJ_ID" );
			Cedar.Data.Types.TpInt32 rootId;
			using ( IDbTransaction transaction = connection.BeginTransaction() )
			{
				// The project row and its root task are inserted in one transaction so that
				// neither exists without the other; a new project is never archival.
				Execute( "INSERT INTO PROJECTS (PRJ_ID, PRJ_NAME, PRJ_DESCRIPTION, PRJ_CREATED, PRJ_ARCHIVAL) VALUES (@id, @name, @desc, @created, @archival)",
					"@id", projectId.NativeDb, "@name", recProject.Name.NativeDb, "@desc", recProject.Description.NativeDb,
					"@created", Cedar.Data.Types.TpDateTime.NowSec.NativeDb, "@archival", false );
				// The root task has no parent, carries the project's name and no description, and
				// is no quick link.
				rootId = InsertTask( projectId, Cedar.Data.Types.TpInt32.Null, recProject.Name, Cedar.Data.Types.TpString.Null, false );
				transaction.Commit();
			}

			// Records are read back after the commit; TaskAdded of the root is what makes
			// TreeOfAllTasks show the new project.
			OnProject( ProjectAdded, QueryProjectRecord( projectId, QueryRecMode.Browse ) );
			OnTask( TaskAdded, QueryTaskRecord( rootId, QueryRecMode.Browse ) );
			OnChanged( DataChanged );
			return Notification.Success;
		}

		/// <summary>The root task keeps the project's name.</summary>
		internal INotification UpdateProject( RecProject recProject )
		{
			if ( ProjectNameUsed( recProject.Name, recProject.ProjectId ) )
				return Failure( BusinessMessageCode.ProjectDuplicateName, recProject.Name.Native );

			using ( IDbTransaction transaction = connection.BeginTransaction() )
			{
				Execute( "UPDATE PROJECTS SET PRJ_NAME = @name, PRJ_DESCRIPTION = @desc, PRJ_ARCHIVAL = @archival WHERE PRJ_ID = @id",
					"@name", recProject.Name.NativeDb, "@desc", recProject.Description.NativeDb, "@archival", recProject.Archival.NativeDb, "@id", recProject.ProjectId.NativeDb );
				// The root task is the one without a parent; renaming it in the same transaction
				// keeps the two names equal.
				Execute( "UPDATE TASKS SET TSK_NAME = @name WHERE TSK_PRJ_ID = @id AND TSK_PARENT_ID IS NULL",
					"@name", recProject.Name.NativeDb, "@id", recProject.ProjectId.NativeDb );
				transaction.Commit();
			}

			ProjectModified( recProject.ProjectId );
			return Notification.Success;
		}

		private void ProjectModified( Cedar.Data.Types.TpInt32 projectId )
		{
			// TaskModified of the root lets the task trees relabel the project's node; JobChanged
			// is raised only when the current job's task lies in this project; DataChanged comes
			// last.
			OnProject( ProjectChanged, QueryProjectRecord( projectId, QueryRecMode.Browse ) );
			OnTask( TaskModified, QueryRootTask( projectId ) );
			if ( IsJobIn( TasksOfProject, projectId ) )
				OnChanged( JobChanged );
			OnChanged( DataChanged );
		}

		/// <summary>Not while one of its tasks runs; PolicyProjectDelete decides whether the user is asked.</summary>
		internal INotification DeleteProject( RecProject recProject )
		{
			Cedar.Data.Types.TpInt32 projectId = recProject.ProjectId;
			// A running task blocks the deletion before any question is asked.
			if ( IsRunningIn( TasksOfProject, projectId ) )
				return Failure( BusinessMessageCode.CannotDeleteProjectTaskIsRunning, recProject.Name.Native );

			bool hasActivities = HasActivitiesIn( TasksOfProject, projectId );
			PolicyProjectDelete policy = vxConfiguration.PolicyProjectDelete;
			// AlwaysDisable asks every time and AskIfActivities only when activities exist; any
			// other policy deletes without asking. A refusal returns Canceled with nothing
			// deleted.
			if ( ( policy == PolicyProjectDelete.AlwaysDisable || ( policy == PolicyProjectDelete.AskIfActivities && hasActivities ) )
				&& !bsLoopback.ConfirmDeleteProject( recProject.Name.Native, hasActivities ) )
				return Notification.Canceled;

			// Read before the deletion, since afterwards neither the root row nor the job's task
			// can be found.
			RecTask rootTask = QueryRootTask( projectId );
			bool jobIn = IsJobIn( TasksOfProject, projectId );
			using ( IDbTransaction transaction = connection.BeginTransaction() )
			{
				// The tasks with their activities go first, then the project row, all in one
				// transaction.
				DeleteTasksIn( TasksOfProject, projectId );
				Execute( "DELETE FROM PROJECTS WHERE PRJ_ID = @id", "@id", projectId.NativeDb );
				transaction.Commit();
			}

			// The given record stands for the deleted project because its row is gone; TaskDeleted
			// of the root then removes the project from TreeOfAllTasks.
			OnProject( ProjectDeleted, recProject );
			OnTask( TaskDeleted, rootTask );
			if ( jobIn )
				OnChanged( JobChanged );
			OnChanged( DataChanged );
			return Notification.Success;
		}
		#endregion



		#region Tasks

		/// <summary>Task names are unique among the subtasks of one parent.</summary>
		private bool TaskNameUsed( Cedar.Data.Types.TpInt32 parentId, Cedar.Data.Types.TpString taskName, Cedar.Data.Types.TpInt32 excludeId )
		{
			// Only siblings are compared, so two tasks may share a name under different parents.
			// For a root the parent is Null, and TSK_PARENT_ID = NULL matches no row in SQL, which
			// is why UpdateTask checks a root against project names instead.
			return Count( "SELECT COUNT(*) FROM TASKS WHERE TSK_PARENT_ID = @parent AND TSK_NAME = @name COLLATE NOCASE AND (@id IS NULL OR TSK_ID <> @id)",
				"@parent", parentId.NativeDb, "@name", taskName.NativeDb, "@id", excludeId.NativeDb ) > 0;
		}

		/// <summary>
		/// Opens no transaction of its own: inside CreateProject it shares that one, and from
		/// CreateTask it runs alone.
		/// </summary>
		private Cedar.Data.Types.TpInt32 InsertTask( Cedar.Data.Types.TpInt32 projectId, Cedar.Data.Types.TpInt32 parentId, Cedar.Data.Types.TpString taskName, Cedar.Data.Types.TpString description, bool quickLink )
		{
			Cedar.Data.Types.TpInt32 taskId = NextId( "TASKS", "TSK_ID" );
			Execute( "INSERT INTO TASKS (TSK_ID, TSK_PRJ_ID, TSK_PARENT_ID, TSK_NAME, TSK_DESCRIPTION, TSK_CREATED, TSK_QUICKLINK) VALUES (@id, @prj, @parent, @name, @desc, @created, @quick)",
				"@id", taskId.NativeDb, "@prj", projectId.NativeDb, "@parent", parentId.NativeDb, "@name", taskName.NativeDb,
				"@desc", description.NativeDb, "@created", Cedar.Data.Types.TpDateTime.NowSec.NativeDb, "@quick", quickLink );
			return taskId;
		}

		internal INotification CreateTask( RecTask recTask )
		{
			if ( TaskNameUsed( recTask.ParentTaskId, recTask.Name, Cedar.Data.Types.TpInt32.Null ) )
				return Failure( BusinessMessageCode.TaskDuplicateName, recTask.Name.Native );

			// A single insert, so no transaction is opened; the new id comes from InsertTask, not
			// from the record.
			Cedar.Data.Types.TpInt32 taskId = InsertTask( recTask.ProjectId, recTask.ParentTaskId, recTask.Name, recTask.Description, recTask.QuickLink.Native );

			OnTask( TaskAdded, QueryTaskRecord( taskId, QueryRecMode.Browse ) );
			OnChanged( DataChanged );
			return Notification.Success;
		}

		/// <summary>The root task's name is the project's: renaming it renames the project.</summary>
		internal INotification UpdateTask( RecTask recTask )
		{
			bool isRoot = recTask.IsRootTask;
			// Renaming a root to Beta fails with ProjectDuplicateName when another project is
			// called Beta, not when a sibling task is.
			if ( isRoot ? ProjectNameUsed( recTask.Name, recTask.ProjectId ) : TaskNameUsed( recTask.ParentTaskId, recTask.Name, recTask.TaskId ) )
				return Failure( isRoot ? BusinessMessageCode.ProjectDuplicateName : BusinessMessageCode.TaskDuplicateName, recTask.Name.Native );

			using ( IDbTransaction transaction = connection.BeginTransaction() )
			{
				Execute( "UPDATE TASKS SET TSK_NAME = @name, TSK_DESCRIPTION = @desc, TSK_QUICKLINK = @quick WHERE TSK_ID = @id",
					"@name", recTask.Name.NativeDb, "@desc", recTask.Description.NativeDb, "@quick", recTask.QuickLink.NativeDb, "@id", recTask.TaskId.NativeDb );
				// Only for a root: the project row takes the same name in the same transaction.
				if ( isRoot )
					Execute( "UPDATE PROJECTS SET PRJ_NAME = @name WHERE PRJ_ID = @id", "@name", recTask.Name.NativeDb, "@id", recTask.ProjectId.NativeDb );
				transaction.Commit();
			}

			if ( isRoot )
			{
				// Raises the project events, which include TaskModified of this root.
				ProjectModified( recTask.ProjectId );
			}
			else
			{
				OnTask( TaskModified, QueryTaskRecord( recTask.TaskId, QueryRecMode.Browse ) );
				// The job's task may lie anywhere below the renamed one, so the whole subtree is
				// checked.
				if ( IsJobIn( SubtreeOfTask, recTask.TaskId ) )
					OnChanged( JobChanged );
				OnChanged( DataChanged );
			}
			return Notification.Success;
		}

		/// <summary>Deletes the task with its subtasks and their activities; never the root, not while
		/// the job runs on one of them; PolicyTaskDelete decides whether the user is asked.</summary>
		internal INotification DeleteTask( RecTask recTask )
		{
			// The root is removed only with its project, through DeleteProject.
			if ( recTask.IsRootTask )
				return Failure( BusinessMessageCode.CannotDeleteRootTask, GetProjectName( recTask.ProjectId ).Native );

			Cedar.Data.Types.TpInt32 taskId = recTask.TaskId;
			if ( IsRunningIn( SubtreeOfTask, taskId ) )
				return Failure( BusinessMessageCode.CannotDeleteTaskTaskIsRunning, recTask.Name.Native );

			bool hasActivities = HasActivitiesIn( SubtreeOfTask, taskId );
			PolicyTaskDelete policy = vxConfiguration.PolicyTaskDelete;
			// AlwaysCancelBeforeDeleting asks every time and AskIfActivities only when the subtree
			// has activities; any other policy deletes without asking.
			if ( ( policy == PolicyTaskDelete.AlwaysCancelBeforeDeleting || ( policy == PolicyTaskDelete.AskIfActivities && hasActivities ) )
				&& !bsLoopback.ConfirmDeleteTask( recTask.Name.Native, hasActivities ) )
				return Notification.Canceled;

			// Computed before the rows go, since afterwards the job no longer points into the
			// subtree.
			bool jobIn = IsJobIn( SubtreeOfTask, taskId );
			using ( IDbTransaction transaction = connection.BeginTransaction() )
			{
				DeleteTasksIn( SubtreeOfTask, taskId );
				transaction.Commit();
			}

			// Raised with the given record, since the rows are gone; the whole subtree is reported
			// by this one TaskDeleted.
			OnTask( TaskDeleted, recTask );
			if ( jobIn )
				OnChanged( JobChanged );
			OnChanged( DataChanged );
			return Notification.Success;
		}

		// The helpers below take the WITH clause (SubtreeOfTask or TasksOfProject) that names the tasks SUB.

		private bool IsRunningIn( string sub, Cedar.Data.Types.TpInt32 id )
		{
			// A job counts as running only with a start time, so a stopped job on the task does
			// not block.
			return Count( sub + "SELECT COUNT(*) FROM CURRENTJOB WHERE CURR_STARTED IS NOT NULL AND CURR_TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb ) > 0;
		}

		/// <summary>Whether the current job, running or not, is on one of the tasks.</summary>
		private bool IsJobIn( string sub, Cedar.Data.Types.TpInt32 id )
		{
			return Count( sub + "SELECT COUNT(*) FROM CURRENTJOB WHERE CURR_TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb ) > 0;
		}

		private bool HasActivitiesIn( string sub, Cedar.Data.Types.TpInt32 id )
		{
			return Count( sub + "SELECT COUNT(*) FROM ACTIVITIES WHERE ACT_TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb ) > 0;
		}

		private void DeleteTasksIn( string sub, Cedar.Data.Types.TpInt32 id )
		{
			// The WITH clause is put before each statement and evaluated anew each time, so the
			// tasks must be deleted last; otherwise SUB would be empty for the activities and the
			// job.
			Execute( sub + "DELETE FROM ACTIVITIES WHERE ACT_TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb );
			// A stopped job on a deleted task is forgotten, so that no view shows a lost task.
			Execute( sub + "UPDATE CURRENTJOB SET CURR_TSK_ID = NULL, CURR_STARTED = NULL, CURR_DESCRIPTION = NULL WHERE CURR_TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb );
			Execute( sub + "DELETE FROM TASKS WHERE TSK_ID IN (SELECT ID FROM SUB)", "@id", id.NativeDb );
		}
		#endregion



		#region Activities

		private Cedar.Data.Types.TpInt32 InsertActivity( Cedar.Data.Types.TpInt32 taskId, Cedar.Data.Types.TpString description, Cedar.Data.Types.TpDateTime startedOn, Cedar.Data.Types.TpDateTime finishedOn )
		{
			// Both ends must be set and the start must not be after the finish; a zero-length
			// activity passes.
			Dbg.ConditionNegative( startedOn.IsValid && finishedOn.IsValid && startedOn.Native <= finishedOn.Native, "Invalid activity period" );

			Cedar.Data.Types.TpInt32 activityId = NextId( "ACTIVITIES", "ACT_ID" );
			Execute( "INSERT INTO ACTIVITIES (ACT_ID, ACT_TSK_ID, ACT_DESCRIPTION, ACT_DT_STARTED, ACT_DT_FINISHED) VALUES (@id, @task, @desc, @started, @finished)",
				"@id", activityId.NativeDb, "@task", taskId.NativeDb, "@desc", description.NativeDb, "@started", startedOn.NativeDb, "@finished", finishedOn.NativeDb );
			return activityId;
		}

		internal INotification CreateActivity( RecActivity recActivity )
		{
			// The new id is not used; activities raise no task or project event, only DataChanged.
			InsertActivity( recActivity.TaskId, recActivity.Description, recActivity.StartedOn, recActivity.FinishedOn );
			OnChanged( DataChanged );
			return Notification.Success;
		}

		internal INotification UpdateActivity( RecActivity recActivity )
		{
			Dbg.ConditionNegative( recActivity.StartedOn.Native <= recActivity.FinishedOn.Native, "Invalid activity period" );

			// ACT_TSK_ID is written too, so an activity can move to another task, even one of
			// another project.
			Execute( "UPDATE ACTIVITIES SET ACT_TSK_ID = @task, ACT_DESCRIPTION = @desc, ACT_DT_STARTED = @started, ACT_DT_FINISHED = @finished WHERE ACT_ID = @id",
				"@task", recActivity.TaskId.NativeDb, "@desc", recActivity.Description.NativeDb, "@started", recActivity.StartedOn.NativeDb,
				"@finished", recActivity.FinishedOn.NativeDb, "@id", recActivity.ActivityId.NativeDb );
			OnChanged( DataChanged );
			return Notification.Success;
		}

		internal INotification DeleteActivity( RecActivity recActivity )
		{
			// Only AlwaysCancelBeforeDeleting asks; every other policy deletes at once.
			if ( vxConfiguration.PolicyActivityDelete == PolicyActivityDelete.AlwaysCancelBeforeDeleting
				&& !bsLoopback.ConfirmDeleteActivity( recActivity.TaskName.Native, recActivity.StartedOn.Native ) )
				return Notification.Canceled;

			Execute( "DELETE FROM ACTIVITIES WHERE ACT_ID = @id", "@id", recActivity.ActivityId.NativeDb );
			OnChanged( DataChanged );
			return Notification.Success;
		}
		#endregion
	}
}
