using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>A task of a tree, with its subtasks.</summary>
	public interface IBrowseTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpInt32 ParentTaskId { get; }
		bool IsRootTask { get; }
		Cedar.Data.Types.TpString Name { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpBoolean QuickLink { get; }
		IListOfTasks SubTasks { get; }
		INotification StartInstantly( out Cedar.Data.Types.TpInt32 addedActivityId );
		INotification Delete();
	}

	public interface IRowTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpInt32 ParentTaskId { get; }
		bool IsRootTask { get; }
		Cedar.Data.Types.TpString Name { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpBoolean QuickLink { get; }
		Cedar.Data.Types.TpDateTime Created { get; }
	}

	/// <summary>A task of a flat list, with its path (root\...\task) for the export.</summary>
	public interface IBrowseTaskWithPath
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpString Name { get; }
		string Path { get; }
	}

	public interface INewTask
	{
		Cedar.Data.Types.TpString Name { get; set; }
		Cedar.Data.Types.TpString Description { get; set; }
		Cedar.Data.Types.TpBoolean QuickLink { get; set; }
		INotification Create();
	}

	/// <summary>Renaming the root task renames its project.</summary>
	public interface IModifyTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpString Name { get; set; }
		Cedar.Data.Types.TpString Description { get; set; }
		Cedar.Data.Types.TpBoolean QuickLink { get; set; }
		INotification Save();
	}

	/// <summary>Subtasks (IBrowseTask) of one task, or the root tasks.</summary>
	public interface IListOfTasks : IEnumerable
	{
		int Count { get; }
		IBrowseTask this[int index] { get; }
	}

	/// <summary>The task tree of one project. TaskAdded and TaskDeleted never carry the root.</summary>
	public interface ITreeOfTasks : IDisposable
	{
		void QueryTasks( Cedar.Data.Types.TpInt32 projectId );
		void QueryNull();
		IBrowseTask GetRootTask();
		event TaskEventHandler TaskAdded;
		event TaskEventHandler TaskDeleted;
		event TaskEventHandler TaskModified;
		event EventHandler ProjectDeleted;
	}

	/// <summary>The task trees of all projects; a new or deleted project comes as its root task.</summary>
	public interface ITreeOfAllTasks : IDisposable
	{
		void QueryTasks( bool includeArchival );
		IListOfTasks GetRootTasks();
		IBrowseProject FindProject( Cedar.Data.Types.TpInt32 projectId );
		event TaskEventHandler TaskAdded;
		event TaskEventHandler TaskDeleted;
		event TaskEventHandler TaskModified;
	}

	public interface IStaticTreeOfTasks : IDisposable
	{
		void QueryAll( Cedar.Data.Types.TpInt32 projectId );
		void QuerySelected( Cedar.Data.Types.TpInt32 projectId, Cedar.Data.Types.TpInt32[] taskIds );
		/// <summary>The queried tasks (IBrowseTaskWithPath), root first, each before its subtasks.</summary>
		IEnumerable GetFlatIterator();
	}

	/// <summary>A task picked in the task chooser.</summary>
	public interface IChosenTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpString Name { get; }
		Cedar.Data.Types.TpString ProjectName { get; }
	}

	public class TaskEventArgs : EventArgs
	{
		private IBrowseTask task;

		internal TaskEventArgs( IBrowseTask task )
		{
			this.task = task;
		}

		public IBrowseTask Task
		{
			get { return task; }
		}
	}

	public delegate void TaskEventHandler( object sender, TaskEventArgs args );
}
