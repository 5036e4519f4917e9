using System;
using System.Data;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// The current job: the single CURRENTJOB row. A running job has a start time; a stopped one
	/// keeps its task and description, so that it can be started again.
	/// </summary>
	sealed partial class VxBusiness
	{
		/// <summary>The current-job row for modification; the row is added if the table lacks it.</summary>
		private RecCurrent QueryCurrent()
		{
			Execute( "INSERT INTO CURRENTJOB (CURR_TSK_ID) SELECT NULL WHERE NOT EXISTS (SELECT * FROM CURRENTJOB)" );
			using ( IDataReader reader = Reader( "SELECT CURR_TSK_ID, CURR_STARTED, CURR_DESCRIPTION FROM CURRENTJOB" ) )
			{
				reader.Read();
				return RecCurrent.GetInstanceOfModify( this, reader );
			}
		}

		/// <summary>The current job; without a task there is none, which gives null or, with
		/// noNullAllowed, an assertion.</summary>
		internal RecCurrent GetCurrentJob( bool noNullAllowed )
		{
			RecCurrent recCurrent = QueryCurrent();
			if ( recCurrent.TaskId.IsValid )
				return recCurrent;

			Dbg.ConditionPositive( noNullAllowed, "There is no current job" );
			return null;
		}

		internal INotification SaveCurrent( RecCurrent recCurrent )
		{
			Execute( "UPDATE CURRENTJOB SET CURR_TSK_ID = @task, CURR_STARTED = @started, CURR_DESCRIPTION = @desc",
				"@task", recCurrent.TaskId.NativeDb, "@started", recCurrent.StartedOn.NativeDb, "@desc", recCurrent.Description.NativeDb );
			return Notification.Success;
		}

		public INotification JobStop( Cedar.Data.Types.TpString desc, out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			addedActivityId = Cedar.Data.Types.TpInt32.Null;
			RecCurrent recCurrent = GetCurrentJob( false );
			if ( recCurrent == null || !recCurrent.IsRunning )
				return Notification.Success;

			INotification notification = StopCore( recCurrent, desc, out addedActivityId );
			OnChanged( JobChanged );
			return notification;
		}

		/// <summary>Marks the running job stopped and logs it as an activity, unless the
		/// short-activity rule drops it (then the id stays Null).</summary>
		private INotification StopCore( RecCurrent recCurrent, Cedar.Data.Types.TpString desc, out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			addedActivityId = Cedar.Data.Types.TpInt32.Null;
			// Read before Stop, which clears the start time.
			Cedar.Data.Types.TpInt32		taskId		= recCurrent.TaskId;
			Cedar.Data.Types.TpDateTime		startedOn	= recCurrent.StartedOn;
			Cedar.Data.Types.TpDateTime		finishedOn	= Cedar.Data.Types.TpDateTime.Now;
			Cedar.Data.Types.TpString		description	= desc.IsValid ? desc : recCurrent.Description;

			INotification notification = recCurrent.Stop( desc );
			if ( notification.Successful && KeepActivity( taskId, finishedOn.Native - startedOn.Native ) )
			{
				addedActivityId = InsertActivity( taskId, description, startedOn, finishedOn );
				OnChanged( DataChanged );
			}
			return notification;
		}

		/// <summary>Activities shorter than ShortActivityThreshold seconds are kept, dropped or
		/// dropped when the user agrees, as PolicyShortActivity says.</summary>
		private bool KeepActivity( Cedar.Data.Types.TpInt32 taskId, TimeSpan duration )
		{
			PolicyShortActivity policy = vxConfiguration.PolicyShortActivity;
			if ( policy == PolicyShortActivity.AlwaysLogShortActivities || duration.TotalSeconds >= vxConfiguration.ShortActivityThreshold )
				return true;
			if ( policy == PolicyShortActivity.AskBeforeDiscarding )
				return !bsLoopback.ConfirmAbandonShortActivity( QueryTaskRecord( taskId, QueryRecMode.Internal ).Name.Native, duration );
			return false;
		}

		public INotification JobStart( Cedar.Data.Types.TpInt32 taskId, Cedar.Data.Types.TpString descOld, Cedar.Data.Types.TpString descNew, out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			addedActivityId = Cedar.Data.Types.TpInt32.Null;
			RecCurrent recCurrent = QueryCurrent();
			INotification notification = Notification.Success;
			if ( recCurrent.IsRunning )
				notification = StopCore( recCurrent, descOld, out addedActivityId );
			if ( notification.Successful )
				notification = recCurrent.Start( taskId, descNew );

			OnChanged( JobChanged );
			return notification;
		}

		/// <summary>Starts the task without descriptions: the running job keeps its own, the new one has none.</summary>
		internal INotification InstantTaskStart( Cedar.Data.Types.TpInt32 taskId, out Cedar.Data.Types.TpInt32 addedActivityId )
		{
			return JobStart( taskId, Cedar.Data.Types.TpString.Null, Cedar.Data.Types.TpString.Empty, out addedActivityId );
		}

		public INotification JobRestart( Cedar.Data.Types.TpString desc )
		{
			RecCurrent recCurrent = GetCurrentJob( false );
			if ( recCurrent == null || recCurrent.IsRunning )
				return Notification.Success;

			INotification notification = recCurrent.Start( desc );
			OnChanged( JobChanged );
			return notification;
		}

		public INotification JobCancel()
		{
			RecCurrent recCurrent = GetCurrentJob( false );
			if ( recCurrent == null || !recCurrent.IsRunning )
				return Notification.Success;

			if ( vxConfiguration.PolicyCancelJob == PolicyCancelJob.AskBeforeCancel
				&& !bsLoopback.ConfirmCancelJob( QueryTaskRecord( recCurrent.TaskId, QueryRecMode.Internal ).Name.Native ) )
				return Notification.Canceled;

			return CancelCore( recCurrent );
		}

		/// <summary>Stops the job without logging it.</summary>
		private INotification CancelCore( RecCurrent recCurrent )
		{
			INotification notification = recCurrent.Stop( Cedar.Data.Types.TpString.Null );
			OnChanged( JobChanged );
			return notification;
		}

		public INotification JobChangeDescription( Cedar.Data.Types.TpString desc )
		{
			RecCurrent recCurrent = GetCurrentJob( false );
			if ( recCurrent == null )
				return Notification.Success;

			recCurrent.Description = desc;
			INotification notification = SaveCurrent( recCurrent );
			OnChanged( JobChanged );
			return notification;
		}

		/// <summary>On close: keep the running job, stop and log it, cancel it, or ask which.</summary>
		private void ApplyRunningTaskPolicy()
		{
			RecActiveTask activeTask = RecActiveTask.GetInstanceOf( this );
			if ( activeTask == null || !activeTask.IsRunning )
				return;

			PolicyRunningTask policy = vxConfiguration.PolicyRunningTask;
			if ( policy == PolicyRunningTask.Ask )
				policy = bsLoopback.AskRunningTask( activeTask.ProjectName.Native, activeTask.TaskName.Native );

			Cedar.Data.Types.TpInt32 addedActivityId;
			if ( policy == PolicyRunningTask.StopAndLog )
				JobStop( Cedar.Data.Types.TpString.Null, out addedActivityId );
			else if ( policy == PolicyRunningTask.CancelJob )
				CancelCore( GetCurrentJob( true ) );
		}
	}
}
