using System;
using Cedar.IO;

namespace Cedar.Data.Types
{
	/// <summary>
	/// Type-safe (maybe) short.
	/// Internally based on standard value type Int16.
	/// </summary>
	public struct TpInt16
	{
		/// <summary>
		/// Null value.
		/// </summary>
		/// <remarks>
		/// The default (non-argumented) constructor for value types 
		/// initializes all member variables.
		/// So we simply call such constructor to create null value.
		/// </remarks>
		public static readonly TpInt16 Null = new TpInt16();

		/// <summary>
		/// Private member variables.
		/// </summary>
		/// <remarks>
		/// They are public accessible via properties.
		/// </remarks>
		private bool isValid;
		/// <summary>
		/// Left at 0 for null, so the hash of null equals the hash of a valid 0; equality still
		/// tells them apart.
		/// </summary>
		private Int16 nativeValue;

		/// <summary>
		/// Check if the object has a null value.
		/// </summary>
		public bool IsNull
		{
			get { return !isValid; }
		}

		/// <summary>
		/// Check if the object has a not-null value.
		/// </summary>
		public bool IsValid
		{
			get { return isValid; }
		}

		/// <summary>
		/// Access the value in the form of Int16.
		/// </summary>
		/// <exception cref="System.ApplicationException">
		/// Thrown if attempt to get a value that IsNull.
		/// </exception>
		public Int16 Native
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
		public object NativeDb
		{
			get
			{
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
		/// Int16 egz for not-null values.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if init is of invalid type.
		/// </exception>
		public TpInt16(object init)
		{
			if (init is System.DBNull)
			{
				isValid = false;
				nativeValue = 0;
			}
			else if (init is Int16)
			{
				isValid = true;
				nativeValue = (Int16)init;
			}
			else
			{
				// Only a boxed Int16 is accepted; a boxed Int32 holding a small number still
				// throws here.
				throw new CoreException( 
					CoreExceptionCode.InvalidArgTypeInCtor,
					typeof(TpInt16).Name,
					init.GetType().Name
				);
			}
		}

		/// <summary>
		/// Special constructor to create a value from string.
		/// </summary>
		/// <param name="initStr">String to be parsed (may be null or empty)</param>
		/// <exception cref="CoreException">
		/// Thrown if string is not null (not empty) 
		/// but not convertable to Int16.
		/// </exception>
		public static TpInt16 FromString(string initStr)
		{
			// Process the special cases (null initializations)
			if (initStr == null)
				return TpInt16.Null;

			// Whitespace-only input counts as empty, so "  " gives Null and not an error.
			string str = initStr.Trim();
			if (str == string.Empty)
				return TpInt16.Null;

			// Try to parse the string
			try
			{
				// Int16.Parse uses the current culture and throws OverflowException beyond
				// -32768..32767, for example "40000"; that is wrapped below.
				return new TpInt16(Int16.Parse(str));
			}
			catch (Exception ex)
			{
				// The untrimmed initStr is reported, so the message shows exactly what the caller
				// passed.
				throw new CoreException(CoreExceptionCode.InvalidArgIniStr, ex, 
					typeof(TpInt16).Name, initStr );
			}
		}

		/// <summary>
		/// Constructor to create a value from Int16.
		/// </summary>
		public TpInt16(Int16 init)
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
		public static bool operator==(TpInt16 op1, TpInt16 op2)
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
		public static bool operator!=(TpInt16 op1, TpInt16 op2)
		{
			return !(op1 == op2);
		}

		public override bool Equals(object obj)
		{
			// If parameter is null or not TpInt16, return false
			if (obj == null  ||  obj.GetType() != this.GetType())
				return false;

			// Return true if the fields match
			return (this == (TpInt16)obj);
		}

		public override int GetHashCode()
		{
			// Null hashes like a valid 0; that is allowed because equal values still get equal
			// hashes.
			return (this.IsValid ? nativeValue : (Int16)0).GetHashCode();
		}
	}
}
