// Replacement for the maker's AlraLio.Utility.StringEventCatcher, written from this program's calls.
using System.Collections.Generic;

namespace AlraLio.Utility
{
    /// <summary>Counts a string event, for the tests, and keeps the strings it carried.</summary>
    public class StringEventCatcher : EventCatcher
    {
        private readonly List<string> m_strings = new List<string>();

        /// <summary>The last string received (null before the first).</summary>
        public string lastString;

        /// <summary>The handler to subscribe.</summary>
        public void StringCatcher(string value)
        {
            lock (m_strings)
            {
                m_strings.Add(value);
                lastString = value;
            }
            Update();
        }

        /// <summary>Every string received, in order.</summary>
        public List<string> AllStrings
        {
            get
            {
                lock (m_strings)
                {
                    return new List<string>(m_strings);
                }
            }
        }
    }
}
