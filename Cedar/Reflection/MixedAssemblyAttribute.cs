using System;
using Cedar.IO;

namespace Cedar.Reflection
{
	/// <summary>
	/// Marks assembly-triggered context initialization.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class MixedAssemblyAttribute : Attribute
	{
		/// <summary>
		/// Reference to initialization class.
		/// Access is via property for read-only.
		/// </summary>
		private Type initializationClass;

		/// <summary>
		/// Reference to initialization class.
		/// Read-only property.
		/// </summary>
		public Type InitializationClass
		{
			get { return this.initializationClass; }
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="iniClass">Reference to initialization class.</param>
		/// <exception cref="System.ArgumentException">
		/// Thrown if iniClass is null.
		/// </exception>
		public MixedAssemblyAttribute(Type iniClass)
		{
			// The null check comes before the store, so InitializationClass is never null.
			Dbg.ParameterIsNull(iniClass, "iniClass");

			this.initializationClass = iniClass;
		}
	}
}
