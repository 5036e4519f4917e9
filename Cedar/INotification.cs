using System;

namespace Cedar
{
	/// <summary>
	/// Result of an operation or a business call, shown to the user by the notifier.
	/// </summary>
	public interface INotification
	{
		NotificationType NotificationType { get; }

		/// <summary>
		/// True for OperationSuccess only.
		/// </summary>
		bool Successful { get; }

		/// <summary>
		/// Opposite of Successful: failures, cancellation and unhandled exceptions.
		/// </summary>
		bool NotSuccessful { get; }

		bool HasMessage { get; }
		string Message { get; }

		bool HasException { get; }
		Exception Exception { get; }
	}
}
