using System;

namespace Cedar
{
	/// <summary>
	/// Base of all exceptions thrown by the Cedar framework.
	/// </summary>
	public class CedarException : ApplicationException
	{
		public CedarException(string message)
			: base(message)
		{}

		public CedarException(string message, Exception innerException)
			: base(message, innerException)
		{}
	}
}
