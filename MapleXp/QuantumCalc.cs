/*
 * Rounds a time span to a whole number of quantum seconds. The overloads first reduce a start/stop
 * pair or a TimeSpan to total seconds.
 */
using System;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// A central point for all quantum calculations.
	/// </summary>
	sealed class QuantumCalc
	{		
		/// <summary>private constructor to prevent from instantiation.
		/// </summary>
		private QuantumCalc()
		{
		}


		internal static TimeSpan Calculate( DateTime start, DateTime stop, PolicyQuantumFormula quantumFormula, ushort quantumSecs )
		{
			return Calculate( (stop-start).TotalSeconds, quantumFormula, quantumSecs );
		}
		
		
		internal static TimeSpan Calculate( TimeSpan ts, PolicyQuantumFormula quantumFormula, ushort quantumSecs )
		{
			return Calculate( ts.TotalSeconds, quantumFormula, quantumSecs );
		}
		
		
		/// <summary>
		/// Example with 130 s and a 60 s quantum: RoundDown gives 120, RoundMath 120 and RoundUp
		/// 180. Any other formula value leaves the seconds unrounded, and Math.Round sends halves
		/// to even, so 2.5 quanta becomes 2.
		/// </summary>
		private static TimeSpan Calculate( double seconds, PolicyQuantumFormula quantumFormula, ushort quantumSecs )
		{
			switch( quantumFormula )
			{
				case PolicyQuantumFormula.RoundDown:
					seconds = quantumSecs * Math.Floor( seconds / quantumSecs );
					break;
				case PolicyQuantumFormula.RoundMath:
					seconds = quantumSecs * Math.Round( seconds / quantumSecs );
					break;
				case PolicyQuantumFormula.RoundUp:
					seconds = quantumSecs * Math.Ceiling( seconds / quantumSecs );
					break;
			}
			
			return TimeSpan.FromSeconds( seconds );
		}
	}
}
