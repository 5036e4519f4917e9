using System;
using System.Windows.Forms;
using Cedar;
using Cedar.Win32;
using Cedar.Win32Plus;

namespace MapleXp
{
	/// <summary> Manages and coordinates the interactions between the main form and the Maple Notify component
	/// </summary>
	internal class SysTrayManager : QuasiDisposable
	{   private CfgSysTraySupport   sysTrayConfig;
		private Maple.MapleMDI  controlledForm  = null;
		private MapleNotify     notificationArea = null;
		private FormWindowState lastFormState = FormWindowState.Normal;

		private bool	fInReconfigure = false;		// prevent reentrant calls to the Reconfigure() method

		internal SysTrayManager()
		{   
		}
		
		/// <summary> Initializes the SysTrayManager for specific main window and notification application icon.
		/// </summary> 
		/// <param name="controlledForm"> The form that is managed by this instance of SysTrayManager. The form
		///        may not receive any user interface events until the initialization is completed.
		/// </param>
		/// <param name="notificationArea"> The notification area (icon in the system-tray) instance, which 
		///        is managed by this instance of SysTrayManager.
		/// </param>
		internal void Initialize(Maple.MapleMDI controlledForm, MapleNotify notificationArea, 
			                     CfgSysTraySupport sts, WinPrivSettingMain mainSettings)
		{ 
			Dbg.ParameterIsNull(controlledForm, "controlledForm");
			Dbg.ParameterIsNull(notificationArea, "notificationArea");
	
			this.controlledForm = controlledForm;
			this.notificationArea = notificationArea;
			sysTrayConfig = sts;

			// Position and size are set before the first Reconfigure so a visible form opens at
			// the saved place, and Manual keeps Windows from choosing its own position.
			if (mainSettings.ValidCore)
			{	controlledForm.Location = mainSettings.location;
				controlledForm.ClientSize = mainSettings.clientSize;
				controlledForm.StartPosition = FormStartPosition.Manual;
				if (mainSettings.state != FormWindowState.Minimized) lastFormState = mainSettings.state;
			}

			// Handlers are attached before Reconfigure so that Resize events raised by the state
			// changes below already update lastFormState or trigger the minimized configuration.
			controlledForm.Resize += new EventHandler(controlledForm_Resize);
			notificationArea.OpenWindow        += new EventHandler(notificationArea_OpenWindow);
			notificationArea.QuitApplication   += new EventHandler(notificationArea_QuitApplication);
			MapleXpApp.GetApp().SettingsStat.SysTraySupportChanged+=
				                  new EventHandler(SettingsStat_SysTraySupportChanged);

			Reconfigure(true);

			if (mainSettings.ValidCore)
			{	if (mainSettings.state != FormWindowState.Normal)
				{	// will cause form resizing!   
					// A Minimized state reaches controlledForm_Resize, which applies
					// Reconfigure(false) and so the tray-mode hiding rules.
					controlledForm.WindowState = mainSettings.state;
				}
				else
				{	//  The position and size are applied again, because they may be overridden before form appearance
					//  after the form has been attached as an MDI child.
					controlledForm.Location = mainSettings.location;
					controlledForm.ClientSize = mainSettings.clientSize;
				}
			}
		}
	
		/// <summary>
		/// Setting ShowInTaskbar or Visible can raise Resize, which calls back here; the flag drops
		/// those nested calls. The flag is already cleared when WindowState is assigned at the end
		/// of ReconfigureMainWindow, so a Resize from that step can enter again.
		/// </summary>
		private void Reconfigure(bool windowOpen)
		{   if (!fInReconfigure)
			{	ReconfigureMainWindow(windowOpen);
				// The tray icon follows the form's actual state after the main-window step, not
				// the windowOpen argument.
				ReconfigureSysTray(controlledForm.WindowState != FormWindowState.Minimized);
			}
		}

