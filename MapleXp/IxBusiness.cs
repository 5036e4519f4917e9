using System;
using Cedar;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// The business layer as the application sees it: one database at a time, the live and
	/// static views on its data, the record factories and the job operations.
	/// </summary>
	public interface IxBusiness : IDisposable
	{
		/// <summary>Opens the database file; fails when one is open already or the file is no database.</summary>
		INotification OpenMsAccess( string path );

		/// <summary>Closes the database (nothing happens while closed), first applying
		/// PolicyRunningTask when asked to.</summary>
		void Close( bool applyRunningTaskPolicy );

		bool IsOpen { get; }

		/// <summary>Full path of the open database.</summary>
		string Name { get; }

		event EventHandler BusinessOpened;
		event EventHandler BusinessClosed;

		IxBusinessSettings VxSettings { get; }
		IConstraints Constraints { get; }

		#region Job
		/// <summary>Stops the running job and logs it as an activity (unless it is too short);
		/// a null description keeps the job's own.</summary>
		INotification JobStop( Cedar.Data.Types.TpString desc, out Cedar.Data.Types.TpInt32 addedActivityId );

		/// <summary>Stops the running job with descOld (logging it) and starts taskId with descNew.</summary>
		INotification JobStart( Cedar.Data.Types.TpInt32 taskId, Cedar.Data.Types.TpString descOld, Cedar.Data.Types.TpString descNew, out Cedar.Data.Types.TpInt32 addedActivityId );

		/// <summary>Starts the last task again; a null description keeps the stored one.</summary>
		INotification JobRestart( Cedar.Data.Types.TpString desc );

		/// <summary>Drops the running job without an activity (PolicyCancelJob).</summary>
		INotification JobCancel();

		INotification JobChangeDescription( Cedar.Data.Types.TpString desc );
		#endregion

		#region Views and records
		IJobPad GetInstanceOfJobPad();
		IListOfQuickTasks GetInstanceOfQuickTasksList();
		IListOfProjects GetInstanceOfProjectList();
		IStaticListOfProjects GetInstanceOfStaticProjectList();
		ITreeOfTasks GetInstanceOfTaskTree();
		ITreeOfAllTasks GetInstanceOfAllTaskTree();
		IStaticTreeOfTasks GetInstanceOfStaticTaskTree();
		IChosenTask GetInstanceOfChosenTask( Cedar.Data.Types.TpInt32 taskId );
		IListOfActivities GetInstanceOfActivityList();
		IStatistics GetInstanceOfStatistics( bool includeArchival );

		INewProject GetInstanceOfNewProject();
		IModifyProject GetInstanceOfModifyProject( Cedar.Data.Types.TpInt32 projectId );
		INewTask GetInstanceOfNewTask( Cedar.Data.Types.TpInt32 parentTaskId );
		IModifyTask GetInstanceOfModifyTask( Cedar.Data.Types.TpInt32 taskId );
		INewActivity GetInstanceOfNewActivity( Cedar.Data.Types.TpInt32 taskId );
		IModifyActivity GetInstanceOfModifyActivity( Cedar.Data.Types.TpInt32 activityId );
		#endregion
	}
}
