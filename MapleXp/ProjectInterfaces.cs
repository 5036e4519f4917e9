/*
 * Declares what callers get to work with for projects: a browse row that can delete itself, a new
 * project to fill in and create, a modifiable project to save, and a read-only row. The two lists
 * of browse rows differ in whether they raise events when projects are added, changed or deleted,
 * and each command returns an INotification for its outcome.
 */
using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>A project row of a list.</summary>
	public interface IBrowseProject
	{
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpBoolean Archival { get; }
		Cedar.Data.Types.TpString Name { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime Created { get; }
		/// <summary>
		/// Delete sits on the row itself, so a list needs no separate command to remove one of its
		/// entries.
		/// </summary>
		INotification Delete();
	}

	public interface INewProject
	{
		Cedar.Data.Types.TpString Name { get; set; }
		Cedar.Data.Types.TpString Description { get; set; }
		INotification Create();
	}

	public interface IModifyProject
	{
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpDateTime Created { get; }
		Cedar.Data.Types.TpString Name { get; set; }
		Cedar.Data.Types.TpString Description { get; set; }
		Cedar.Data.Types.TpBoolean Archival { get; set; }
		INotification Save();
	}

	public interface IRowProject
	{
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpString Name { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime Created { get; }
	}

	/// <summary>Projects (IBrowseProject) kept current: the events follow changes made through any object.</summary>
	public interface IListOfProjects : IEnumerable, IDisposable
	{
		void QueryProjects( bool includeArchival );
		event ProjectEventHandler ProjectAdded;
		event ProjectEventHandler ProjectChanged;
		event ProjectEventHandler ProjectDeleted;
	}

	/// <summary>Projects (IBrowseProject) as queried, without events.</summary>
	public interface IStaticListOfProjects : IEnumerable, IDisposable
	{
		void QueryProjects( bool includeArchival );
		void QueryProjects( Cedar.Data.Types.TpInt32[] projectIds );
	}

	/// <summary>
	/// Carries the affected project; only this assembly can create it, since the constructor is
	/// internal.
	/// </summary>
	public class ProjectEventArgs : EventArgs
	{
		private IBrowseProject project;

		internal ProjectEventArgs( IBrowseProject project )
		{
			this.project = project;
		}

		public IBrowseProject Project
		{
			get { return project; }
		}
	}

	public delegate void ProjectEventHandler( object sender, ProjectEventArgs args );
}
