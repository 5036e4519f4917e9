using System;

namespace Cedar
{
	/// <summary>
	/// Implements INotification; instances are made by the static factories.
	/// </summary>
	public sealed class Notification : INotification
	{
		private NotificationType notificationType;
		private string message;
		private Exception exception;

		private Notification(NotificationType type, string message, Exception exception)
		{
			this.notificationType = type;
			this.message = message;
			this.exception = exception;
		}

		#region Factories

		/// <summary>
		/// Success without a message (no dialog is shown).
		/// </summary>
		public static INotification Success
		{
			get { return new Notification(NotificationType.OperationSuccess, null, null); }
		}

		/// <summary>
		/// Operation canceled by the user (no dialog is shown; counts as not successful).
		/// </summary>
		public static INotification Canceled
		{
			get { return new Notification(NotificationType.OperationCanceled, null, null); }
		}

		/// <summary>
		/// Success with a message the notifier shows in an information box.
		/// </summary>
		public static INotification GetInstanceOfSuccessWithMessage(string message)
		{
			return new Notification(NotificationType.OperationSuccess, message, null);
		}

		/// <summary>
		/// Failure with a message the notifier shows in an error box.
		/// </summary>
		public static INotification GetInstanceOfFailure(string message)
		{
			return new Notification(NotificationType.OperationFailure, message, null);
		}

		/// <summary>
		/// Failure with a message and the exception that caused it; the message is shown.
		/// </summary>
		public static INotification GetInstanceOfFailure(string message, Exception exception)
		{
			return new Notification(NotificationType.OperationFailure, message, exception);
		}

		/// <summary>
		/// Failure caused by an exception an operation did not handle; the notifier shows the
		/// general failure text and the exception message.
		/// </summary>
		public static INotification GetInstanceOfUnhandledOperEx(Exception exception)
		{
			return new Notification(NotificationType.OperationFailure, null, exception);
		}

		/// <summary>
		/// Exception that escaped the application.
		/// </summary>
		public static INotification GetInstanceOfUnhandledAppEx(Exception exception)
		{
			return new Notification(NotificationType.UnhandledAppException, null, exception);
		}

		#endregion

		#region INotification Members

		public NotificationType NotificationType
		{
			get { return notificationType; }
		}

		public bool Successful
		{
			get { return notificationType == NotificationType.OperationSuccess; }
		}

		public bool NotSuccessful
		{
			get { return !Successful; }
		}

		public bool HasMessage
		{
			get { return StringEx.IsProper(message); }
		}

		public string Message
		{
			get { return message; }
		}

		public bool HasException
		{
			get { return exception != null; }
		}

		public Exception Exception
		{
			get { return exception; }
		}

		#endregion
	}
}
