using System;
using System.Collections;
using Cedar;

namespace MapleXp
{
	/// <summary>An activity of a list.</summary>
	public interface IBrowseActivity
	{
		Cedar.Data.Types.TpInt32 ActivityId { get; }
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpString ProjectName { get; }
		Cedar.Data.Types.TpString TaskName { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime StartedOn { get; }
		Cedar.Data.Types.TpDateTime FinishedOn { get; }
		TimeSpan Duration { get; }
		/// <summary>The duration rounded to the time quantum with the chosen formula.</summary>
		TimeSpan DurationQuant { get; }
		INotification Delete();
	}

	public interface INewActivity
	{
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpInt32 ProjectId { get; }
		Cedar.Data.Types.TpString ProjectName { get; }
		Cedar.Data.Types.TpString TaskName { get; }
		Cedar.Data.Types.TpString Description { get; set; }
		Cedar.Data.Types.TpDateTime StartedOn { get; set; }
		Cedar.Data.Types.TpDateTime FinishedOn { get; set; }
		TimeSpan Duration { get; }
		void ChangeTask( IChosenTask task );
		INotification Create();
	}

	public interface IModifyActivity
	{
		Cedar.Data.Types.TpInt32 ActivityId { get; }
		Cedar.Data.Types.TpInt32 TaskId { get; }
		Cedar.Data.Types.TpString ProjectName { get; }
		Cedar.Data.Types.TpString TaskName { get; }
		Cedar.Data.Types.TpString Description { get; set; }
		Cedar.Data.Types.TpDateTime StartedOn { get; set; }
		Cedar.Data.Types.TpDateTime FinishedOn { get; set; }
		void ChangeTask( IChosenTask task );
		INotification Save();
	}

	public interface IRowActivity
	{
		Cedar.Data.Types.TpString ProjectName { get; }
		Cedar.Data.Types.TpString TaskName { get; }
		Cedar.Data.Types.TpString Description { get; }
		Cedar.Data.Types.TpDateTime StartedOn { get; }
		Cedar.Data.Types.TpDateTime FinishedOn { get; }
	}

	/// <summary>
	/// Activities (IBrowseActivity) that start within the days DateFrom..DateTo, of one project
	/// and, for the export, of one task (Null = all). Once queried, a changed filter or a change
	/// of the data anywhere queries again and raises Refresh; Lock defers that until Unlock.
	/// </summary>
	public interface IListOfActivities : IEnumerable, IDisposable
	{
		Cedar.Data.Types.TpInt32 ProjectId { get; set; }
		Cedar.Data.Types.TpInt32 TaskId { get; set; }
		Cedar.Data.Types.TpDateTime DateFrom { get; set; }
		Cedar.Data.Types.TpDateTime DateTo { get; set; }
		bool HonorQuantum { get; set; }
		int RecordCount { get; }
		void QueryActivities();
		void Lock();
		void Unlock();
		event EventHandler Refresh;
	}
}
