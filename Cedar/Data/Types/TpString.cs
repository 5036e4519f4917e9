using System;
using Cedar.IO;

namespace Cedar.Data.Types
{
	/// <summary>
	/// Type-safe (maybe) string.
	/// </summary>
	public struct TpString
	{
		/// <summary>
		/// Null value.
		/// </summary>
		/// <remarks>
		/// The default (non-argumented) constructor for value types 
		/// initializes all member variables.
		/// So we simply call such constructor to create null value.
		/// </remarks>
		public static readonly TpString Null = new TpString();

		/// <summary>
		/// Empty string value.
		/// </summary>
		/// <remarks>
		/// This is derivative null value not really used very frequently.
		/// </remarks>
		public static readonly TpString Empty = new TpString(string.Empty);

		/// <summary>
		/// Private member variable.
		/// </summary>
		/// <remarks>
		/// It is public accessible via Native property.
		/// </remarks>
		private string nativeValue;

		/// <summary>
		/// Check if the object has a null value.
		/// </summary>
		public bool IsNull
		{
			// Null is represented only by a null reference, with no separate flag, so Empty is a
			// valid value distinct from Null.
			get { return nativeValue == null; }
		}

		/// <summary>
		/// Check if the object has a not-null value.
		/// </summary>
		public bool IsValid
		{
			get { return nativeValue != null; }
		}

		/// <summary>
		/// Access the value in the form of string.
		/// </summary>
		public string Native
		{
			// Both read and write go through StringEx.Normalize, so Native may differ from the
			// stored nativeValue depending on that helper.
			get { return StringEx.Normalize(nativeValue); }
			set { nativeValue = StringEx.Normalize(value); }
		}

		/// <summary>
		/// Access the value in the form of System.Object
		/// so that it can be passed directly to ADO.NET.
		/// </summary>
		/// <value>
		/// If the object is valid: Native.
		/// Otherwise: System.DBNull.Value.
		/// </value>
		public object NativeDb
		{
			get
			{
				// NativeDb returns the raw field, not Normalize's output, so the database may see
				// a different string than Native.
				return (nativeValue == null)?
					System.DBNull.Value : (object)nativeValue;
			}
		}

		/// <summary>
		/// Constructor to create a value from
		/// untyped round-trip which is usually
		/// coming from ADO.NET level.
		/// </summary>
		/// <param name="init">
		/// DBNull for null value;
		/// string egz for not-null values.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if init is of invalid type.
		/// </exception>
		public TpString(object init)
		{
			// Unlike the other Tp types, a C# null is accepted here and becomes Null, as does
			// DBNull.
			if (init == null  ||  init is System.DBNull)
			{
				nativeValue = null;
			}
			else if (init is String)
			{
				nativeValue = (string)init;
			}
			else
			{
				throw new CoreException(
					CoreExceptionCode.InvalidArgTypeInCtor,
					typeof(TpString).Name,
					init.GetType().Name
				);
			}
		}

		/// <summary>
		/// Get the length of the string represented in this object.
		/// </summary>
		/// <value>Zero # if the value IsNull.</value>
		public int Length
		{
			get 
			{ 
				// Returns 0 for both Null and Empty, so Length cannot tell them apart; use IsNull
				// for that.
				return (nativeValue == null)? 0 : nativeValue.Length;
			}
		}

		/// <summary>
		/// Implicit conversion operator to permit
		/// implicit string -> TpString convertion.
		/// </summary>
		/// <param name="str">Source string.</param>
		/// <returns>Converted value.</returns>
		public static implicit operator TpString(string str)
		{
			// A null string converts to Null, since the object constructor accepts null.
			return new TpString(str);
		}

		/// <summary>
		/// Equvalence comparation
		/// </summary>
		/// <param name="op1">1st operand</param>
		/// <param name="op2">2nd operand</param>
		/// <returns>op1 == op2?</returns>
		public static bool operator==(TpString op1, TpString op2)
		{
			// Null equals only Null, so Null != Empty even though both have Length 0.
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
		public static bool operator!=(TpString op1, TpString op2)
		{
			return !(op1 == op2);
		}

		public override bool Equals(object obj)
		{
			// If parameter is null or not TpString, return false
			if (obj == null  ||  obj.GetType() != this.GetType())
				return false;

			// Return true if the fields match
			return (this == (TpString)obj);
		}

		public override int GetHashCode()
		{
			// Hashes the raw field, not the normalized Native used by ==.
			return (nativeValue == null)? 0 : nativeValue.GetHashCode();
		}

	}
}
