/*
 * Declares the export wizard dialog, a paged form. Its fields hold controls for choosing projects,
 * tasks, work items, formatting, duration and time period, plus an error provider and project
 * lists. The constructor keeps the given export settings, builds the controls, sets up the two
 * date pickers, applies the general-page settings and opens the General page. Dispose releases the
 * designer component container before the base dialog cleans up.
 */
namespace MapleXp.Export {
	using System.ComponentModel;
	using System.Windows.Forms;

	using Cedar;
	using Cedar.Controls;
	using Cedar.Data.Types;
	using Cedar.Forms;

	//*** [Begin of Export Wizard class] ***************************************
	/// <summary>
	/// Export wizard window class.
	/// </summary>
	public partial class ExportWizard : Cedar.Forms.DialogBox
	{
		private Button			btnPrevious;
		private Button			btnNext;
		private Button			btnFinish;
		private Button			btnHelp;
		private Panel			panelPage1;
		private GroupBox		gbTimePeriod;
		private Label			lblPeriodTo;
		private Label			lblPeriodFrom;
		private DateTimePicker	dtp6To;
		private DateTimePicker	dtp6From;
		private RadioButton		rdg6Custom;
		private RadioButton		rdg6LastDay;
		private RadioButton		rdg6LastWeek;
		private RadioButton		rdg6LastMonth;
		private RadioButton		rdg6LastYear;
		private RadioButton		rdg6AllData;
		private GroupBox		gbDuration;
		private ComboBox		cmb5Hours;
		private CheckBox		chk5UseDays;
		private CheckBox		chk5UseSeconds;
		private RadioButton		rbg5Readable;
		private RadioButton		rbg5Minutes;
		private RadioButton		rbg5Hours;
		private GroupBox		gbFormating;
		private CheckBox		chk4HeaderRow;
		private RadioButton		rbg4Semicolon;
		private RadioButton		rbg4Comma;
		private GroupBox		gbWorkItems;
		private CheckBox		chk3ExportComments;
		private CheckBox		chk3ExportSessions;
		private RadioButton		rbg3Individual;
		private RadioButton		rbg3Summary;
		private RadioButton		rbg3None;
		private GroupBox		gbTasks;
		private CheckBox		chk2ExportTaskPaths;
		private RadioButton		rgb2Selected;
		private RadioButton		rgb2All;
		private RadioButton		rgb2None;
		private GroupBox		gbProjects;
		private RadioButton		rbg1OneProject;
		private RadioButton		rbg1Selected;
		private RadioButton		rbg1AllProjectsArch;
		private RadioButton		rbg1AllProjects;
		private ErrorProvider	exportErrorProvider;
		private Button			btnClose;
		private Panel			panelPage2;
		private Panel			panelPage3;
		private ListViewEx		projectList;
		private ColumnHeader	columnProjectName;
		private ColumnHeader	columnProjectDesc;
		private ColumnHeader	columnCreated;
		private ImageList		projectImageList;
		private ListViewEx		projectListForTasks;
		private ColumnHeader	columnHeader1;
		private CheckedListBox	chosenTasks;
		/// <summary>
		/// Export settings passed in by the constructor; the wizard keeps this reference rather
		/// than creating its own.
		/// </summary>
		private ExportSettings	expSett;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer		components = null;

		private bool			dateControlsAreAutoUpdated = false;
		/// <summary>
		/// No page is current until the constructor calls GotoPage with General.
		/// </summary>
		private PageId			mPageId = PageId.None;

		/// <summary>
		/// Starts as the TpInt32 null value, so no project is chosen when the wizard opens.
		/// </summary>
		private TpInt32			mChosenProjectId = TpInt32.Null;
		/// <summary>
		/// These three flags start false for each new wizard instance.
		/// </summary>
		private bool			pageGeneralPrepared = false;
		private bool			pageProjectPrepared = false;
		private bool			pageProjTaskPrepared = false;
		private GroupBox gbProjectsChoice;
		private GroupBox gbChoiceOfTasks;
		private System.Windows.Forms.Label lblTasks;
		private System.Windows.Forms.Label lblHrs;
		

		internal ExportWizard( ExportSettings expSett )
		{
			this.expSett = expSett;

			// Must run before SetupDateTimePickers, because the picker fields have no initializer
			// and are still null until this call.
			InitializeComponent();

			LanguageHelper.SetupDateTimePickers( new DateTimePicker[] { dtp6From, dtp6To } );

			// Runs after the controls exist and before GotoPage, so the General page opens with
			// the applied settings.
			ApplySettingsForPageGeneral();
			this.GotoPage( PageId.General );
		}

		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Managed components are disposed only on an explicit Dispose call, not on the
			// finalizer path where disposing is false.
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}

			// Called in both cases so the base dialog releases its own resources.
			base.Dispose(disposing);
		}
}
}
