// Replacement for the maker's AlraLio.Utility.Threading.SynchronizedBoolean, written from this program's calls.
namespace AlraLio.Utility.Threading
{
    /// <summary>A flag that threads test and change in one step.</summary>
    public class SynchronizedBoolean
    {
        private readonly object m_lock = new object();
        private bool m_value;

        public SynchronizedBoolean(bool value)
        {
            m_value = value;
        }

        public bool Value
        {
            get { lock (m_lock) { return m_value; } }
            set { lock (m_lock) { m_value = value; } }
        }

        /// <summary>Sets the flag if it was clear; true when this call set it.</summary>
        public bool TurnFalseToTrue()
        {
            lock (m_lock)
            {
                if (m_value)
                {
                    return false;
                }
                m_value = true;
                return true;
            }
        }

        /// <summary>Clears the flag if it was set; true when this call cleared it.</summary>
        public bool TurnTrueToFalse()
        {
            lock (m_lock)
            {
                if (!m_value)
                {
                    return false;
                }
                m_value = false;
                return true;
            }
        }
    }
}
