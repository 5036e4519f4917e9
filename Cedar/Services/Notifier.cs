using System;
using System.Diagnostics;
using Cedar.Win32.ApiCall;

namespace Cedar.Services
{
	/// <summary>
	/// Implement INotifier interface (end-user notifications mechanism).
	/// </summary>
	public class Notifier : INotifier
	{
		/// <summary>
		/// Logic of notification mechanism.
		/// </summary>
		/// <remarks>
		/// This functionality encapsulated here to allow 
		/// derived notification services to switch notification
		/// off when necessary.
		/// </remarks>
		public virtual void Notify(INotification notification)
		{
			// Process the platform independent notifiaction logic
			if (this.ShouldDisplayDialog(notification))
			{
				// A zero owner handle shows the box without a parent window. Only success gets the
				// information icon; failure and unhandled exceptions both get the error icon.
				Win32.ApiCall.User.MessageBox(
					System.IntPtr.Zero, 
					this.GetDialogBoxText(notification),
					this.GetDialogBoxCaption(notification),
					(notification.NotificationType == NotificationType.OperationSuccess) ?
					(int)Win32.ApiCall.User.MessageBoxStyle.IconInformation :
					(int)Win32.ApiCall.User.MessageBoxStyle.IconError
				);
			}
		}


		/// <summary>
		/// Logic of notification-dialog-box behaviour for this class.
		/// </summary>
		/// <remarks>
		/// This functionality encapsulated here to allow 
		/// derived notification services to switch notification
		/// off when necessary.
		/// </remarks>
		protected bool ShouldDisplayDialog(INotification notification)
		{
			// Check what notification are we dealing with
			switch (notification.NotificationType)
			{
				// Failures and unhandled exceptions always show a dialog, even with no message or
				// exception attached.
				case NotificationType.OperationFailure:
				case NotificationType.UnhandledAppException:

					// Should display message boxes all the time
					return true;

				case NotificationType.OperationSuccess:

					// Success shows a dialog only when the notification carries its own text,
					// because GetDialogBoxText has no resource fallback for success.
					if (notification.HasMessage)
					{
						// Custom message wants to be notified
						return true;
					}
					else
					{
						// No one cares about success, little program
						// logic, we just let the caller know op was successful
						return false;
					}

				case NotificationType.OperationCanceled:

					// No one cares about cancellation
					return false;

				default:
				{
					// Unknown notification
					//  report it and return display...(false in release)

					Dbg.ConditionAlwaysNegative("Unknown notification type");
					// Unknown types stay silent once the Dbg check no longer stops execution.
					return false;
				}
			}
		}

		/// <summary>
		/// Logic of getting notification dialog title.
		/// </summary>
		/// <remarks>
		/// This functionality encapsulated here to allow 
		/// derived notification services to customize.
		/// </remarks>
		protected string GetDialogBoxCaption(INotification notification)
		{
			// Check what notification are we dealing with
			switch (notification.NotificationType)
			{
				case NotificationType.UnhandledAppException:

					return this.GetDialogBoxCaptionAppEx();

				case NotificationType.OperationFailure:
					
					return this.GetDialogBoxCaptionError();

				case NotificationType.OperationSuccess:
				
					return this.GetDialogBoxCaptionSuccess();

				default:
				{
					// Unknown notification
					//  report it and return null...(in release)

					Dbg.ConditionAlwaysNegative("Unknown notification type");
					// Returns a null caption for types with no dialog; ShouldDisplayDialog keeps
					// those from reaching MessageBox.
					return null;
				}
			}
		}


		#region Dialog box captions

		/// <summary>
		/// Place holder for dialog box text.
		/// </summary>
		private static string captionError = null;

		/// <summary>
		/// Place holder for dialog box text.
		/// </summary>
		private static string captionSuccess = null;

		/// <summary>
		/// Place holder for dialog box text.
		/// </summary>
		private static string captionAppEx = null;

		
		private string GetDialogBoxCaptionError()
		{
			if (StringEx.IsVoid(captionError))
			{
				// Resource 2 is a format string taking the application name as {0}; the result is
				// cached in a static field and shared by all Notifier instances.
				captionError = System.String.Format(
					this.GetResMessage(ResMessageCaptionError), 
					ApplicationCore.GetName()
				);
			}
			// The cached caption is reused for the life of the process, so later changes to the
			// application name or culture do not show.
			return captionError;
		}


