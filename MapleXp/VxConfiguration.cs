using System;
using Cedar;
using MapleXp;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// Particular implementation of <see cref="IxBusinessSettings"/>
	/// interface class. In addition to that it also encapsulates time quantum
	/// and quantum formula calculation.
	/// </summary>
	internal sealed class VxConfiguration : IxBusinessSettings
	{
		// .[Base class implementations] .........................................


		// ..IxBusinessSettings ..................................................

		/// <summary>
		/// Invoked to indicate that we are about to receive a batch of
		/// <see cref="IxBusinessSettings"/> change notifications.
		/// </summary>
		public void OpenSettings()
		{
			// Opening a batch drops any pending events, so a change recorded before an unfinished
			// earlier batch is never raised.
			fSettingsOpen = true;

			// Forget about any pending time quantum and formula change events:
			eventMemory = EventMemory.None;
		}

		/// <summary>
		/// Invoked to indicate that the batch of
		/// <see cref="IxBusinessSettings"/> change notifications has been completed.
		/// </summary>
		public void SettingsFinished()
		{
			// The finally block closes the batch and clears pending events even when an event
			// handler throws.
			try
			{
				// Generate pending time quantum and formula change events:
				if ((eventMemory & EventMemory.TimeQuantumOrFormula) != 0)
					OnTimeQuantumOrFormulaChanged();
			}
			finally
			{
				eventMemory = EventMemory.None;
				fSettingsOpen = false;
			}
		}

		/// <summary>
		/// Occurs when any of the time quantum settings has been modified.
		/// </summary>
		public event EventHandler TimeQuantumOrFormulaChanged;

		/// <summary>
		/// Policy for deleting a project.
		/// </summary>
		public PolicyProjectDelete PolicyProjectDelete
		{
			get {return policyProjectDelete;}
			set {policyProjectDelete = value;}
		}

		/// <summary>
		/// Policy for deleting a task.
		/// </summary>
		public PolicyTaskDelete PolicyTaskDelete
		{
			get {return policyTaskDelete;}
			set {policyTaskDelete = value;}
		}

		/// <summary>
		/// Policy for deleting an activity.
		/// </summary>
		public PolicyActivityDelete PolicyActivityDelete
		{
			get {return policyActivityDelete;}
			set {policyActivityDelete = value;}
		}

		/// <summary>
		/// Policy for canceling the running job.
		/// </summary>
		public PolicyCancelJob PolicyCancelJob
		{
			get {return policyCancelJob;}
			set {policyCancelJob = value;}
		}

		/// <summary>
		/// Policy with regard to running activities in running tasks.
		/// </summary>
		public PolicyRunningTask PolicyRunningTask
		{
			get {return policyRunningTask;}
			set {policyRunningTask = value;}
		}

		/// <summary>
		/// Policy with regard to very short activities.
		/// </summary>
		public PolicyShortActivity PolicyShortActivity
		{
			get {return policyShortActivity;}
			set {policyShortActivity = value;}
		}

		/// <summary>
		/// Threshold duration for very short activities.
		/// </summary>
		public ushort ShortActivityThreshold
		{
			get {return shortActivityThreshold;}
			set {shortActivityThreshold = value;}
		}

		/// <summary>
		/// Policy with regard to rounding durations to the
		/// time quantum.
		/// </summary>
		/// <remarks>
		/// Changing this setting will raise the <see cref="TimeQuantumOrFormulaChanged"/>
		/// event (possibly postponed until the settings batch is closed).
		/// </remarks>
		public PolicyQuantumFormula PolicyQuantumFormula
		{
			get {return policyQuantumFormula;}
			set
			{
				// An unchanged value raises no event and records nothing.
				if (policyQuantumFormula != value)
				{
					policyQuantumFormula = value;

					// While a settings batch is open, the change is only recorded, so several
					// quantum changes raise one event when the batch finishes.
					if (fSettingsOpen)
						eventMemory |= EventMemory.TimeQuantumOrFormula;
					else
						OnTimeQuantumOrFormulaChanged();
				}
			}
		}

		/// <summary>
		/// Policy with regard to the length of the time quantum.
		/// </summary>
		/// <remarks>
		/// Changing this setting will raise the <see cref="TimeQuantumOrFormulaChanged"/>
		/// event (possibly postponed until the settings batch is closed).
		/// </remarks>
		public PolicyTimeQuantum PolicyTimeQuantum
		{
			get {return policyTimeQuantum;}
			set
			{
				// Same deferral rule as the quantum formula setter; both setters share one pending
				// flag.
				if (policyTimeQuantum != value)
				{
					policyTimeQuantum = value;

					// Repeated changes within a batch merge into one pending event because the
					// flag is OR-ed in.
					if (fSettingsOpen)
						eventMemory |= EventMemory.TimeQuantumOrFormula;
					else
						OnTimeQuantumOrFormulaChanged();
				}
			}
		}

		/// <summary>
		/// Time quantum in seconds.
		/// </summary>
		public ushort TimeQuantumSec
		{
			get 
			{
				// Maps each quantum setting to seconds; for example, _6Min gives 360 and _1Hour
				// gives 3600, which fits well within a ushort.
				switch (policyTimeQuantum)
				{
					case PolicyTimeQuantum._1Sec: return 1; 
					case PolicyTimeQuantum._5Sec: return 5;
					case PolicyTimeQuantum._10Sec: return 10;
					case PolicyTimeQuantum._15Sec: return 15;
					case PolicyTimeQuantum._20Sec: return 20;
					case PolicyTimeQuantum._30Sec: return 30;
					case PolicyTimeQuantum._1Min: return 60;
					case PolicyTimeQuantum._2Min: return 120;
					case PolicyTimeQuantum._5Min: return 300;
					case PolicyTimeQuantum._6Min: return 360;
					case PolicyTimeQuantum._10Min: return 600;
					case PolicyTimeQuantum._15Min: return 900;
					case PolicyTimeQuantum._20Min: return 1200;
					case PolicyTimeQuantum._30Min: return 1800;
					case PolicyTimeQuantum._1Hour: return 3600;
					// An unlisted enum value returns 0 after the debug check, so callers must be
					// ready for a zero quantum.
					default: Dbg.ConditionAlwaysNegative("Unknown quantum setting"); return 0;
				}
			}
		}


		/// <summary>
		/// Memory indicating events (raised within settings batch).
		/// </summary>
		[Flags]
		private enum EventMemory
		{
			None = 0x00,

			TimeQuantumOrFormula = 0x01
		}


		// ... VxConfiguration ...................................................

		/// <summary>
		/// Default constructor.
		/// </summary>
		internal VxConfiguration()
		{
			// These defaults apply until settings are loaded; the quantum starts at 1 second and
			// the short activity threshold at 0.
			policyProjectDelete = PolicyProjectDelete.AlwaysDisable;
			policyTaskDelete = PolicyTaskDelete.AlwaysCancelBeforeDeleting;
			policyActivityDelete = PolicyActivityDelete.AlwaysCancelBeforeDeleting;
			policyCancelJob = PolicyCancelJob.AlwaysManageExpiryAtOnce;
			policyRunningTask = PolicyRunningTask.AlwaysRunToCompletion;
			policyShortActivity = PolicyShortActivity.AlwaysLogShortActivities;
			policyQuantumFormula = PolicyQuantumFormula.AlwaysInstantaneousUpdate;
			policyTimeQuantum = PolicyTimeQuantum._1Sec;
			shortActivityThreshold = 0;
		}

		private void OnTimeQuantumOrFormulaChanged()
		{
			// Raised synchronously on the calling thread with empty arguments; with no subscribers
			// nothing happens.
			if (TimeQuantumOrFormulaChanged != null)
				TimeQuantumOrFormulaChanged(this, EventArgs.Empty);
		}


		// Private members

		private bool fSettingsOpen = false;
		/// <summary>
		/// Holds events postponed while a batch is open; it is cleared both when a batch opens and
		/// when it finishes.
		/// </summary>
		private EventMemory eventMemory = EventMemory.None;

		private PolicyProjectDelete policyProjectDelete;
		private PolicyTaskDelete policyTaskDelete;
		private PolicyActivityDelete policyActivityDelete;
		private PolicyCancelJob policyCancelJob;
		private PolicyRunningTask policyRunningTask;
		private PolicyShortActivity policyShortActivity;
		private PolicyQuantumFormula policyQuantumFormula;
		private PolicyTimeQuantum policyTimeQuantum;
		private ushort shortActivityThreshold;
	}
}
