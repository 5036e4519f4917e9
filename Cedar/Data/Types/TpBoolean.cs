using System;
using System.Xml.Serialization;
using Cedar.IO;

namespace Cedar.Data.Types
{
	/// <summary>
	/// Type-safe (maybe) boolean.
	/// Internally based on standard value type Boolean.
	/// </summary>
	public struct TpBoolean
	{
		/// <summary>
		/// Null value.
		/// </summary>
		/// <remarks>
		/// The default (non-argumented) constructor for value types 
		/// initializes all member variables.
		/// So we simply call such constructor to create null value.
		/// </remarks>
		public static readonly TpBoolean Null = new TpBoolean();

		/// <summary>
		/// Private member variables.
		/// </summary>
		/// <remarks>
		/// They are public accessible via properties.
		/// </remarks>
		private bool isValid;
		/// <summary>
		/// Null is the zero-filled struct: isValid false, so a default TpBoolean, field or array
		/// element, reads as null rather than false.
		/// </summary>
		private bool nativeValue;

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
		/// Access the value in the form of Boolean.
		/// </summary>
		/// <exception cref="System.ApplicationException">
		/// Thrown if attempt to get a value that IsNull.
		/// </exception>
		public bool Native
		{
			get
			{
				// Dbg is expected to raise when isValid is false, so reading Native on a null
				// value fails instead of returning the default false.
				Dbg.ConditionNegative(isValid, "Cannot get the native value; current value is null");
				return nativeValue;
			}

			set
			{
				this.nativeValue = value;
				// Assigning Native is the only way to turn a null instance valid after
				// construction.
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
				// Boxing the bool lets the result go straight into an ADO.NET parameter; a null
				// value becomes DBNull.Value, not false.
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
		/// Boolean egz for not-null values.
		/// </param>
		/// <exception cref="CoreException">
		/// Thrown if init is of invalid type.
		/// </exception>
		public TpBoolean(object init)
		{
			// A C# null is not DBNull, so it falls through to the else branch, where
			// init.GetType() fails on null instead of producing a null value.
			if (init is System.DBNull)
			{
				isValid = false;
				nativeValue = false;
			}
			else if (init is bool)
			{
				isValid = true;
				nativeValue = (bool)init;
			}
			else
			{
				// Any other type is rejected, including integers from bit columns, so callers must
				// convert to bool first.
				throw new CoreException( 
					CoreExceptionCode.InvalidArgTypeInCtor,
					typeof(TpBoolean).Name,
					init.GetType().Name
				);
			}
		}

		/// <summary>
		/// Constructor to create a value from Boolean.
		/// </summary>
		public TpBoolean(bool init)
		{
			isValid = true;
			nativeValue = init;
		}

		/// <summary>
		/// Implicit conversion operator to permit
		/// implicit bool -> TpBoolean convertion.
		/// </summary>
		/// <param name="val">Source value.</param>
		/// <returns>Converted value.</returns>
		public static implicit operator TpBoolean(Boolean val)
		{
			return new TpBoolean(val);
		}
	}
}
