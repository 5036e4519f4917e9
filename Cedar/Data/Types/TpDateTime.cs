using System;
using System.Xml.Serialization;
using Cedar.IO;

namespace Cedar.Data.Types
{
	/// <summary>
	/// Type-safe (maybe) DateTime.
	/// 
	/// Internally based on standard value type DateTime.
	/// </summary>
	[Serializable()]
	public struct TpDateTime
	{
		/// <summary>
		/// Null value.
		/// </summary>
		/// <remarks>
		/// The default (non-argumented) constructor for value types 
		/// initializes all member variables.
		/// So we simply call such constructor to create null value.
		/// </remarks>
		public static readonly TpDateTime Null = new TpDateTime();

		/// <summary>
		/// Private member variables.
		/// </summary>
		/// <remarks>
		/// They are public accessible via properties.
		/// </remarks>
		private bool isValid;
		/// <summary>
		/// A default DateTime sits behind an invalid value; it only matters through Serializer,
		/// which copies it as is.
		/// </summary>
		private DateTime nativeValue;

		/// <summary>
		/// Typesafe DateTime.Now.
		/// </summary>
		public static TpDateTime Now
		{
			get
			{
				return new TpDateTime(DateTime.Now);
			}
		}

		/// <summary>
		/// DateTime.Now with milliseconds set to zero.
		/// </summary>
		public static TpDateTime NowSec
		{
			get
			{
				DateTime date = DateTime.Now;
				// Removing the millisecond part keeps seconds precision. For example 10:15:30.742
				// minus 742 ms gives 10:15:30.000; the tick part below one millisecond stays.
				return new TpDateTime(date.AddMilliseconds(-date.Millisecond));
			}
		}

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
		/// Access the value in the form of DateTime.
		/// </summary>
		/// <exception cref="CoreException">
		/// Thrown if attempt to get a value that IsNull.
		/// </exception>
		[XmlIgnore()]
		public DateTime Native
		{
			get
			{
				// Fails for a null value instead of returning DateTime.MinValue.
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
		/// DateTime egz for not-null values.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if init is of invalid type.
		/// </exception>
		public TpDateTime(object init)
		{
			if (init is System.DBNull)
			{
				isValid = false;
				nativeValue = new DateTime();
			}
			else if (init is DateTime)
			{
				isValid = true;
				nativeValue = (DateTime)init;
			}
			else
			{
				throw new CoreException( 
					CoreExceptionCode.InvalidArgTypeInCtor,
					typeof(TpDateTime).Name,
					init.GetType().Name
				);
			}
		}

		/// <summary>
		/// Wrapper struct that contains serializable
		/// representation of TpDateTime.
		/// </summary>
		/// <remarks>
		/// This wrapper is necessary because TpDateTime type
		/// is non-serializable. 
		/// </remarks>
		public struct SerializeStructTpDateTime
		{
			public bool isValid;
			public DateTime nativeValue;

			public SerializeStructTpDateTime(bool valid, DateTime val)
			{
				isValid = valid;
				nativeValue = val;
			}
		}

		/// <summary>
		/// Serializer property.
		/// Provides serializable represention of TpDateTime.
		/// </summary>
		public TpDateTime.SerializeStructTpDateTime Serializer
		{
			get
			{ 
				// Serializer exposes both fields so XML serialization can round-trip null, since
				// IsNull, IsValid, Native and NativeDb are all marked XmlIgnore.
				return new TpDateTime.SerializeStructTpDateTime(isValid, nativeValue); 
			}

			set 
			{ 
				// The setter copies the flag and the value as given, so a deserialized invalid
				// value may carry a non-default date; equality and hashing ignore it.
				this.isValid = value.isValid;
				this.nativeValue = value.nativeValue; 
			}
		}

		/// <summary>
		/// Constructor to create a value from DateTime.
		/// </summary>
		public TpDateTime(DateTime init)
		{
			isValid = true;
			nativeValue = init;
		}

		/// <summary>
		/// Implicit conversion operator to permit
		/// implicit DateTime -> TpDateTime convertion.
		/// </summary>
		/// <param name="val">Source value.</param>
		/// <returns>Converted value.</returns>
		public static implicit operator TpDateTime(DateTime val)
		{
			return new TpDateTime(val);
		}

		/// <summary>
		/// Equvalence comparation
		/// </summary>
		/// <param name="op1">1st operand</param>
		/// <param name="op2">2nd operand</param>
		/// <returns>op1 == op2?</returns>
		public static bool operator==(TpDateTime op1, TpDateTime op2)
		{
			// Two null values compare equal; a null and a valid value never do, whatever date the
			// valid one holds.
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
		public static bool operator!=(TpDateTime op1, TpDateTime op2)
		{
			return !(op1 == op2);
		}

		public override bool Equals(object obj)
		{
			// If parameter is null or not TpDateTime, return false
			if (obj == null  ||  obj.GetType() != this.GetType())
				return false;

			// Return true if the fields match
			return (this == (TpDateTime)obj);
		}

		public override int GetHashCode()
		{
			// Null hashes to 0, which matches equality because all nulls are equal.
			return (this.IsValid) ? nativeValue.GetHashCode() : 0;
		}
	}
}
