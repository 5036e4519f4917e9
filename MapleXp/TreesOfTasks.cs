/*
 * Three task-tree views built on the business layer's QueryTaskTrees: the tree of one project, the
 * trees of all projects, and a flat list with paths for the export. The first two subscribe to the
 * business layer's task events in their constructors and forward only the events that concern the
 * projects they show, so Dispose must be called to unsubscribe. They never query again on an
 * event; listeners apply each forwarded change to what they display.
 */
using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// The task tree of one project; its events follow the changes made anywhere to that project.
	/// </summary>
	sealed class TreeOfTasks : ITreeOfTasks
	{
		private VxBusiness					vxBusiness;
		/// <summary>
		/// Null until QueryTasks and again after QueryNull or the project's deletion; while it is
		/// Null no event is forwarded.
		/// </summary>
		private Cedar.Data.Types.TpInt32	projectId = Cedar.Data.Types.TpInt32.Null;
		private RecTask						rootTask;

		internal TreeOfTasks( VxBusiness business )
		{
			vxBusiness = business;
			vxBusiness.TaskAdded		+= new TaskEventHandler( vxBusiness_TaskAdded );
			vxBusiness.TaskDeleted		+= new TaskEventHandler( vxBusiness_TaskDeleted );
			vxBusiness.TaskModified		+= new TaskEventHandler( vxBusiness_TaskModified );
			vxBusiness.ProjectDeleted	+= new ProjectEventHandler( vxBusiness_ProjectDeleted );
		}

		public event TaskEventHandler	TaskAdded;
		public event TaskEventHandler	TaskDeleted;
		public event TaskEventHandler	TaskModified;
		public event EventHandler		ProjectDeleted;

		public void QueryTasks( Cedar.Data.Types.TpInt32 projectId )
		{
			ListOfTasks rootTasks	= vxBusiness.QueryTaskTrees( "PRJ_ID = @id", "@id", projectId.NativeDb );
			// Only the first tree is kept, as the project's root; when none is found the root is
			// null.
			this.rootTask			= ( rootTasks.Count > 0 ) ? rootTasks.GetSubTask( 0 ) : null;
			// From now on the events of this project are forwarded.
			this.projectId			= projectId;
		}

		public void QueryNull()
		{
			projectId	= Cedar.Data.Types.TpInt32.Null;
			rootTask	= null;
		}

		public IBrowseTask GetRootTask()
		{
			return rootTask;
		}

		private bool InTree( TaskEventArgs args )
		{
			// Every task event is expected to carry a RecTask; the cast throws otherwise.
			return projectId.IsValid && ((RecTask)args.Task).ProjectId == projectId;
		}

		private void vxBusiness_TaskAdded( object sender, TaskEventArgs args )
		{
			// The root task stands for the project, so its adding and deleting are not reported as
			// tasks; its deletion arrives as ProjectDeleted instead.
			if ( InTree( args ) && !args.Task.IsRootTask && TaskAdded != null )
				TaskAdded( this, args );
		}

		private void vxBusiness_TaskDeleted( object sender, TaskEventArgs args )
		{
			if ( InTree( args ) && !args.Task.IsRootTask && TaskDeleted != null )
				TaskDeleted( this, args );
		}

		private void vxBusiness_TaskModified( object sender, TaskEventArgs args )
		{
			// Root tasks pass here too, since renaming a project raises TaskModified of its root.
			if ( InTree( args ) && TaskModified != null )
				TaskModified( this, args );
		}

		private void vxBusiness_ProjectDeleted( object sender, ProjectEventArgs args )
		{
			if ( projectId.IsValid && args.Project.ProjectId == projectId )
			{
				// Cleared before the event, so handlers find GetRootTask null and no later event
				// of that project is forwarded.
				QueryNull();
				if ( ProjectDeleted != null )
					ProjectDeleted( this, EventArgs.Empty );
			}
		}

		public void Dispose()
		{
			// Unsubscribing with new delegates works because delegates of the same method and
			// target compare equal.
			vxBusiness.TaskAdded		-= new TaskEventHandler( vxBusiness_TaskAdded );
			vxBusiness.TaskDeleted		-= new TaskEventHandler( vxBusiness_TaskDeleted );
			vxBusiness.TaskModified		-= new TaskEventHandler( vxBusiness_TaskModified );
			vxBusiness.ProjectDeleted	-= new ProjectEventHandler( vxBusiness_ProjectDeleted );
		}
	}



	/// <summary>
	/// The task trees of all (or all but the archival) projects. A new project comes as TaskAdded
	/// of its root task, a deleted one as TaskDeleted of its root task.
	/// </summary>
	sealed class TreeOfAllTasks : ITreeOfAllTasks
	{
		private VxBusiness	vxBusiness;
		/// <summary>
		/// Empty until QueryTasks; each query replaces it rather than updating it.
		/// </summary>
		private ListOfTasks	rootTasks	= new ListOfTasks();
		/// <summary>Ids of the projects shown, so that events of hidden projects are left out.</summary>
		private Hashtable	projectIds	= new Hashtable();

		internal TreeOfAllTasks( VxBusiness business )
		{
			vxBusiness = business;
			vxBusiness.TaskAdded	+= new TaskEventHandler( vxBusiness_TaskAdded );
			vxBusiness.TaskDeleted	+= new TaskEventHandler( vxBusiness_TaskDeleted );
			vxBusiness.TaskModified	+= new TaskEventHandler( vxBusiness_TaskModified );
		}

		public event TaskEventHandler TaskAdded;
		public event TaskEventHandler TaskDeleted;
		public event TaskEventHandler TaskModified;

		public void QueryTasks( bool includeArchival )
		{
			// With includeArchival true, the @all parameter makes the archival condition pass for
			// every project.
			rootTasks = vxBusiness.QueryTaskTrees( "(@all OR PRJ_ARCHIVAL = 0)", "@all", includeArchival );
			projectIds.Clear();
			// The set is rebuilt from the root tasks, keyed by the native id with true as a mere
			// placeholder, so a project without a root task would be left out.
			foreach ( RecTask recTask in rootTasks )
				projectIds[recTask.ProjectId.Native] = true;
		}

		public IListOfTasks GetRootTasks()
		{
			return rootTasks;
		}

		public IBrowseProject FindProject( Cedar.Data.Types.TpInt32 projectId )
		{
			// Queries the project record whatever archival choice the last QueryTasks made.
			return vxBusiness.QueryProjectRecord( projectId, QueryRecMode.Browse );
		}

		private bool InTree( TaskEventArgs args )
		{
			// Membership alone decides, so events of projects hidden at the last query, such as
			// archival ones, are dropped.
			return projectIds.ContainsKey( ((RecTask)args.Task).ProjectId.Native );
		}

		private void vxBusiness_TaskAdded( object sender, TaskEventArgs args )
		{
			// A new project is never archival, so it is always shown.
			if ( args.Task.IsRootTask )
				projectIds[((RecTask)args.Task).ProjectId.Native] = true;
			// The root's id was added just before, so a new project's TaskAdded of its root passes
			// InTree and is forwarded.
			if ( InTree( args ) && TaskAdded != null )
				TaskAdded( this, args );
		}

		private void vxBusiness_TaskDeleted( object sender, TaskEventArgs args )
		{
			// Checked before the removal, so a shown project's root deletion is still forwarded;
			// afterwards that project's events are dropped.
			if ( InTree( args ) )
			{
				if ( args.Task.IsRootTask )
					projectIds.Remove( ((RecTask)args.Task).ProjectId.Native );
				if ( TaskDeleted != null )
					TaskDeleted( this, args );
			}
		}

		private void vxBusiness_TaskModified( object sender, TaskEventArgs args )
		{
			if ( InTree( args ) && TaskModified != null )
				TaskModified( this, args );
		}

		public void Dispose()
		{
			vxBusiness.TaskAdded	-= new TaskEventHandler( vxBusiness_TaskAdded );
			vxBusiness.TaskDeleted	-= new TaskEventHandler( vxBusiness_TaskDeleted );
			vxBusiness.TaskModified	-= new TaskEventHandler( vxBusiness_TaskModified );
		}
	}



	/// <summary>
	/// The tasks of one project as a flat list with paths, for the export.
	/// </summary>
	sealed class StaticTreeOfTasks : IStaticTreeOfTasks
	{
		private VxBusiness	vxBusiness;
		/// <summary>
		/// Holds RecTask records depth first, each parent before its subtasks; replaced by each
		/// query.
		/// </summary>
		private ArrayList	flatTasks = new ArrayList();

		internal StaticTreeOfTasks( VxBusiness business )
		{
			vxBusiness = business;
		}

		public void QueryAll( Cedar.Data.Types.TpInt32 projectId )
		{
			QuerySelected( projectId, null );
		}

		/// <summary>Only the given tasks (all when taskIds is null), each with its full path.</summary>
		public void QuerySelected( Cedar.Data.Types.TpInt32 projectId, Cedar.Data.Types.TpInt32[] taskIds )
		{
			ListOfTasks rootTasks = vxBusiness.QueryTaskTrees( "PRJ_ID = @id", "@id", projectId.NativeDb );
			// Paths are set on the whole tree before filtering, so a selected task keeps its full
			// path even when its parent is not selected.
			rootTasks.SetTaskPaths( null );
			flatTasks = new ArrayList();
			AddFlat( rootTasks, taskIds );
		}

		private void AddFlat( IListOfTasks tasks, Cedar.Data.Types.TpInt32[] taskIds )
		{
			foreach ( RecTask recTask in tasks )
			{
				// Matches by Array.IndexOf, that is by Equals of the ids; an empty array selects
				// nothing.
				if ( taskIds == null || Array.IndexOf( taskIds, recTask.TaskId ) >= 0 )
					flatTasks.Add( recTask );
				// Subtasks are visited whatever the parent's selection, so a selected task under
				// an unselected parent is still listed.
				AddFlat( recTask.SubTasks, taskIds );
			}
		}

		public IEnumerable GetFlatIterator()
		{
			return flatTasks;
		}

		/// <summary>
		/// Nothing to release: this class subscribes to no events.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
