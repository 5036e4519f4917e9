using System;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// Sessions and time of a task (TaskId Null = all projects) within the days DateFrom..DateTo
	/// (Null = open end). Once queried, a changed setting or a change of the data anywhere
	/// computes again and raises Refresh.
	/// </summary>
	public interface IStatistics
	{
		bool IncludeArchival { get; set; }
		bool HonorQuantum { get; set; }
		Cedar.Data.Types.TpInt32 TaskId { get; set; }
		Cedar.Data.Types.TpDateTime DateFrom { get; set; }
		Cedar.Data.Types.TpDateTime DateTo { get; set; }
		void QueryStatistics();
		IRowProject Project { get; }
		IRowTask Task { get; }
		Statistics Statistics { get; }
		event EventHandler Refresh;
	}

	/// <summary>Local: the task's own activities; global: with those of all its subtasks.</summary>
	public class Statistics
	{
		private int sessionsLocal;
		private int sessionsGlobal;
		private TimeSpan durationLocal;
		private TimeSpan durationGlobal;

		internal void Add( TimeSpan duration, bool local )
		{
			sessionsGlobal++;
			durationGlobal += duration;
			if ( local )
			{
				sessionsLocal++;
				durationLocal += duration;
			}
		}

		public int StatSessionsLocal { get { return sessionsLocal; } }
		public TimeSpan StatDurationLocal { get { return durationLocal; } }
		public int StatSessionsGlobal { get { return sessionsGlobal; } }
		public TimeSpan StatDurationGlobal { get { return durationGlobal; } }
	}

	/// <summary>Maximum text lengths of the database.</summary>
	public interface IConstraints
	{
		int ProjectNameMaxLength { get; }
		int ProjectDescriptionMaxLength { get; }
		int TaskNameMaxLength { get; }
		int TaskDescriptionMaxLength { get; }
		int ActivityDescriptionMaxLength { get; }
		int JobDescriptionMaxLength { get; }
	}
}