		private string GetDialogBoxCaptionAppEx()
		{
			if (StringEx.IsVoid(captionAppEx))
			{
				captionAppEx = System.String.Format(
					this.GetResMessage(ResMessageCaptionAppEx), 
					ApplicationCore.GetName()
				);
			}
			return captionAppEx;
		}


		private string GetDialogBoxCaptionSuccess()
		{
			if (StringEx.IsVoid(captionSuccess))
			{
				captionSuccess = System.String.Format(
					this.GetResMessage(ResMessageCaptionSuccess), 
					ApplicationCore.GetName()
				);
			}
			return captionSuccess;
		}


		/// <summary>
		/// Match of resource messages and notification folders...
		/// </summary>
		private const int ResPatternForCritical = 0;
		/// <summary>
		/// These numbers are resource keys, turned to strings like "2" by
		/// ResStorage.GetString(int).
		/// </summary>
		private const int ResPatternForOperation = 1;
		private const int ResMessageCaptionError = 2;
		private const int ResMessageCaptionSuccess = 3;
		private const int ResMessageCaptionAppEx = 4;

		private string GetResMessage(int msgIdent)
		{
			// GetString throws CoreException when the key is missing or empty, so a missing
			// caption resource stops the dialog from showing.
			return (
				ApplicationCore.GetProviderOfResources()
				.GetStorage(
					typeof(Notifier)
				)
				.GetString(msgIdent)
			);
		}
		#endregion



		#region Dialog box text


		/// <summary>
		/// And again...place holders for notification text.
		/// </summary>
		private static string msgPatternCritical = null;
		private static string msgPatternOperation = null;


		protected string GetDialogBoxText(INotification notification)
		{
			// Check what notification are we dealing with
			switch (notification.NotificationType)
			{
				case NotificationType.UnhandledAppException:

					if (!notification.HasException)
					{
						return this.GetMessageForUnhandledAppException();
					}
					else
					{
						// The exception message is added on a new line after the general text.
						return System.String.Format(
							"{0}\n{1}",
							this.GetMessageForUnhandledAppException(), 
							notification.Exception.Message
						);
					}

				case NotificationType.OperationFailure:
					
					// A custom message wins over the exception text: once HasMessage is true, the
					// exception is not shown.
					if (!notification.HasMessage)
					{
						if (!notification.HasException)
						{
							return this.GetMessageForOperationFailure();
						}
						else
						{
							return System.String.Format("{0}\n{1}",
								this.GetMessageForOperationFailure(), 
								notification.Exception.Message
							);
						}
					}

					return notification.Message;

				case NotificationType.OperationSuccess:

					// Success text comes only from the notification itself; ShouldDisplayDialog
					// already filters out success without a message.
					Dbg.ConditionNegative(notification.HasMessage, 
						"Expected notification with a message");
					return notification.Message;

				default:
				{
					// Unknown notification
					//  report it and return null...(in release)

					Dbg.ConditionAlwaysNegative("Unknown notification type");
					return null;
				}
			}
		}

		/// <summary>
		/// Internal protected: other code in this assembly, such as the notification controller's
		/// factory call, or derived classes can create one.
		/// </summary>
		internal protected Notifier()
		{}

		/// <summary>
		/// Get notification text for unhandled application exception.
		/// </summary>
		protected string GetMessageForUnhandledAppException()
		{
			if (StringEx.IsVoid(msgPatternCritical))
			{
				// Cached in a static field after the first lookup; IsVoid makes an empty cached
				// value be fetched again.
				msgPatternCritical = this.GetResMessage(
					ResPatternForCritical
				);
			}
			return msgPatternCritical;
		}

		/// <summary>
		/// Get notification text for unsuccessful operation end.
		/// </summary>
		protected string GetMessageForOperationFailure()
		{
			if (StringEx.IsVoid(msgPatternOperation))
			{
				msgPatternOperation = this.GetResMessage(
					ResPatternForOperation
					);
			}
			return msgPatternOperation;
		}

		#endregion
	}
}
