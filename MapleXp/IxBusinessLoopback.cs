using System;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// What the business layer asks the user interface: localized texts and the confirmations
	/// its policies call for. A false answer cancels the operation.
	/// </summary>
	public interface IxBusinessLoopback
	{
		/// <summary>Text of the code; {0} stands for the incoming value the code names.</summary>
		string GetString( BusinessMessageCode code );

		bool ConfirmDeleteProject( string projectName, bool hasActivities );
		bool ConfirmDeleteTask( string taskName, bool hasActivities );
		bool ConfirmDeleteActivity( string taskName, DateTime startedOn );
		bool ConfirmCancelJob( string taskName );
		bool ConfirmAbandonShortActivity( string taskName, TimeSpan duration );

		/// <summary>What to do with the running job when the database closes: AlwaysRunToCompletion
		/// (keep it running), StopAndLog or CancelJob.</summary>
		PolicyRunningTask AskRunningTask( string projectName, string taskName );
	}
}
