using System;

using Cedar;

namespace MapleXp
{
    /// <summary>
    /// This class holds the information about a single diagnostic log entry:
    /// its type and the actual entry's information, both stored as simple strings.
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// Describes what is the type of the diagnostic entry.
        /// </summary>
        string type;

        /// <summary>
        /// The actual information about the diagnostic entry.
        /// </summary>
        string info;


        /// <summary>
        /// A convenience constructor used to initialize the structure at once.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="info"></param>
        public LogEntry( string type, string info )
        {
            // Either argument may be null; nothing here checks it, so readers of Type and Info
            // must allow for null.
            this.type = type;
            this.info = info;
        }

        /// <summary>
        /// The information associated with this diagnostic log entry.
        /// </summary>
        public string Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// The type of a diagnostic entry or severity.
        /// </summary>
        public string Type
        {
            get
            {
                return type;
            }
        }
    }
}