		private void ReconfigureMainWindow(bool windowOpen)
		{
			bool fShowInTaskbar;
			bool fVisible;
			FormWindowState windowState;

			// Calculate the values of three interdependent settings that describe whether 
			// the main form should be shown in the task-bar and whether it is visible and if so,
			// whether it is minimized.
			if (windowOpen)
			{	fShowInTaskbar =  sysTrayConfig != CfgSysTraySupport.TrayAlwaysNoTaskBar;
				fVisible       = true;
				// Restores the remembered state, which controlledForm_Resize updates only with
				// non-minimized states.
				windowState    =  lastFormState;
			}
			else
			{	fShowInTaskbar = sysTrayConfig == CfgSysTraySupport.NoSysTraySupport || 
					               sysTrayConfig == CfgSysTraySupport.TrayAlwaysTaskBarAlways;
				fVisible       = sysTrayConfig == CfgSysTraySupport.NoSysTraySupport || 
					               sysTrayConfig == CfgSysTraySupport.TrayAlwaysTaskBarAlways;
                // Keeps the current state, Minimized when called from the Resize handler.
                windowState    = controlledForm.WindowState;
			}

			// Update the properties controlling the appearance when needed.
			try
			{	fInReconfigure = true;

				// Framework issue: 1) There is no OnShowInTaskbarChanged method in Form class; 
				// 2) this property takes an effect only at window creation, so any change later will have no meaning.
				if (controlledForm.ShowInTaskbar != fShowInTaskbar)
				{	// Mono creates the windows anew, at default places unless placed by hand.
					controlledForm.StartPosition = FormStartPosition.Manual;
					foreach (Form child in controlledForm.MdiChildren) child.StartPosition = FormStartPosition.Manual;
					if (fShowInTaskbar)
					{	SetWindowIconFix(controlledForm, IntPtr.Zero);
						controlledForm.ShowInTaskbar = true;
					}
					else
					{	controlledForm.ShowInTaskbar = false;
						SetWindowIconFix(controlledForm, controlledForm.Icon.Handle);
					}
				}

				if (controlledForm.Visible != fVisible)
				{	controlledForm.Visible = fVisible;
				}

			}
			finally
			{	
				// Cleared even when a setter throws, otherwise every later Reconfigure would be
				// ignored.
				fInReconfigure = false;
			}
		
			// update the state of main form
			if (controlledForm.WindowState != windowState)
			{	controlledForm.WindowState = windowState;
			}
		}
		
		// Work around a three-fold Framework issue:
		// 1) When an owned window shows in the taskbar, the .Net FW right-click pops up the context menu of the TB-grip belonging to that window
		//    instead of that of the window's single owner!
		// 2) The window does not update the whole owner chain when Icon is changed, only for the top-level owner! Not sure whether this is a bug,
		//    but they do not satisfy the Changed events for this property anyway.
		// 3) Irregular behavior of the Icon property: when the window is created showing on the task bar, the Icon is not revealed! When you
		//    then change and restore this property with the same value, the Icon appears instantly!
		// Has the effect of resetting the window's icon for all owners in the chain.
		private void SetWindowIconFix(Form form, IntPtr iconHandle)
		{   WindowExt controlledFormExt = new WindowExt(form.Handle);
			// The taskbar button belongs to the top-level owner, so the icon is set there rather
			// than on this form.
			controlledFormExt = controlledFormExt.GetTopLevelOwner();
			controlledFormExt.SetIcon(SetIconType.BigIcon, iconHandle);
		}

		// Reconfigures and refreshes the system-tray notification area.
		private void ReconfigureSysTray(bool windowOpen)
		{   bool showIcon =  sysTrayConfig == CfgSysTraySupport.TrayAlwaysNoTaskBar || 
				             sysTrayConfig == CfgSysTraySupport.TrayAlwaysTaskBarAlways ||
				             sysTrayConfig == CfgSysTraySupport.TrayAlwaysTaskBarMin || 
					         (sysTrayConfig == CfgSysTraySupport.SysTrayOrTaskBar  && !windowOpen);
			// SysTrayOrTaskBar shows the icon only while the form is minimized; a value not listed
			// hides it.
			notificationArea.ShowIcon(showIcon);
		}


		// Event Handlers:

		private void controlledForm_Resize(object sender, EventArgs e)
		{   // Remember the last non-minimized state; reconfigure when minimized.
			// lastFormState is never set to Minimized here, so reopening returns to Normal or
			// Maximized.
			if (controlledForm.WindowState != FormWindowState.Minimized)
			{   lastFormState = controlledForm.WindowState;
			}
			else
			{   Reconfigure(false);
			}
		}

		private void notificationArea_OpenWindow(object sender, EventArgs e)
		{   // If this is a repeated invocation, e.g. when the user Opens the window twice in a row
			//   without closing it first
			if (controlledForm.Visible && controlledForm.WindowState != FormWindowState.Minimized)
			{	controlledForm.Activate();
			}
			else
			{	Reconfigure(true);			// may affect the behavior of the minimize button
			}
		}

