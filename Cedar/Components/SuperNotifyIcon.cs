/*
 * Puts an icon in the Windows notification area and turns the shell's callback messages into
 * WinForms-style click and mouse events, a context menu and one-at-a-time balloon tips. A hidden
 * NotificationWindow is created on demand, and its WndProc forwards to HandleWndProc. Every
 * NOTIFYICONDATA carries that window's handle, this instance's iconId and MsgCallback. Property
 * setters and balloon handling all go through ReassureVisibility, ShowNotification and
 * ApplyNotification, which add, update or remove the icon and record the result in addedToArea.
 * While a balloon is counted in numberOfBalloons, further requests wait in a BalloonQueue, and
 * each hide shows the next one, whether the shell reports it or a 25 second timer does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Cedar;
using Cedar.Reflection;
using Cedar.Win32;
using Cedar.Win32Plus;
using ApiCallExt = Cedar.Win32Plus.ApiCallExt;

namespace Cedar.Components
{
    /// <summary>
    /// Summary description for SuperNotifyIcon.
    /// </summary>
    public sealed class SuperNotifyIcon : Component
    {
        #region Construction

        /// <summary>
        /// Runs once per process. It registers the shell's TaskbarCreated message, which is
        /// broadcast when the taskbar is recreated, and classifies the shell version: a 5.x shell
        /// on an OS reporting 5.0 gives Version5 with balloonSelfRemoval true, while a 6.x shell
        /// gives Version6 and false.
        /// </summary>
        static SuperNotifyIcon()
        {
            MsgTaskbarCreated = ApiCallExt.User.RegisterWindowMessage("TaskbarCreated");

            // get Shell version
            Version explorerVersion = ApiCallExt.Shell.GetVersion();
            if (explorerVersion.Major >= 6)
            {
                version = SuperNotifyIconVersion.Version6;
            }
            else if (explorerVersion.Major >= 5)
            {
                version = SuperNotifyIconVersion.Version5;
            }
            else
            {
                version = SuperNotifyIconVersion.VersionPre5;
            }

            Version osVersion = Environment.OSVersion.Version;
            balloonSelfRemoval = version == SuperNotifyIconVersion.Version5  &&
                osVersion.Major == 5 && osVersion.Minor == 0;
        }

        public SuperNotifyIcon()
        {
            this.addedToArea = false;
            this.visible = false;
            this.numberOfBalloons = 0;

            // Each instance takes the next value of the static counter, so the first icon gets id
            // 1 and the second 2; the shell tells icons of one window apart by this id.
            this.iconId = ++iconIdentifier;
            this.icon = null;
            this.tooltip = null;

            this.contextMenu = null;
            this.contextOnPopup = null;
            this.commandDispatch = null;

            this.isDoubleClick = false;

            // The window object exists from construction, but its handle is only created later by
            // MakeNotificationWindow.
            this.notificationWindow = new NotificationWindow(this);

            this.balloonQueue = new BalloonQueue();

            this.balloonTimer = null;
        }

        public SuperNotifyIcon(IContainer container) : this()
        {
            // Adding to the container lets the container dispose this component along with its
            // other components.
            container.Add(this);
        }
        #endregion

        public static SuperNotifyIconVersion Version
        {
            get { return version; }
        }

        public static bool BalloonSelfRemoval
        {
            get { return balloonSelfRemoval; }
        }

        #region IDisposable Members

        /// <summary>
        /// On explicit disposal the icon is removed from the area before the window is torn down,
        /// because the removal needs the window handle. The finalizer path only posts CLOSE to the
        /// window and detaches from its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeTimer();

                if (notificationWindow != null)
                {
                    // unregister notification icon
                    icon = null;
                    // Clearing icon makes ApplyNotification take its removal branch, so
                    // ShowNotification(false) calls NotifyIcon_Remove when the icon is in the
                    // area.
                    tooltip = string.Empty;
                    ShowNotification(false);

                    // cleanup window; Mono's X11 backend takes every native window for a control's
                    // and cannot destroy this one, so there the handle is let go with the process.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) notificationWindow.ReleaseHandle();
                    else notificationWindow.DestroyHandle();
                    // With the window nulled, a second Dispose skips this whole block.
                    notificationWindow = null;

                    // free up stuff
                    contextMenu = null;
                }
            }
            else
            {
                if (notificationWindow != null && notificationWindow.Handle != IntPtr.Zero)
                {
                    HandleRef handleRef = new HandleRef(notificationWindow, notificationWindow.Handle);
                    ApiCallExt.User.PostMessage(handleRef, WmMessage.CLOSE);
                    notificationWindow.ReleaseHandle();
                }
            }

            base.Dispose(disposing);
        }

        private void DisposeTimer()
        {
            // dispose of the timer
            if (balloonTimer != null)
            {
                // The timer is disabled before it is disposed, so no further Tick is raised.
                balloonTimer.Enabled = false;
                balloonTimer.Dispose();
                balloonTimer = null;
            }
        }

        #endregion

        #region Events

        //
        // Events.
        //

        public event System.EventHandler Click;
        public event System.EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;

        //
        // Dispatch methods.
        //

        private void OnClick(EventArgs args)
        {
            // Raising is skipped when no handler is attached, as in the other On* dispatchers
            // below.
            if (Click != null)
            {
                Click(this, args);
            }
        }

        private void OnDoubleClick(EventArgs args)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, args);
            }
        }

        private void OnMouseDown(MouseEventArgs args)
        {
            if (MouseDown != null)
            {
                MouseDown(this, args);
            }
        }

        private void OnMouseMove(MouseEventArgs args)
        {
            if (MouseMove != null)
            {
                MouseMove(this, args);
            }
        }

        private void OnMouseUp(MouseEventArgs args)
        {
            if (MouseUp != null)
            {
                MouseUp(this, args);
            }
        }

        #endregion

        #region Visible Part

        /// <summary>
        /// Visible records only the user's setting; while a balloon is counted the icon also stays
        /// in the area, see EffectiveVisibility.
        /// </summary>
        [DefaultValue(false)]
        [Localizable(true)]
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                // This call is not forced, so the shell is called only when the effective state
                // differs from what is in the area.
                ReassureVisibility(false);
            }
        }

        [Browsable(false)]
        public bool EffectiveVisibility
        {
            // For example, Visible false with one balloon showing still reports true, so the icon
            // stays until that balloon is hidden.
            get { return visible || numberOfBalloons > 0; }
        }

        public System.Drawing.Icon Icon
        {
            get { return icon; }
            set
            {
                if (icon != value)
                {
                    icon = value;
                    // A new icon forces an update even when visibility is unchanged, so an icon
                    // already in the area is redrawn with it.
                    ReassureVisibility(true);
                }
                else
                {
                    ReassureVisibility(false);
                }
            }
        }

        [Localizable(true)]
        public string Tooltip
        {
            get { return tooltip; }

            set
            {
                string normalized = StringEx.Normalize(value);

                if (normalized != tooltip)
                {
                    // Longer text is refused with a ComponentException carrying the limit: a
                    // 128-character tooltip throws, while one of 127 characters is accepted.
                    if (normalized.Length > MaxTooltipLength)
                    {
                        throw new ComponentException(ComponentExceptionCode.ToolTipTooLong,
                            SuperNotifyIcon.MaxTooltipLength);
                    }

                    tooltip = normalized;
                    ReassureVisibility(true);
                }
                else
                {
                    ReassureVisibility(false);
                }
            }
        }


        public ContextMenu ContextMenu
        {
            get { return contextMenu; }
            set { contextMenu = value; }
        }

        /// <summary>
        /// Calls the shell only when forced, or when the effective visibility and addedToArea
        /// disagree; ApplyNotification still leaves the icon out while Icon is null.
        /// </summary>
        private void ReassureVisibility(bool forceChange)
        {
            if (forceChange || EffectiveVisibility != this.addedToArea)
            {
                ShowNotification(EffectiveVisibility);
            }
        }

        private void HandleMouseDown(MouseButtons button, int clicks)
        {
            // A double-click message arrives after the first click's down and up messages.
            // DoubleClick is raised here, and the flag stops the next button-up from also raising
            // Click: down, up (Click), dblclk (DoubleClick, flag set), up (no Click, flag
            // cleared).
            if (clicks == 2)
            {
                OnDoubleClick(EventArgs.Empty);
                isDoubleClick = true;
            }
            OnMouseDown(new MouseEventArgs(button, clicks, 0, 0, 0));
        }

        private void HandleMouseMove()
        {
            // The coordinates are passed as zero, and the buttons are read from
            // Control.MouseButtons at the time of the message.
            OnMouseMove(new MouseEventArgs(Control.MouseButtons, 0, 0, 0, 0));
        }

        private void HandleMouseUp(MouseButtons button)
        {
            OnMouseUp(new MouseEventArgs(button, 0, 0, 0, 0));
            if (!isDoubleClick)
            {
                OnClick(EventArgs.Empty);
            }
            isDoubleClick = false;
        }

        private void HandleBalloonHide(bool automaticMessage)
        {
            // if this is the timeout for ba balloon, drop the timer
            if (automaticMessage)
            {
                // The shell has reported this balloon, so the fallback timer must not count it a
                // second time, nor any later one; the flags hold for all instances.
                balloonSelfRemoval = false;
                balloonReported = true;
                DisposeTimer();
            }

            // manage balloons
            --numberOfBalloons;
            // The count drops before the next queued balloon is taken, so QueueBalloon sees zero
            // and shows it at once.
            RequeueBalloons();

            // reassure visibility
            ReassureVisibility(false);
        }

        private void HandleTaskbarCreated()
        {
            // the old ninicon icon is void
            addedToArea = false;

            // reset counter
            numberOfBalloons = 0;
            // With the count reset, a waiting balloon is shown at once; because addedToArea is now
            // false, ApplyNotification re-adds the icon if one is set.
            RequeueBalloons();

            // restore the old state
            ReassureVisibility(false);
        }
        #endregion
        #region Keep Your Focus

        private void HandleWndProc(ref Message msg)
        {
            // The callback's LParam holds the mouse or balloon notification code; mouse codes are
            // handled first, and balloon codes fall through to the inner switch.
            if (msg.Msg == MsgCallback)
            {
                switch ((WmMessage)msg.LParam.ToInt32())
                {
                    case WmMessage.MOUSEMOVE:
                        HandleMouseMove();
                        break;

                    case WmMessage.LBUTTONDOWN:
                        HandleMouseDown(MouseButtons.Left, 1);
                        break;

                    case WmMessage.LBUTTONUP:
                        HandleMouseUp(MouseButtons.Left);
                        break;

                    case WmMessage.LBUTTONDBLCLK:
                        HandleMouseDown(MouseButtons.Left, 2);
                        break;

                    case WmMessage.RBUTTONDOWN:
                        HandleMouseDown(MouseButtons.Right, 1);
                        break;

                    case WmMessage.RBUTTONUP:
                        // The menu is shown before MouseUp and Click are raised, and
                        // TrackPopupMenuEx returns only after the menu has closed.
                        ShowContextMenu();
                        HandleMouseUp(MouseButtons.Right);
                        break;

                    case WmMessage.RBUTTONDBLCLK:
                        HandleMouseDown(MouseButtons.Right, 2);
                        break;

                    default:
                        switch ((NinMessages)msg.LParam.ToInt32())
                        {
                            // balloon related stuff
                            case NinMessages.BalloonHide:
                            case NinMessages.BalloonTimeout:
                            case NinMessages.BalloonUserClick:
                                // All three codes end the current balloon, so each one counts as a
                                // shell-reported hide.
                                HandleBalloonHide(true);
                                break;
                        }
                        break;
                }
            }
            else if (msg.Msg == (int)WmMessage.COMMAND && msg.LParam == IntPtr.Zero)
            {
                // A WM_COMMAND with zero LParam comes from a menu; the low 16 bits of WParam are
                // the item id. That id is passed to WinForms' Command.DispatchID through a
                // MethodCaller that is built on first use and then cached.
                if (commandDispatch == null)
                {
                    commandDispatch = new MethodCaller(typeof(Form).Assembly, "System.Windows.Forms.Command", "DispatchID", new Type[] { typeof(int) });
                }
                commandDispatch.InvokeStatic(new object[] { msg.WParam.ToInt32() & 0xFFFF });
            }
            else
            {
                if (msg.Msg == SuperNotifyIcon.MsgTaskbarCreated)
                {
                    HandleTaskbarCreated();
                }
                // Only messages in this branch reach the default procedure; callback and
                // menu-command messages end in the branches above.
                notificationWindow.DefWndProc(ref msg);
            }
        }

        private void ShowContextMenu()
        {
            if (this.contextMenu == null)
                return;

            POINT point = ApiCallExt.User.GetCursorPos();

            // The notification window is made foreground before the menu is tracked, and a NULL
            // message is posted afterwards, so the popup closes when the user clicks elsewhere.
            ApiCallExt.User.SetForegroundWindow(notificationWindow.Handle);

            if (contextOnPopup == null)
            {
                contextOnPopup = new MethodCaller(typeof(ContextMenu), "OnPopup", new Type[] { typeof(EventArgs) });
            }
            // Calling OnPopup raises the menu's Popup event, so handlers can adjust the items
            // before the menu is displayed.
            contextOnPopup.InvokeInstance(contextMenu, new object[] { EventArgs.Empty });
            ApiCallExt.User.TrackPopupMenuEx(contextMenu.Handle, TpmFlags.VERTICAL, point,
                notificationWindow.Handle);
            ApiCallExt.User.PostMessage(notificationWindow.Handle, WmMessage.NULL);
        }
        #endregion
        #region Balloon Show

        public void QueueBalloon(string title, string body, NiifFlags iconType)
        {
            Dbg.ParameterIsVoidString(title, "title");
            Dbg.ParameterIsVoidString(body, "body");
            Dbg.ConditionNegative((((int) iconType) & 0x0f) != 0,
                "Invalid NiifFlag");

            NOTIFYICONDATA icondata;

            // create the critical section
            lock (this)
            {
                // While a balloon is counted, the request is stored and shown later, when
                // RequeueBalloons runs on that balloon's hide.
                if (numberOfBalloons > 0)
                {
                    BalloonQueue(title, body, iconType);
                    return;
                }

                MakeNotificationWindow();
                icondata = PrepareNotificationData();
                icondata.szInfoTitle = title;
                icondata.szInfo = body;
                icondata.dwInfoFlags = iconType;
                // The shell is asked for 20 s; until the shell has reported a balloon, the 25 s
                // timer started below counts the balloon as hidden about 5 s after that.
                icondata.uTimeoutOrVersion = 20000;
                icondata.uFlags |= NifFlags.INFO;

                // Counting the balloon keeps EffectiveVisibility true, so later ReassureVisibility
                // calls leave the icon in the area until the hide decrements the count.
                ++numberOfBalloons;
                ApplyNotification(true, ref icondata);

                // Once any balloon hide has been reported by the shell, no fallback timer is
                // started.
                if (!balloonReported)
                    StartTimerToRemoveBalloon();
            }
        }

        private void StartTimerToRemoveBalloon()
        {
            // create and add the timer
            if (balloonTimer == null)
            {
                // The timer is built once and reused for later balloons; its 25000 ms interval is
                // 5 s longer than the timeout requested from the shell.
                balloonTimer = new Timer();
                balloonTimer.Enabled = false;
                balloonTimer.Interval = 25000;
                balloonTimer.Tick += new EventHandler(balloonTimer_Tick);
            }

            balloonTimer.Enabled = true;
        }

        #endregion

        #region Icon management

        private void ShowNotification(bool fShow)
        {
            // Nothing is sent to the shell while the component is hosted in a designer.
            if (base.DesignMode) return;

            NOTIFYICONDATA icondata;

            // create the critical section
            lock (this)
            {
                MakeNotificationWindow();
                icondata = PrepareNotificationData();
                ApplyNotification(fShow, ref icondata);
            }
        }

        private void MakeNotificationWindow()
        {
            // The handle is created lazily, with an empty caption and otherwise default create
            // parameters; its only use here is to receive the icon's callbacks.
            if (notificationWindow.Handle == IntPtr.Zero)
                notificationWindow.CreateHandle(new CreateParams() { Caption = string.Empty });
        }

        private void ApplyNotification(bool fShow, ref NOTIFYICONDATA nid)
        {
            // we cannot put an item on the notification area if we have no icon
            // so update/remove if we do not have it there, there's nothing we can do
            if (fShow && icon != null)
            {
                // On a Version5 shell, the first add is followed by a version request; the value
                // goes into uTimeoutOrVersion because that one field carries both meanings.
                if (!addedToArea)
                {
                    ApiCallExt.Shell.NotifyIcon_Add(ref nid);

                    // windows 2k/XP do allow us to set the version
                    if (SuperNotifyIcon.Version == SuperNotifyIconVersion.Version5)
                    {
                        nid.uTimeoutOrVersion = 3;
                        ApiCallExt.Shell.NotifyIcon_SetVersion(ref nid);
                    }
                }
                else
                {
                    ApiCallExt.Shell.NotifyIcon_Update(ref nid);
                }

                addedToArea = true;
            }
            else if (addedToArea)
            {
                // When fShow is false or there is no icon, an icon already in the area is removed;
                // if it is not there, nothing happens.
                ApiCallExt.Shell.NotifyIcon_Remove(ref nid);
                addedToArea = false;
            }
        }

        private NOTIFYICONDATA PrepareNotificationData()
        {
            NOTIFYICONDATA nid = new NOTIFYICONDATA();

            // cbSize is the marshalled size of this structure definition, which tells the shell
            // which layout it is receiving.
            nid.cbSize = Marshal.SizeOf(typeof(NOTIFYICONDATA));
            nid.hwnd = this.notificationWindow.Handle;
            nid.uID = this.iconId;
            nid.uCallbackMessage = MsgCallback;
            nid.uFlags = NifFlags.MESSAGE;

            if (icon != null)
            {
                nid.hIcon = icon.Handle;
                nid.uFlags |= NifFlags.ICON;
            }
            else
            {
                nid.hIcon = IntPtr.Zero;
            }

            // The TIP flag and szTip are set only when StringEx.IsProper accepts the tooltip.
            if (StringEx.IsProper(tooltip))
            {
                nid.szTip = tooltip;
                nid.uFlags |= NifFlags.TIP;
            }

            return nid;
        }
        #endregion
        #region Balloon Queue

        private void BalloonQueue(string title, string body, NiifFlags iconType)
        {
            balloonQueue.Add(title, body, iconType);
        }

        private void RequeueBalloons()
        {
            string title;
            string body;
            NiifFlags iconType;
            // At most one entry is taken here; the rest wait for the next hide.
            if (balloonQueue.Remove(out title, out body, out iconType))
            {
                QueueBalloon(title, body, iconType);
            }
        }

        /// <summary>
        /// The timer is disabled first so it does not fire again for the same balloon;
        /// HandleBalloonHide(false) leaves the timer in place for reuse.
        /// </summary>
        private void balloonTimer_Tick(object sender, EventArgs e)
        {
            // kill the timer
            balloonTimer.Enabled = false;

            // hide the balloon
            HandleBalloonHide(false);
        }
        #endregion
        #region Data Members

        /// <summary>
        /// Native window whose handle is the callback target for the icon; it forwards every
        /// message to the owning icon's HandleWndProc.
        /// </summary>
        private class NotificationWindow : NativeWindow
        {
            internal NotificationWindow(SuperNotifyIcon nIcon)
            {
                notifyIcon = nIcon;
            }

            /// <summary>
            /// If the object is finalized while its handle is still live, CLOSE is posted to that
            /// window.
            /// </summary>
            ~NotificationWindow()
            {
                if (Handle != IntPtr.Zero)
                {
                    ApiCallExt.User.PostMessage(new HandleRef(this, Handle), WmMessage.CLOSE);
                }
            }

            protected override void OnThreadException(Exception e)
            {
                // Exceptions thrown while a message is processed are routed to Application's
                // ThreadException handling.
                Application.OnThreadException(e);
            }

            protected override void WndProc(ref Message msg)
            {
                notifyIcon.HandleWndProc(ref msg);
            }

            private SuperNotifyIcon notifyIcon;
        }

        public const int MaxTooltipLength = 127;
        /// <summary>
        /// Callback message id placed in every NOTIFYICONDATA and matched first in HandleWndProc.
        /// </summary>
        private const int MsgCallback = 0x8000;  // Notification icon callback
        private static int MsgTaskbarCreated;
        private static SuperNotifyIconVersion version;
        private static bool balloonSelfRemoval;  // Self-removal fix for balloons
        private static bool balloonReported;  // The shell reports balloon hides, so no timer counts them

        /// <summary>
        /// Shared by all instances and changed only by the increment in the constructor.
        /// </summary>
        private static int iconIdentifier = 0;
        private int iconId;  // ID unique to this icon.
        private Icon icon;    // Icon to be displayed
        private string tooltip;  // Tooltip

        private bool visible;  // User-set visibility
        /// <summary>
        /// Mirrors whether the shell currently holds the icon; it is cleared on removal and on
        /// TaskbarCreated, when the shell has lost the icon.
        /// </summary>
        private bool addedToArea;  // Is in system tray (at least once added)

        private NotificationWindow notificationWindow;

        // Balloon management
        private int numberOfBalloons;
        /// <summary>
        /// Balloon requests that arrived while another balloon was counted, oldest first.
        /// </summary>
        private BalloonQueue balloonQueue;
        private Timer balloonTimer;

        // Context Menu/Keyboard Navigation
        private bool isDoubleClick;
        /// <summary>
        /// ShowContextMenu does nothing while this is null.
        /// </summary>
        private ContextMenu contextMenu;
        private MethodCaller contextOnPopup;
        private MethodCaller commandDispatch;
        #endregion
    }
}
