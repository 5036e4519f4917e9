namespace MapleXp
{
	// The values follow the items of the settings dialog's combo boxes, in their order; the
	// settings file stores them by name.

	/// <summary>Confirmation before a project is deleted.</summary>
	public enum PolicyProjectDelete
	{
		/// <summary>Always ask: deleting stays disabled until the user confirms.</summary>
		AlwaysDisable,
		AskIfActivities,
		AlwaysDelete
	}

	/// <summary>Confirmation before a task (with its subtasks) is deleted.</summary>
	public enum PolicyTaskDelete
	{
		/// <summary>Always ask, the user may cancel.</summary>
		AlwaysCancelBeforeDeleting,
		AskIfActivities,
		AlwaysDelete
	}

	/// <summary>Confirmation before an activity is deleted.</summary>
	public enum PolicyActivityDelete
	{
		AlwaysCancelBeforeDeleting,
		AlwaysDelete
	}

	/// <summary>Confirmation before the running job is canceled.</summary>
	public enum PolicyCancelJob
	{
		/// <summary>Cancel at once.</summary>
		AlwaysManageExpiryAtOnce,
		AskBeforeCancel
	}

	/// <summary>What happens to a running job when the database closes.</summary>
	public enum PolicyRunningTask
	{
		/// <summary>Leave it running in the database.</summary>
		AlwaysRunToCompletion,
		StopAndLog,
		CancelJob,
		Ask
	}

	/// <summary>What happens to an activity shorter than ShortActivityThreshold seconds.</summary>
	public enum PolicyShortActivity
	{
		AlwaysLogShortActivities,
		AskBeforeDiscarding,
		AlwaysDiscard
	}

	/// <summary>How durations are rounded to the time quantum.</summary>
	public enum PolicyQuantumFormula
	{
		RoundDown,
		RoundMath,
		RoundUp,
		/// <summary>No rounding: durations are taken as they are.</summary>
		AlwaysInstantaneousUpdate
	}

	public enum PolicyTimeQuantum
	{
		_1Sec, _5Sec, _10Sec, _15Sec, _20Sec, _30Sec, _1Min, _2Min, _5Min, _6Min, _10Min, _15Min, _20Min, _30Min, _1Hour
	}
}
