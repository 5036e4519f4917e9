using System;
using System.Reflection;

namespace Cedar.Reflection
{
	/// <summary>
	/// Helps to call types/objects by strings (reflected type information).
	/// </summary>
	public class MethodCaller
	{
		/// <summary>
		/// Information about method to be called.
		/// </summary>
		private MethodInfo methodInfo = null;

		/// <summary>
		/// Constructor.
		/// Should be used if the type to be referenced
		/// derives (directly or indirectly) from 
		/// current (callers' assembly).
		/// Identifies the method to be called by
		/// providing a type and method name as strings. 
		/// </summary>
		/// <param name="refType">Referring type.</param>
		/// <param name="methodName">Name of method to be called.</param>
		/// <param name="callParamTypes">Types of params of the called method.</param>
		/// <exception cref="System.ApplicationException">
		/// Method not found.
		/// </exception>
		public MethodCaller(Type refType, string methodName, params Type[] callParamTypes)
		{
			// Get the method using reflection
			BindingFlags flags = BindingFlags.Instance |
				BindingFlags.Public |
				BindingFlags.NonPublic;

			// Only instance methods are searched (public and non-public), so a static method of
			// that name is not found by this constructor.
			this.methodInfo = refType.GetMethod(methodName, flags, null, callParamTypes, null);

			// Check we have this method
			if (this.methodInfo == null)
			{
				// A null result may also mean the parameter types do not match exactly, because
				// overloads are resolved by callParamTypes.
				throw new CoreException( 
					CoreExceptionCode.MethodNotDefined,
					refType.ToString(), 
					methodName);
			}
		}

		/// <summary>
		/// Constructor.
		/// Should be used to call types from different
		/// assembly (maybe obfuscated) in relation to
		/// current (callers' assembly).
		/// Identifies the method to be called by
		/// providing an assembly, full type name (with
		/// namespaces specified) and a method name as strings. 
		/// </summary>
		/// <param name="refAssembly">Assembly to reference.</param>
		/// <param name="typeName">
		/// Referring type. Must be a full name including namespaces.
		/// </param>
		/// <param name="methodName">Name of method to be called.</param>
		/// <param name="callParamTypes">Types of params of the called method.</param>
		/// <exception cref="System.ApplicationException">
		/// Type or method not found.
		/// </exception>
		public MethodCaller(Assembly refAssembly, 
			string typeName, 
			string methodName, 
			params Type[] callParamTypes)
		{
			// Check we have this type
			Type refType = refAssembly.GetType(typeName);
			// Assembly.GetType returns null for an unknown name instead of throwing, so the check
			// is needed; typeName must be namespace-qualified.
			if (refType == null)
			{
				throw new CoreException(CoreExceptionCode.InvalidTypeName, typeName);
			}

			// Get the method using reflection
			BindingFlags flags = BindingFlags.Static |
				BindingFlags.NonPublic |
				BindingFlags.Public;

			// This constructor searches only static methods, so it pairs with InvokeStatic, as the
			// other constructor pairs with InvokeInstance.
			this.methodInfo = refType.GetMethod(methodName, flags, null, callParamTypes, null);

			// Check we have this method
			if (this.methodInfo == null)
			{
				throw new CoreException(
					CoreExceptionCode.MethodNotDefined,
					typeName, 
					methodName);
			}
		}

		/// <summary>
		/// Call a method (by strings) in caller's assembly,
		/// provide the actual parameters to be used for the method. 
		/// </summary>
		/// <param name="refObject">Reference object in context of which to call the method.</param>
		/// <param name="actualParams">Params of the called method.</param>
		/// <returns>Return value of the called method.</returns>
		public object InvokeInstance(object refObject, params object[] actualParams)
		{
			// Exceptions thrown by the target come back wrapped in TargetInvocationException from
			// MethodInfo.Invoke.
			return this.methodInfo.Invoke(refObject, actualParams);
		}

		/// <summary>
		/// Call a method (by strings) in caller's assembly,
		/// provide the actual parameters to be used for the method. 
		/// </summary>
		/// <param name="actualParams">Params of the called method.</param>
		/// <returns>Return value of the called method.</returns>
		public object InvokeStatic(params object[] actualParams)
		{
			// The null target works only for a static method, as found by the assembly-based
			// constructor.
			return this.methodInfo.Invoke(null, actualParams);
		}
		
	}
}
