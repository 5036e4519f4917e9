using System;
using System.Xml.Serialization;
using Cedar.IO;

namespace Cedar.Data.Types
{
	/// <summary>
	/// Type-safe (maybe) int.
	/// Internally based on standard value type Int32.
	/// </summary>
	[Serializable()]
	public struct TpInt32
	{
		/// <summary>
		/// Null value.
		/// </summary>
		/// <remarks>
		/// The default (non-argumented) constructor for value types 
		/// initializes all member variables.
		/// So we simply call such constructor to create null value.
		/// </remarks>
		public static readonly TpInt32 Null = new TpInt32();

		/// <summary>
		/// Private member variables.
		/// </summary>
		/// <remarks>
		/// They are public accessible via properties.
		/// </remarks>
		private bool isValid;
		/// <summary>
		/// Kept at 0 while null; Serializer still writes this zero with isValid false.
		/// </summary>
		private Int32 nativeValue;

		/// <summary>
		/// Check if the object has a null value.
		/// </summary>
		[XmlIgnore()]
		public bool IsNull
		{
			get { return !isValid; }
		}

		/// <summary>
		/// Check if the object has a not-null value.
		/// </summary>
		[XmlIgnore()]
		public bool IsValid
		{
			get { return isValid; }
		}

		/// <summary>
		/// Access the value in the form of Int32.
		/// </summary>
		/// <exception cref="CoreException">
		/// Thrown if attempt to get a value that IsNull.
		/// </exception>
		[XmlIgnore()]
		public Int32 Native
		{
			get
			{
				// Fails for a null value instead of returning 0.
				Dbg.ConditionNegative(isValid, "Cannot get the native value; current value is null");
				return nativeValue;
			}

			set
			{
				this.nativeValue = value;
				this.isValid = true;
			}
		}

		/// <summary>
		/// Access the value in the form of System.Object
		/// so that it can be passed directly to ADO.NET.
		/// </summary>
		/// <value>
		/// If the object is valid: value of Native.
		/// Otherwise: System.DBNull.Value.
		/// </value>
		[XmlIgnore()]
		public object NativeDb
		{
			get
			{
				// Boxing as Int32 keeps the provider parameter type as int; null goes out as
				// DBNull.Value.
				return isValid ? (object)nativeValue : System.DBNull.Value;
			}
		}

		/// <summary>
		/// Constructor to create a value from
		/// untyped round-trip which is usually
		/// coming from ADO.NET level.
		/// </summary>
		/// <param name="init">
		/// DBNull for null value;
		/// Int32 egz for not-null values.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if init is of invalid type.
		/// </exception>
		public TpInt32(object init)
		{
			// A C# null reaches the else branch and fails on init.GetType(), so callers must pass
			// DBNull for missing values.
			if (init is System.DBNull)
			{
				isValid = false;
				nativeValue = 0;
			}
			else if (init is Int32)
			{
				isValid = true;
				// Only an exact boxed Int32 unboxes here; a boxed Int64 or Decimal from the
				// database takes the throwing branch.
				nativeValue = (Int32)init;
			}
			else
			{
				throw new CoreException( 
					CoreExceptionCode.InvalidArgTypeInCtor,
					typeof(TpInt32).Name,
					init.GetType().Name
				);
			}
		}

		/// <summary>
		/// Wrapper struct that contains serializable
		/// representation of TpInt32.
		/// </summary>
		/// <remarks>
		/// This wrapper is necessary because TpInt32 type
		/// is non-serializable. 
		/// </remarks>
		public struct SerializeStructTpInt32
		{
			public bool isValid;
			public int nativeValue;

			public SerializeStructTpInt32(bool valid, int val)
			{
				isValid = valid;
				nativeValue = val;
			}
		}

		/// <summary>
		/// Serializer property.
		/// Provides serializable represention of TpInt32.
		/// </summary>
		public TpInt32.SerializeStructTpInt32 Serializer
		{
			get
			{ 
				// Both fields are exposed because IsNull and Native are XmlIgnore; this pair is
				// the only XML form of a TpInt32.
				return new TpInt32.SerializeStructTpInt32(isValid, nativeValue); 
			}

			set 
			{ 
				this.isValid = value.isValid;
				this.nativeValue = value.nativeValue; 
			}
		}

		/// <summary>
		/// Special constructor to create a value from string.
		/// </summary>
		/// <param name="initStr">String to be parsed (may be null or empty)</param>
		/// <exception cref="CoreException">
		/// Thrown if string is not null (not empty) 
		/// but not convertable to Int32.
		/// </exception>
		public static TpInt32 FromString(string initStr)
		{
			// Process the special cases (null initializations)
			if (initStr == null)
				return TpInt32.Null;

			// Trimming first means " 42 " parses as 42 and blank input gives Null rather than an
			// error.
			string str = initStr.Trim();
			if (str == string.Empty)
				return TpInt32.Null;

			// Try to parse the string
			try
			{
				// Int32.Parse throws FormatException for text like "12a" and OverflowException
				// past 2147483647; both become CoreException.
				return new TpInt32(Int32.Parse(str));
			}
			catch (Exception ex)
			{
				throw new CoreException(CoreExceptionCode.InvalidArgIniStr, ex, 
					typeof(TpInt32).Name, initStr );
			}
		}

		/// <summary>
		/// Constructor to create a value from Int32.
		/// </summary>
		public TpInt32(Int32 init)
		{
			isValid = true;
			nativeValue = init;
		}

		/// <summary>
		/// Equvalence comparation
		/// </summary>
		/// <param name="op1">1st operand</param>
		/// <param name="op2">2nd operand</param>
		/// <returns>op1 == op2?</returns>
		public static bool operator==(TpInt32 op1, TpInt32 op2)
		{
			// Null equals null, and a null never equals a valid value, including a valid 0.
			if (op1.IsNull  &&  op2.IsNull)
				return true;

			if (op1.IsValid  &&  op2.IsValid)
				return op1.Native == op2.Native;

			return false;
		}

		/// <summary>
		/// Difference comparation
		/// </summary>
		/// <param name="op1">1st operand</param>
		/// <param name="op2">2nd operand</param>
		/// <returns>op1 != op2?</returns>
		public static bool operator!=(TpInt32 op1, TpInt32 op2)
		{
			return !(op1 == op2);
		}

		public override bool Equals(object obj)
		{
			// If parameter is null or not TpInt32, return false
			if (obj == null  ||  obj.GetType() != this.GetType())
				return false;

			// Return true if the fields match
			return (this == (TpInt32)obj);
		}

		public override int GetHashCode()
		{
			// Null and a valid 0 share hash 0; equality still separates them.
			return (this.IsValid ? nativeValue : 0).GetHashCode();
		}
	}
}
