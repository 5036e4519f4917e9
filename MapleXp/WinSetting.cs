/*
 * Base class for per-window settings stored as XML. Serialize writes the object's runtime type,
 * with its public fields and read/write properties, as a child of a given XML element, and Create
 * reads such a node back into a new object of that runtime type. The flags record whether a window
 * was open and whether its saved data are valid, and AutoRestore combines them. The nested
 * ListViewSettings copies column widths to and from a ListView.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;

namespace MapleXp
{   [Serializable]
    public abstract class WinSetting
    {
        /// <summary>
        /// These fields are not serialized themselves, but they reach the XML through the public
        /// IsOpen, ValidCore and ValidData properties.
        /// </summary>
        bool validCore, validData, isWinOpen;

        // serializable members
        public FormWindowState state;
        public Point location;
        public Size clientSize;

        public WinSetting()
        {   validCore = validData = isWinOpen = false;
        }

        public bool IsOpen
        {  get {return isWinOpen;}
           set {isWinOpen = value;}
        }

        public bool ValidCore
        {  get { return validCore; }
           set { validCore = value; }
        }

        public bool ValidData
        {  get { return validData; }
           set { validData = value; }
        }

        public bool AutoRestore
        {
            // True only when the window was open and its core settings are valid; because it is
            // read-only, it is not written to XML.
            get { return isWinOpen && validCore; }
        }

        public void Serialize(XmlElement xml)
        {
            MemoryStream mem = new MemoryStream(1000);
            // Uses the runtime type, so the members of the derived class are written too.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(mem, this);
            mem.Flush();
            // Rewinds the stream so the reader starts at the XML declaration; MoveToContent then
            // skips past it to the root element, which ReadNode imports into the target document.
            mem.Seek(0, SeekOrigin.Begin);            
            XmlTextReader rd = new XmlTextReader(mem);            
            rd.MoveToContent();
            xml.AppendChild(xml.OwnerDocument.ReadNode(rd));
        }

        internal WinSetting Create(XmlNode node)
        {
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            // The node must hold XML of this object's runtime type; the result is a new object,
            // and this instance is left unchanged.
            return serializer.Deserialize(new XmlNodeReader(node)) as WinSetting;
        }

        public class ListViewSettings
        {
            public int[] columnWidths;

            public ListViewSettings()
            {   columnWidths = null;
            }

            public void ReadList(ListView lv)
            {
                // Reallocates when the stored array is missing or its length differs; for example,
                // 3 saved widths against 4 columns gives a new int[4].
                if ((columnWidths == null) || (columnWidths.Length != lv.Columns.Count))
                {   columnWidths = new int[lv.Columns.Count]; }
                for (int i=0; i< lv.Columns.Count; i++)
                {
                    columnWidths[i] = lv.Columns[i].Width;
                }

            }

            public void SetupList(ListView lv)
            {
                // Widths are applied only when the counts match; with 3 saved widths and 4
                // columns, nothing changes.
                if ((columnWidths != null) && (columnWidths.Length == lv.Columns.Count))
                {
                     for (int i = 0; i < lv.Columns.Count; i++)
                     {
                         lv.Columns[i].Width = columnWidths[i]; 
                     }
                }
                 // if we failed somewhere, column widths will remain as they have been (presumably user-provided
                 // or automatic setting)
            }

        }
    }
}
