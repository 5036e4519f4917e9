using System;
using System.ComponentModel;

namespace Cedar.Components
{
    /// <summary>
    /// Description of a FilenameDialog
    /// </summary>
    public class OpenFileDescription : LocalizableComponent
    {
        /// <summary>
        /// The default file extenstion
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Default file extenstion")]
        [Browsable(true)]
        [Localizable(false)]
        public string DefaultExt
        {
            // Not localizable, so the default extension stays the same in every culture while
            // Filter and Title are translated.
            get { return defExt; }
            set { defExt = value; }
        }

        /// <summary>
        /// The Open file dialog filter string
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Open file dialog box file filter")]
        [Browsable(true)]
        [Localizable(true)]
        public string Filter
        {
            // Uses the file dialog filter syntax of "description|pattern" pairs, e.g. "Text
            // files|*.txt|All files|*.*"; a translation must keep the same number of "|"
            // separators.
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// The title of the Open File dialog
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Open File dialog box title")]
        [Browsable(true)]
        [Localizable(true)]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Flags whether the new selected path must exists (must be physically on the system)
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Flag whether the chosen file must exists")]
        [Browsable(true)]
        [Localizable(false)]
        [DefaultValue(true)]
        public bool CheckFileExists
        {
            get { return chkFileExists; }
            set { chkFileExists = value; }
        }

        #region Controls Section
        /// <summary>
        /// Declares here all the components and controls which are to be placed on the dialog box by the designer. 
        /// Do not remove the declaration of the components else the designer will loose track of it
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// protected constructor
        /// </summary>
        /// <remarks>
        /// protected so only derived public classes can be created
        /// </remarks>
        protected OpenFileDescription()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is touched only when disposing is true; on the finalizer path other
            // managed objects may already be finalized.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows.Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Private members
        /// <summary>
        /// Null means not set.
        /// </summary>
        private string  defExt         = null;
        private string  filter         = null;
        private string  title          = null;
        /// <summary>
        /// Must stay equal to the DefaultValue(true) on CheckFileExists, otherwise the designer
        /// misjudges when the value needs serializing.
        /// </summary>
        private bool    chkFileExists  = true;
        #endregion
    }
}
