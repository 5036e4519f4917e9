using System;
using System.Reflection;

namespace Cedar.Reflection
{
	/// <summary>
	/// Extends System.Attribute class.
	/// </summary>
	public sealed class AttributeEx
	{
		/// <summary>
		/// Private because the class has only
		/// static members.
		/// </summary>
		private AttributeEx()
		{
		}

		/// <summary>
		/// Search attributes that are marked with supplied attribute 
		/// type and located in supplied assembly.
		/// Expect zero or 1 attributes: throw exception if more found.
		/// </summary>
		/// <param name="assemblyInstance">Assembly to search.</param>
		/// <param name="attributeType">Attribute to search.</param>
		/// <param name="inherit">Whether to look up the attribute upper in the hierarchy</param>
		/// <returns>
		/// Attribute object that was found or null (but not an exception) 
		/// if nothing was found.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if more than one attribute is found.
		/// </exception>
		public static object GetSingleAttribute(
			Assembly assemblyInstance, 
			Type attributeType,
			bool inherit
		)
		{
			// Get all the attributes of the specified type
			object[] attrs = assemblyInstance.GetCustomAttributes(attributeType, inherit);

			// Verify we have no more than one attribute
			VerifySingleAttribute(attrs, attributeType);

			// Return the found attribute object
			return attrs.Length < 1  ?
				null : // Nothing was found
				attrs[0];
		}

		/// <summary>
		/// Verify there is 0 or 1 attribute of specified type.
		/// </summary>
		/// <param name="attrs">Array of attribute to verify (cannot be null)</param>
		/// <param name="attributeType">Type of the attribute to verify (cannot be null)</param>
		/// <exception cref="CoreException">
		/// Thrown if we have more than one attribute of type supplied.
		/// </exception>
		private static void VerifySingleAttribute(object[] attrs, Type attributeType)
		{
			// Zero or one attribute is allowed; two or more throw, and the message reports the
			// count.
			if (attrs.Length > 1)
			{
				throw new CoreException( 
					CoreExceptionCode.InvalidAttrDuplicated,
					attributeType.Name, attrs.Length.ToString());
			}
		}
	}
}
