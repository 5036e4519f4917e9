using System;
using System.Windows.Forms;

using Cedar;
using Cedar.Forms;
using Cedar.Services;

namespace MapleXp
{
	/// <summary>
	/// What the business layer asks the user: the texts of its messages and the confirmations its
	/// policies call for (the InfDgl_* cases of HelpEntry), asked with message boxes owned by the
	/// window manager's dialog owner. Texts come from this type's resources, keyed by the code
	/// names.
	/// </summary>
	internal sealed class BusinessLoopbackObject : IxBusinessLoopback
	{
		internal enum BusinessLoopbackCode
		{
			PairDatabase,
			PairProject,
			PairTask,
			PairDuration,

			DeleteProject,
			DeleteProjectWithActivities,
			DeleteTask,
			DeleteTaskWithActivities,
			DeleteActivity,
			CancelJob,
			AbandonShortActivity,
			RunningTask
		}

		private SettingsStat settings;

		internal BusinessLoopbackObject(SettingsStat settings)
		{
			this.settings = settings;
		}

		private static IResStorage Texts
		{
			get { return ApplicationCore.GetProviderOfResources().GetStorage(typeof(BusinessLoopbackObject)); }
		}

		/// <summary>
		/// Labels of the running-task notice: "Database:", "Project:" ...
		/// </summary>
		internal static string GetLabel(BusinessLoopbackCode code)
		{
			return Texts.GetString(code.ToString());
		}

		private static DialogResult Ask(MessageBoxButtons buttons, BusinessLoopbackCode code, params object[] args)
		{
			return MsgBox.Show(ApplicationFwk.GetManagerOfWindows().GetModalDialogBoxOwner(),
				Texts.FormatText(code.ToString(), args), ApplicationCore.GetName(), buttons, MessageBoxIcon.Question);
		}

		private static bool Confirm(BusinessLoopbackCode code, params object[] args)
		{
			return Ask(MessageBoxButtons.YesNo, code, args) == DialogResult.Yes;
		}

		#region IxBusinessLoopback

		public string GetString(BusinessMessageCode code)
		{
			return Texts.GetString(code.ToString());
		}

		public bool ConfirmDeleteProject(string projectName, bool hasActivities)
		{
			return Confirm(hasActivities ? BusinessLoopbackCode.DeleteProjectWithActivities : BusinessLoopbackCode.DeleteProject, projectName);
		}

		public bool ConfirmDeleteTask(string taskName, bool hasActivities)
		{
			return Confirm(hasActivities ? BusinessLoopbackCode.DeleteTaskWithActivities : BusinessLoopbackCode.DeleteTask, taskName);
		}

		public bool ConfirmDeleteActivity(string taskName, DateTime startedOn)
		{
			return Confirm(BusinessLoopbackCode.DeleteActivity, taskName, startedOn.ToString(LanguageHelper.DateTimeFormatProvider()));
		}

		public bool ConfirmCancelJob(string taskName)
		{
			return Confirm(BusinessLoopbackCode.CancelJob, taskName);
		}

		public bool ConfirmAbandonShortActivity(string taskName, TimeSpan duration)
		{
			return Confirm(BusinessLoopbackCode.AbandonShortActivity, taskName, new ActivityDurationFormatter(settings).FormatWithSecs(duration));
		}

		/// <summary>
		/// Yes stops the job and logs the work, No cancels it, Cancel leaves it running.
		/// </summary>
		public PolicyRunningTask AskRunningTask(string projectName, string taskName)
		{
			switch (Ask(MessageBoxButtons.YesNoCancel, BusinessLoopbackCode.RunningTask, projectName, taskName))
			{
				case DialogResult.Yes:
					return PolicyRunningTask.StopAndLog;
				case DialogResult.No:
					return PolicyRunningTask.CancelJob;
				default:
					return PolicyRunningTask.AlwaysRunToCompletion;
			}
		}

		#endregion
	}
}
