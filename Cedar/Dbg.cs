using System;

namespace Cedar
{
	/// <summary>
	/// Debug checks. A failed check throws CedarException in DEBUG builds;
	/// in RELEASE builds the checks do nothing and execution goes on.
	/// </summary>
	public sealed class Dbg
	{
		private Dbg() {/*With no instances*/}

		/// <summary>
		/// Fails when the condition is false.
		/// </summary>
		public static void ConditionNegative(bool condition, string message)
		{
			if (!condition)
				Fail(message);
		}

		/// <summary>
		/// Fails when the condition is true.
		/// </summary>
		public static void ConditionPositive(bool condition, string message)
		{
			if (condition)
				Fail(message);
		}

		/// <summary>
		/// Always fails (a place that must never be reached).
		/// </summary>
		public static void ConditionAlwaysNegative(string message)
		{
			Fail(message);
		}

		/// <summary>
		/// Fails when the object is null.
		/// </summary>
		public static void ConditionNull(object obj, string message)
		{
			if (obj == null)
				Fail(message);
		}

		/// <summary>
		/// Fails when the object is not null.
		/// </summary>
		public static void ConditionNotNull(object obj, string message)
		{
			if (obj != null)
				Fail(message);
		}

		/// <summary>
		/// Fails when the object is not of the expected type (null passes).
		/// </summary>
		public static void ConditionInvalidType(object obj, Type expectedType)
		{
			if (obj != null  &&  !expectedType.IsInstanceOfType(obj))
				Fail(String.Format("Invalid type {0}, expected {1}", obj.GetType(), expectedType));
		}

		/// <summary>
		/// Fails when the argument is null.
		/// </summary>
		public static void ParameterIsNull(object arg, string argName)
		{
			if (arg == null)
				Fail(String.Format("Parameter {0} is null", argName));
		}

		/// <summary>
		/// Fails when the argument is null or empty.
		/// </summary>
		public static void ParameterIsVoidString(string arg, string argName)
		{
			if (StringEx.IsVoid(arg))
				Fail(String.Format("Parameter {0} is void", argName));
		}

		/// <summary>
		/// Fails when the argument is not of the expected type.
		/// </summary>
		public static void ParameterType(object arg, Type expectedType, string argName)
		{
			if (!expectedType.IsInstanceOfType(arg))
				Fail(String.Format("Parameter {0} is not {1}", argName, expectedType));
		}

		/// <summary>
		/// Fails unless the type derives from (or implements) the required base.
		/// </summary>
		public static void TypeAssignable(Type type, Type requiredBase, string name)
		{
			if (type == null  ||  !requiredBase.IsAssignableFrom(type))
				Fail(String.Format("Type of {0} is not {1}", name, requiredBase));
		}

		private static void Fail(string message)
		{
#if DEBUG
			throw new CedarException("Debug check failed: " + message);
#endif
		}
	}
}
