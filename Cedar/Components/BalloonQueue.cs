/*
 * Keeps a first-in, first-out backlog of balloon title, body and icon triples that wait while
 * another balloon is on screen. Add copies the strings into an Entry and enqueues it. Remove hands
 * back the oldest entry, or returns false with null strings and zero flags when nothing waits.
 */
using System;
using System.Collections;

using Cedar.Win32;

namespace Cedar.Components
{
    /// <summary>
    /// Maintain a list of Title-Body-BalloonIcon constructs to describe the shown balloon windows
    /// </summary>
    internal class BalloonQueue
    {
        internal BalloonQueue()
        {
        }

        internal void Add(string title, string body, NiifFlags iconType)
        {
            balloonQueue.Enqueue( new Entry(title, body, iconType) );
        }

        /// <remarks>
        /// On exit, title, body and iconType are either valid or NULL
        /// </remarks>
        internal bool Remove(out string title, out string body, out NiifFlags iconType)
        {
            if( balloonQueue.Count > 0 )
            {
                Entry queueEntry = (Entry)balloonQueue.Dequeue();

                title = queueEntry.title;
                body = queueEntry.body;
                iconType = queueEntry.flags;

                return true;
            }
            else
            {
                title = null;  body = null; iconType = 0;

                return false;
            }
        }

        class Entry
        {
            internal Entry(string title, string body, NiifFlags flags)
            {
                // String.Copy throws ArgumentNullException for null, so both title and body must
                // be non-null when Add is called.
                this.title = String.Copy(title);
                this.body = String.Copy(body);
                this.flags = flags;
            }

            public string title;
            public string body;
            public NiifFlags flags;
        }

        /// <summary>
        /// Five is only the initial capacity; the Queue grows beyond it.
        /// </summary>
        Queue balloonQueue = new Queue(5);
    }
}
