/*
 * Builds the business object for a caller-supplied loopback, pairing it with a freshly constructed
 * configuration on every call.
 */
using MapleXp;

namespace MapleXp
{
	/// <include file='MapleXp.xml' path='MapleXp/VxBusinessFactory/Entry[@name="Class.VxBusinessFactory"]/*' />
	public class VxBusinessFactory
	{
		/// <summary>
		/// The private constructor prevents instantiation, leaving the static CreateInstance as the
		/// only member to use.
		/// </summary>
		private VxBusinessFactory()
		{
		}

		/// <include file='MapleXp.xml' path='MapleXp/VxBusinessFactory/Entry[@name="Method.CreateInstance1"]/*' />
		public static IxBusiness CreateInstance(IxBusinessLoopback bsLoopback)
		{
			// Each call gets its own VxConfiguration with constructor defaults, such as a
			// one-second time quantum, so instances never share settings.
			return new VxBusiness(new VxConfiguration(), bsLoopback);
		}
	}
}
