using System;
using System.Resources;
using System.Collections;
using System.IO;

namespace Cedar.Services 
{
	/// <summary>
	/// Provide access to string resources.
	/// </summary>
	internal sealed class ResourcesProvider : IResourcesProvider
	{
		/// <summary>
		/// Cache one resource storage per each type.
		/// </summary>
		private Hashtable storageCollection = new Hashtable();


		/// <summary>
		/// Private because instances of this type can only
		/// be created by ApplicationCore.
		/// </summary>
		private ResourcesProvider() {}


		/// <summary>
		/// Obtain instance of resource storage.
		/// </summary>
		/// <param name="type">
		/// Type whose assembly must be searched for resources.
		/// Type's namespace should match resource namespace in the
		/// assembly.
		/// </param>
		/// <returns>Resource storage (reference to)</returns>
		/// <remarks>
		/// Resource storage wrapper objects are identified by types
		/// and cached, thus always returning one instance/reference for
		/// each supplied type.
		/// 
		/// In fact, all our applications use only single resource storage
		/// at a time, referenced by the application type.
		/// 
		/// This method will never return null (reference is always valid).
		/// </remarks>
		public IResStorage GetStorage(Type type)
		{
			// Hashtable returns null for a missing key, and the as cast also gives null for a
			// non-storage entry; both lead to a new storage.
			IResStorage result = storageCollection[type] as IResStorage;

			if (result == null)
			{
				result = new ResStorage(type);
				// Keyed by Type, so each type gets one ResStorage and one lazily made
				// ResourceManager. There is no locking around this check and store.
				storageCollection[type] = result;
			}

			return result;
		}
	}


	/// <summary>
	/// Wraps a specific resource storage to provide
	/// convenient access to resources contained in it.
	/// </summary>
	internal sealed class ResStorage : IResStorage
	{
		/// <summary>
		/// Reference to OPTIONAL preprocessor.
		/// </summary>
		private IResFormatPreprocessor preprocessor;

		/// <summary>
		/// Reference to storage manager object created lazily.
		/// </summary>
		private ResourceManager resManager;

		/// <summary>
		/// Type which identifies the assembly to reference.
		/// </summary>
		private Type referenceType;


		/// <summary>
		/// Constructor.
		/// For parameters see GetStorage() method.
		/// </summary>
		public ResStorage(Type refType)
		{
			// The ResourceManager is not built here; it is made on first lookup, so creating the
			// storage costs nothing.
			this.resManager = null;
			this.preprocessor = null;
			this.referenceType = refType;
		}

		/// <summary>
		/// Find string resource matching supplied code.
		/// </summary>
		/// <param name="resCode">Resource code/ident as string.</param>
		/// <returns>
		/// Reference to resource string if found, otherwise null.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if resource is not found.
		/// </exception>
		/// <remarks>
		/// Note, exception is thrown only if the resource is not found.
		/// If empty string is returned, the exception is not thrown But result
		/// is obviously invalid (empty).
		/// </remarks>
		public string GetString(string resCode)
		{
			string result = GetResString(resCode);
			// IsVoid treats an empty resource like a missing one here, so both throw.
			if (StringEx.IsVoid(result))
			{
				throw new CoreException(
					CoreExceptionCode.ResourceStringNotFound,
					resCode,
					referenceType.FullName
				);
			}

			return result;
		}

		/// <summary>
		/// Find string resource matching supplied code.
		/// </summary>
		/// <param name="resNumber">Resource code/ident as integer number.</param>
		/// <returns>
		/// Reference to resource string if found, otherwise null.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if resource is not found.
		/// </exception>
		/// <remarks>
		/// Note, exception is thrown only if the resource is not found.
		/// If empty string is returned, the exception is not thrown But result
		/// is obviously invalid (empty).
		/// 
		/// This overload is calling the same overload accepting resource
		/// code as string. This is just a convenient way to invoke resource
		/// retrieval by providing numeric ident of string resource.
		/// </remarks>
		public string GetString(int resNumber)
		{
			// Numeric keys are the decimal text of the number; resource 2 is looked up under "2".
			return GetString(resNumber.ToString());
		}

		/// <summary>
		/// Find string resource matching supplied code.
		/// </summary>
		/// <param name="resCode">Resource code/ident as string.</param>
		/// <returns>
		/// Reference to resource string if found, otherwise null.
		/// </returns>
		/// <remarks>
		/// Note, no exceptions involved in this version of string resource access.
		/// If no resource found, null will be returned. This allows optional
		/// resource access. In fact, method just returns the raw result of the
		/// underlying ResourceManager-based string access.
		/// </remarks>
		public string GetStringOpt(string resCode)
		{
			return GetResString(resCode);
		}

