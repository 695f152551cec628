// Replacement for the maker's JobData.Set, written from this program's calls.
using System.Collections;
using System.Collections.Generic;

namespace JobData
{
    /// <summary>
    /// A set of values: each value counts once however often it is added.
    /// </summary>
    public class Set
    {
        private readonly HashSet<object> m_items = new HashSet<object>();

        public void AddRange(IEnumerable values)
        {
            foreach (object value in values)
                m_items.Add(value);
        }

        public int Count
        {
            get { return m_items.Count; }
        }
    }
}
