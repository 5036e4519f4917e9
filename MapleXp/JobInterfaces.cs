using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>The current job as shown to the user; Changed follows every change of the job.</summary>
	public interface IJobPad : IDisposable
	{
		void Query();
		bool IsRunning { get; }
		/// <summary>Null when no task was ever started.</summary>
		IActiveTask ActiveTask { get; }
		event EventHandler Changed;
	}

	public interface IActiveTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpString TaskName { get; }
		Cedar.Data.Types.TpString ProjectName { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime StartedOn { get; }
		bool IsRunning { get; }
	}

	public interface IRowCurrent
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime StartedOn { get; }
	}

	public interface IBrowseCurrent
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime StartedOn { get; }
		bool IsRunning { get; }
	}

	/// <summary>The quick-link tasks (IBrowseQuickTask); Refresh tells that they changed.</summary>
	public interface IListOfQuickTasks : IEnumerable, IDisposable
	{
		void Query();
		int RecordCount { get; }
		event EventHandler Refresh;
	}

	/// <summary>A quick-link task; ToString gives "project - task".</summary>
	public interface IBrowseQuickTask
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		INotification StartTask( Cedar.Data.Types.TpString descOld, Cedar.Data.Types.TpString descNew, out Cedar.Data.Types.TpInt32 addedActivityId );
		INotification StartTask( out Cedar.Data.Types.TpInt32 addedActivityId );
	}
}
