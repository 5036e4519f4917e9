/*
 * Holds project browse records from one of two queries. A live list keeps them in step with the
 * business layer's add, change and delete events and relays each of those as its own event.
 * Created with live false, it attaches no handlers and changes only when it is queried again.
 * Records are found by a linear search on project id.
 */
using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Projects as queried (browse records). The live list follows the changes made anywhere:
	/// it adds new projects that pass its archival filter and raises Changed and Deleted only
	/// for the projects it holds.
	/// </summary>
	sealed class ListOfProjects : IListOfProjects, IStaticListOfProjects
	{
		private VxBusiness	vxBusiness;
		/// <summary>
		/// Also guards Dispose, so the handlers are detached only once.
		/// </summary>
		private bool		live;
		/// <summary>
		/// Set only by QueryProjects(bool). Projects added later are filtered by the last value set
		/// here; the id overload leaves it unchanged.
		/// </summary>
		private bool		includeArchival;
		private ArrayList	projects = new ArrayList();

		internal ListOfProjects( VxBusiness business, bool live )
		{
			this.vxBusiness	= business;
			this.live		= live;
			if ( live )
			{
				vxBusiness.ProjectAdded		+= new ProjectEventHandler( vxBusiness_ProjectAdded );
				vxBusiness.ProjectChanged	+= new ProjectEventHandler( vxBusiness_ProjectChanged );
				vxBusiness.ProjectDeleted	+= new ProjectEventHandler( vxBusiness_ProjectDeleted );
			}
		}

		public event ProjectEventHandler ProjectAdded;
		public event ProjectEventHandler ProjectChanged;
		public event ProjectEventHandler ProjectDeleted;

		public void QueryProjects( bool includeArchival )
		{
			this.includeArchival	= includeArchival;
			// Replaces the whole list without raising any event.
			this.projects			= vxBusiness.QueryProjects( includeArchival );
		}

		/// <summary>The given projects in the given order; ids of deleted projects are skipped.</summary>
		public void QueryProjects( Cedar.Data.Types.TpInt32[] projectIds )
		{
			this.projects = new ArrayList();
			foreach ( Cedar.Data.Types.TpInt32 projectId in projectIds )
			{
				// Queries each id on its own and skips ids that return null, so the list can be
				// shorter than projectIds. A repeated id gives a repeated entry.
				RecProject recProject = vxBusiness.QueryProjectRecord( projectId, QueryRecMode.Browse );
				if ( recProject != null )
					this.projects.Add( recProject );
			}
		}

		private int IndexOf( Cedar.Data.Types.TpInt32 projectId )
		{
			for ( int i = 0; i < projects.Count; i++ )
			{
				// The first matching id wins; the method returns -1 when the id is absent.
				if ( ((IBrowseProject)projects[i]).ProjectId == projectId )
					return i;
			}
			return -1;
		}

		private void vxBusiness_ProjectAdded( object sender, ProjectEventArgs args )
		{
			// A new project is appended at the end, whatever order the query gave. An archival
			// project is kept only when includeArchival is set.
			if ( includeArchival || !args.Project.Archival.Native )
			{
				projects.Add( args.Project );
				if ( ProjectAdded != null )
					ProjectAdded( this, args );
			}
		}

		private void vxBusiness_ProjectChanged( object sender, ProjectEventArgs args )
		{
			int index = IndexOf( args.Project.ProjectId );
			if ( index >= 0 )
			{
				// The stored record is swapped for the newer one. A project that is not held is
				// ignored, so a change never adds a project and never removes one.
				projects[index] = args.Project;
				if ( ProjectChanged != null )
					ProjectChanged( this, args );
			}
		}

		private void vxBusiness_ProjectDeleted( object sender, ProjectEventArgs args )
		{
			int index = IndexOf( args.Project.ProjectId );
			if ( index >= 0 )
			{
				// Deletions of projects this list does not hold are dropped without an event.
				projects.RemoveAt( index );
				if ( ProjectDeleted != null )
					ProjectDeleted( this, args );
			}
		}

		public IEnumerator GetEnumerator()
		{
			// A live event that adds or removes a project during an enumeration makes the
			// ArrayList enumerator throw on its next step.
			return projects.GetEnumerator();
		}

		public void Dispose()
		{
			if ( live )
			{
				vxBusiness.ProjectAdded		-= new ProjectEventHandler( vxBusiness_ProjectAdded );
				vxBusiness.ProjectChanged	-= new ProjectEventHandler( vxBusiness_ProjectChanged );
				vxBusiness.ProjectDeleted	-= new ProjectEventHandler( vxBusiness_ProjectDeleted );
				// Clearing live makes a second Dispose do nothing.
				live = false;
			}
		}
	}
}
