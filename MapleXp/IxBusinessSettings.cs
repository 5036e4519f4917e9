using System;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// The database policies (kept in the user's settings, not in the database); changes of
	/// quantum or formula may be batched between OpenSettings and SettingsFinished.
	/// </summary>
	public interface IxBusinessSettings
	{
		void OpenSettings();
		void SettingsFinished();
		event EventHandler TimeQuantumOrFormulaChanged;

		PolicyProjectDelete PolicyProjectDelete { get; set; }
		PolicyTaskDelete PolicyTaskDelete { get; set; }
		PolicyActivityDelete PolicyActivityDelete { get; set; }
		PolicyCancelJob PolicyCancelJob { get; set; }
		PolicyRunningTask PolicyRunningTask { get; set; }
		PolicyShortActivity PolicyShortActivity { get; set; }
		ushort ShortActivityThreshold { get; set; }
		PolicyQuantumFormula PolicyQuantumFormula { get; set; }
		PolicyTimeQuantum PolicyTimeQuantum { get; set; }
		ushort TimeQuantumSec { get; }
	}
}
