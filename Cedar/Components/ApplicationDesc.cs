using System;
using System.ComponentModel;
using System.Reflection;

using Cedar.Framework;
using Cedar.Reflection;

namespace Cedar.Components
{
    /// <summary>
    /// Summary description for ApplicationDesc.
    /// </summary>
    public class ApplicationDesc : LocalizableComponent, IProductSpec
    {
        /// <summary>
        /// The name the application will be shown in title bar and similar information locations
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Application name")]
        [Browsable(true)]
        [Localizable(true)]
        public string ApplicationName
        {
            // ProductName returns this same field, so a change here shows through IProductSpec at
            // once.
            get { return this.applicationName; }
            set { this.applicationName = value; }
        }

        /// <summary>
        /// The application description. Can be shown in about dialogs and similar
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Application description")]
        [Browsable(true)]
        [Localizable(true)]
        public string ApplicationDescription
        {
            get { return this.applicationDescription; }
            set { this.applicationDescription = value; }
        }

        /// <summary>
        /// The application edition
        /// </summary>
        [Category("The Cedar Framework")]
        [Description("Application edition")]
        [Browsable(true)]
        [Localizable(true)]
        public string ApplicationEdition
        {
            get { return this.applicationEdition; }
            set { this.applicationEdition = value; }
        }

        #region IProductSpec Members

        /// <summary>
        /// The IProductSpec members are hidden from the property grid and have no setters; they
        /// mirror the fields above or compute their values.
        /// </summary>
        [Browsable(false)]
        public Version ProductVersion
        {
            get { return ApplicationCore.GetVersion(); }
        }

        [Browsable(false)]
        public string ProductName
        {
	        get { return this.applicationName; }
        }

        [Browsable(false)]
        public string ProductEdition
        {
	        get { return this.applicationEdition; }
        }

        [Browsable(false)]
        public string ProductDescription
        {
	        get { return this.applicationDescription; }
        }

        [Browsable(false)]
        public string ProductCopyright
        {
            get
            {
                Assembly execAssembly = Assembly.GetEntryAssembly();

                return String.Format("{0}\n{1}",
                    GetProductCopyrightText(execAssembly),
                    GetProductCompanyText(execAssembly));
            }
        }

        #endregion

        #region Private Members

        private string GetProductCopyrightText(Assembly execAssembly)
        {
            Object copyrightAttrib = AttributeEx.GetSingleAttribute(
                execAssembly, typeof(AssemblyCopyrightAttribute), false);

            // An assembly without AssemblyCopyrightAttribute yields an empty string rather than
            // null, and GetProductCompanyText treats a missing company attribute the same way.
            if( copyrightAttrib == null )
            {
                return String.Empty;
            }
            else
            {
                return ((AssemblyCopyrightAttribute)copyrightAttrib).Copyright;
            }
        }

        private string GetProductCompanyText(Assembly execAssembly)
        {
            Object companyAttrib = AttributeEx.GetSingleAttribute(
                execAssembly, typeof(AssemblyCompanyAttribute), false);

            if( companyAttrib == null )
            {
                return String.Empty;
            }
            else
            {
                return ((AssemblyCompanyAttribute)companyAttrib).Company;
            }
        }

        /// <summary>
        /// Fields not yet assigned stay null, so the matching Product* getters return null until
        /// they are set.
        /// </summary>
        private string applicationName;
        private string applicationDescription;
        private string applicationEdition;

        #endregion
    }
}
