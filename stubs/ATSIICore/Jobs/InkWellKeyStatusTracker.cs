// Replacement for the maker's ATSIICore.Jobs.InkWellKeyStatusTracker, written from this program's calls.
using ATSIICore.Inks;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Which ink keys (zones) are on for each ink well of a side: a status per ink well (counted
    /// from the first well used) and key (counted from 1). Every key starts enabled.
    /// </summary>
    public class InkWellKeyStatusTracker
    {
        private readonly int m_iNumberOfKeys;
        private EPatchManagedStatus[][] m_status;

        public InkWellKeyStatusTracker(int iNumberOfKeys, InkWellsInterface inkWells)
        {
            m_iNumberOfKeys = iNumberOfKeys;
            int iInkWells = inkWells == null ? 0 : inkWells.NumberOfInkWellUsed;
            m_status = new EPatchManagedStatus[iInkWells][];
            for (int i = 0; i < iInkWells; i++)
            {
                m_status[i] = new EPatchManagedStatus[iNumberOfKeys];
                for (int k = 0; k < iNumberOfKeys; k++)
                {
                    m_status[i][k] = EPatchManagedStatus.Enabled;
                }
            }
        }

        public virtual int GetNumberOfKeys()
        {
            return m_iNumberOfKeys;
        }

        /// <summary>
        /// A copy of the statuses, [ink well][key - 1].
        /// </summary>
        public virtual EPatchManagedStatus[][] GetInkKeyStatus()
        {
            return Copy(m_status);
        }

        /// <summary>
        /// Takes the statuses given; returns whether any differs from the ones held before.
        /// </summary>
        public virtual bool SetInkKeyStatus(EPatchManagedStatus[][] status)
        {
            bool bChanged = status.Length != m_status.Length;
            for (int i = 0; !bChanged && i < status.Length; i++)
            {
                bChanged = status[i].Length != m_status[i].Length;
                for (int k = 0; !bChanged && k < status[i].Length; k++)
                {
                    bChanged = status[i][k] != m_status[i][k];
                }
            }
            m_status = Copy(status);
            return bChanged;
        }

        /// <summary>
        /// Sets the status of one key (counted from 1) for every ink well.
        /// </summary>
        public virtual void SetAllInksEnabled(int iKey, EPatchManagedStatus status)
        {
            foreach (EPatchManagedStatus[] inkWell in m_status)
            {
                if (iKey >= 1 && iKey <= inkWell.Length)
                {
                    inkWell[iKey - 1] = status;
                }
            }
        }

        private static EPatchManagedStatus[][] Copy(EPatchManagedStatus[][] status)
        {
            var copy = new EPatchManagedStatus[status.Length][];
            for (int i = 0; i < status.Length; i++)
            {
                copy[i] = (EPatchManagedStatus[])status[i].Clone();
            }
            return copy;
        }
    }
}
