using System;
using System.ComponentModel;

namespace Cedar.Components
{
    /// <summary>
    /// Summary description for SaveFileDescription.
    /// </summary>
    public class SaveFileDescription : LocalizableComponent
    {
        /// <summary>
        /// Not localizable: the extension is the same in every culture, unlike Filter and Title.
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Default file extenstion")]
        [Browsable(true)]
        [Localizable(false)]
        public string DefaultExt
        {
            get { return defExt; }
            set { defExt = value; }
        }

        /// <summary>
        /// Same "description|pattern" pair syntax as any file dialog filter, e.g. "Text
        /// files|*.txt".
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Save file dialog box file filter")]
        [Browsable(true)]
        [Localizable(true)]
        public string Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        [Category("The Cedar Framework")]
        [Description("Save File dialog box title")]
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
        [Description("Flag whether the chosen path must exists")]
        [Browsable(true)]
        [Localizable(false)]
        [DefaultValue(true)]
        public bool CheckPathExists
        {
            get { return chkPathExists; }
            set { chkPathExists = value; }
        }


        #region Controls Section
        /// <summary>
        /// Declares here all the components and controls which are to be placed on the dialog box 
        /// by the designer. Don't remove the declaration of the components else the designer will 
        /// loose track of it
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// Protected so only derived classes can be created; InitializeComponent must run here for
        /// designer composition support.
        /// </summary>
        protected SaveFileDescription()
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
            // On the finalizer path disposing is false and the container is left alone.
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
        private string  defExt         = null;
        private string  filter         = null;
        private string  title          = null;
        /// <summary>
        /// Must stay equal to the DefaultValue(true) on CheckPathExists so the designer serializes
        /// only changed values.
        /// </summary>
        private bool    chkPathExists  = true;
        #endregion
    }
}
