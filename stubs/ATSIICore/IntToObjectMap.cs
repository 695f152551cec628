// Replacement for the maker's ATSIICore.IntToObjectMap, written from this program's calls.
using System;
using System.Collections;

namespace ATSIICore
{
    /// <summary>
    /// A map from an int key (zone number) to an object, kept sorted by key. Add and Update refuse
    /// a key that is already there (remove it first, or use Insert); Find answers null for a key
    /// that is not there.
    /// </summary>
    public class IntToObjectMap
    {
        private readonly SortedList m_list = new SortedList();

        public void Add(int iKey, object value)
        {
            m_list.Add(iKey, value);
        }

        /// <summary>Adds the value, or replaces the one held under that key.</summary>
        public void Insert(int iKey, object value)
        {
            m_list[iKey] = value;
        }

        /// <summary>
        /// Puts the value under a key that holds none yet; a key already there is refused
        /// (AttributeGenerator stores each zone's attribute so and reports a refusal as a zone
        /// added twice).
        /// </summary>
        public void Update(int iKey, object value)
        {
            if (m_list.ContainsKey(iKey))
            {
                throw new ArgumentException("There is a value for key " + iKey + " already");
            }
            m_list.Add(iKey, value);
        }

        public bool Contains(int iKey)
        {
            return m_list.ContainsKey(iKey);
        }

        public object Find(int iKey)
        {
            return m_list[iKey];
        }

        /// <summary>The value held under that key (as Find).</summary>
        public object this[int iKey]
        {
            get { return m_list[iKey]; }
        }

        public void Remove(int iKey)
        {
            m_list.Remove(iKey);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public ICollection Keys
        {
            get { return m_list.Keys; }
        }

        public ICollection Values
        {
            get { return m_list.Values; }
        }
    }
}