		private void notificationArea_QuitApplication(object sender, EventArgs e)
		{   Dbg.ConditionNull(controlledForm, "no controlled form");
			
			controlledForm.DelayedQuit();
		}

		private void SettingsStat_SysTraySupportChanged(object sender, EventArgs e)
		{ 	CfgSysTraySupport   nowConfig = MapleXpApp.GetApp().SettingsStat.SysTraySupport;

			// Repeated notifications with an unchanged value are ignored; a real change always
			// reopens and shows the form.
			if (nowConfig != sysTrayConfig)
			{ 	sysTrayConfig = nowConfig;
				Reconfigure(true);
			}
		}
	}
}

namespace MapleXp 
{
    /// <summary>
    /// Task Chooser Dialog.
    /// </summary>
	public class TaskChooser : Cedar.Forms.DialogBoxOkCancel
	{	/// <summary>
		/// Constructs the Task Chooser Dialog.
		/// </summary>
		public TaskChooser()
		{   // Required for Win Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{	if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.GroupBox gbTasks;
		private System.Windows.Forms.TreeView tvTasks;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskChooser));
            this.gbTasks = new System.Windows.Forms.GroupBox();
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.gbTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(240, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 3;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbTasks
            // 
            this.gbTasks.Controls.Add(this.tvTasks);
            this.gbTasks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbTasks.Location = new System.Drawing.Point(0, 0);
            this.gbTasks.Name = "gbTasks";
            this.gbTasks.Size = new System.Drawing.Size(376, 376);
            this.gbTasks.TabIndex = 1;
            this.gbTasks.TabStop = false;
            this.gbTasks.Text = resources.GetString("gbTasks.Text");
            // 
            // tvTasks
            // 
            this.tvTasks.Location = new System.Drawing.Point(8, 16);
            this.tvTasks.Name = "tvTasks";
            this.tvTasks.Scrollable = true;
            this.tvTasks.Size = new System.Drawing.Size(360, 352);
            this.tvTasks.TabIndex = 0;
            this.tvTasks.Text = "Tasks in your project:";
            this.tvTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterSelect);
            this.tvTasks.HideSelection = false;
            // 
            // TaskChooser
            // 
            this.AccessibleDescription = "Task selection dialog box.";
            this.AccessibleName = "Task Chooser";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Controls.Add(this.gbTasks);
            this.HelpButtonVisible = true;
            this.Name = "TaskChooser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = resources.GetString("$this.Text");
            this.Controls.SetChildIndex(this.gbTasks, 0);
            this.gbTasks.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		// Event handlers, property accessors and auxiliary methods
		////////////////////////////////////////////////////////////////


		private IChosenTask			chosenTask = null;
		private Maple.TaskTreeManagerChooser  ttmc = null;

		internal IChosenTask ChosenTask
		{	get { return chosenTask; }
		}	// not nulled upon failed dialog!

		/// <summary> Setup some sophisticated things and fill in the dialog.
		/// </summary>
		internal void Initialize(Cedar.Data.Types.TpInt32 taskId)
		{   ttmc = new Maple.TaskTreeManagerChooser(tvTasks);
			ttmc.LoadData(taskId);
			// OK stays disabled when LoadData leaves no node selected.
			EnableOk();
		}
		
		private void tvTasks_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{   EnableOk();
		}

		private void EnableOk()
		{	BtnOkEnabled = tvTasks.SelectedNode != null;
		}
		
		protected override void OnLoad(EventArgs e)
		{	// Adjust the scrolling styles of the tree view control
			// The style goes through the native handle, which exists by OnLoad.
			WindowExt    winExt = new WindowExt(tvTasks.Handle);
			winExt.SetTreeViewStyle(TvsStyles.NoHScroll, TvsStyles.NoScroll);
			base.OnLoad (e); 
		}

		/// <summary>
		/// btnOk has DialogResult None, so the dialog closes only here and stays open when no task
		/// can be obtained.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{	if ((chosenTask = ttmc.GetChosenTask()) != null)
			{	DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary> Help button has been pressed.
		/// </summary>
		protected override void OnHelpClicked()
		{	MapleXpApp.Help(HelpEntry.DialogTaskChooser);
			base.OnHelpClicked();
		}

	}

}
