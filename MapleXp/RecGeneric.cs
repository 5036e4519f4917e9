using System;
using Cedar;

namespace MapleXp
{
	/// <summary>
	/// This class serves as the skeleton for all further record handling classes.
	/// </summary>
	class RecGeneric
	{
		private RecMode recMode;
		private VxBusiness	vxBusinessCore;




		protected RecMode Mode
		{
			get
			{
				return recMode;
			}
			set
			{
				recMode = value;
			}
		}


		protected VxBusiness VxBusiness
		{
			get
			{
				return vxBusinessCore;
			}

		}



		/// <summary>A protected constructor to prevent explicit instantiation.
		/// </summary>
		protected RecGeneric( VxBusiness business, RecMode mode )
		{
			vxBusinessCore  = business;
			recMode         = mode;
		}


		/// <summary>
		/// Passes if the current mode is any one of the flags in allowedModes; a record in mode
		/// None never passes.
		/// </summary>
		protected void CheckMode( RecMode allowedModes )
		{
			Dbg.ConditionNegative( (allowedModes & this.recMode) != 0, "invalid record mode: " + this.recMode.ToString() );
		}





		/// <summary>To make the QueryRecMode visible for the various classes that use it to create their
		/// instances we provide a simple mapping.
		/// </summary>
		protected static RecMode QueryModeToRecMode( QueryRecMode queryMode )
		{
			// Browse maps to BrowseInList, Modify to Existing and Internal to Internal; New and
			// the saved modes are never produced here.
			switch( queryMode )
			{
				case QueryRecMode.Browse:
					return RecMode.BrowseInList;

				case QueryRecMode.Modify:
					return RecMode.Existing;

				case QueryRecMode.Internal:
					return RecMode.Internal;

				default:
					// An unknown value asserts and falls back to None, which then fails every
					// later CheckMode.
					Dbg.ConditionAlwaysNegative( "Unknown QueryRecMode" );
					return RecMode.None;
			}
		}





		#region interior classes

		/// <summary>
		/// Flags so that several allowed modes can be combined for one check; each value must stay
		/// a distinct single bit.
		/// </summary>
		[Flags]
		internal enum RecMode
		{
			None 			= 0x00,
			BrowseInList 	= 0x01,
			New 			= 0x02,
			NewSaved		= 0x04,
			Existing		= 0x08,
			ExistingSaved	= 0x10,
			Internal		= 0x20,
		}
		#endregion
	}
}