		/// <summary>
		/// Retrieve string resource using optional resource manager.
		/// </summary>
		/// <param name="resCode">Resource code/ident as string.</param>
		/// <returns>
		/// Reference to resource string if found, otherwise null.
		/// </returns>
		/// <remarks>
		/// RM instance is created lazily the first time it's needed and never
		/// changes while this ResStorage object exists. Logically, ResStorage
		/// cannot be initialized with different type reference after construction.
		/// </remarks>
		private string GetResString(string resCode)
		{
			// Create resource manager if not yet created
			if (resManager == null)
				resManager = new ResourceManager(referenceType);

			// Interpret case when RM not set to validate type provided
			//	- leave it up to the .NET Framework to handle this situation

			// Simply get a resource
			return resManager.GetString(resCode);
		}

		/// <summary>
		/// Find embedded binary resource and return as stream.
		/// </summary>
		/// <param name="resourceName">
		/// Resource name: any relative path against 
		/// namespace where referenced type is located.
		/// </param>
		/// <returns>
		/// Reference to resource stream if found, otherwise null.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if resource is not found.
		/// </exception>
		/// <remarks>
		/// This method provides way for access to binary resources
		/// embedded in the executable directly, not using ResourceManager
		/// and not providing any culture-awareness functionality.
		/// 
		/// Nonetheless this is especially useful for access to dynamic
		/// string resources accessible as a default XML file.
		/// </remarks>
		public Stream GetResourceStream(string resourceName)
		{
			// Get a resource as stream against referenced type
			Stream result = this.referenceType.Assembly.GetManifestResourceStream(
				string.Format("{0}.{1}", this.referenceType.Namespace, resourceName)
			);

			// Check result
			if (result == null)
			{
				// Failed to retrieve resource (couldn't locate)
				//	so throw exception to show the problem...
				throw new CoreException(
					CoreExceptionCode.ResourceStreamNotFound,
					resourceName,
					this.referenceType.Namespace
				);
			}

			// Return valid stream instance
			return result;
		}

		/// <summary>
		/// Find string resource matching supplied code and
		/// call String.Format() with the obtained format 
		/// string and parameters supplied.
		/// </summary>
		/// <param name="resCode">Resource code/ident as string.</param>
		/// <param name="formatParameters">Formatting parameters.</param>
		/// <returns>
		/// Output of String.Format() call with the found format string and
		/// parameters supplied.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if resource is not found.
		/// </exception>
		/// <remarks>
		/// This method is especially useful for error/exception/event logging.
		/// 
		/// Notes:
		///		1. Exception is thrown only if the resource is not found.
		///		   If empty string is found, the exception is not thrown, but result
		///		   is obviously invalid (empty).
		///		2. Size of formatParameters array could be zero.
		///		3. Preprocessor, if attached, can provide additional formatting model.
		/// </remarks>
		public string FormatText(
			string resCode, 
			params object[] formatParameters
		)
		{
			// Missing or empty formats throw before the preprocessor runs.
			string resString = GetResString(resCode);
			if (StringEx.IsVoid(resString))
			{
				throw new CoreException(
					CoreExceptionCode.ResourceFormatNotFound,
					resCode,
					this.referenceType.FullName
				);
			}

			// Check for available preprocessor
			if (preprocessor != null)
			{
				// The preprocessor may rewrite the format string before String.Format; the
				// parameters are passed along unchanged.
				resString = preprocessor.PreprocessFormatter(
					resString, 
					formatParameters
				);
			}

			// String.Format throws FormatException when the text has a placeholder index beyond
			// formatParameters.
			return String.Format(resString, formatParameters);
		}

		/// <summary>
		/// Find string resource matching supplied code and
		/// call String.Format() with the obtained format 
		/// string and parameters supplied.
		/// </summary>
		/// <param name="resNumber">Resource code/ident as integer number.</param>
		/// <param name="formatParameters">Formatting parameters.</param>
		/// <returns>
		/// Output of String.Format() call with the found format string and
		/// parameters supplied.
		/// </returns>
		/// <exception cref="CoreException">
		/// Thrown if resource is not found.
		/// </exception>
		/// <remarks>
		/// Note, exception is thrown only if the resource is not found.
		/// If empty string is found, the exception is not thrown, But result
		/// is obviously invalid (empty).
		/// 
		/// This overload is calling the same overload accepting resource
		/// code as string. This is just a convenient way to invoke resource
		/// retrieval by providing numeric ident of string resource.
		/// </remarks>
		public string FormatText(
			int resNumber, 
			params object[] formatParameters
		)
		{
			// Same numeric-to-string key convention as GetString(int).
			return FormatText(resNumber.ToString(), formatParameters);
		}


		/// <summary>
		/// Property accessing reference to resource preprocessor.
		/// </summary>
		public IResFormatPreprocessor Preprocessor
		{
			get 
			{ 
				return this.preprocessor; 
			}

			set
			{
				this.preprocessor = value;
			}
		}
		
	}
}
