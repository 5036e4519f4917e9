/*
 * Component that holds a single localizable string in the designer, so the string is stored in and
 * read back from resources.
 */
using System;
using System.ComponentModel;

namespace Cedar.Components
{
    /// <summary>
    /// Summary description for TextTranslator.
    /// </summary>
    public class TextTranslator : Component
    {
        public TextTranslator(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }

        public TextTranslator()
        {
        }

        [Category("The Cedar Framework")]
        [Description("Text to be kept in resources")]
        [DefaultValue("")]
        [Localizable(true)]
        [Browsable(true)]
        public string ResText
        {
            // Any stored value that StringEx.IsProper rejects reads back as String.Empty.
            get { return (StringEx.IsProper(resText)) ? resText : String.Empty; }
            set { resText = value; }
        }

        private string resText = String.Empty;
    }
}
