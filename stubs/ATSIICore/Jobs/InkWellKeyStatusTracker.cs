// P4: a replacement for the maker's type, written from this program's calls (skeleton; P4 fills it in).
namespace ATSIICore.Jobs
{
    public class InkWellKeyStatusTracker
    {
        private EPatchManagedStatus[][] m_status = new EPatchManagedStatus[0][];

        /// <summary>
        /// A copy of the statuses, [ink well of the side][key - 1]. (Added by P3 for PatchEnabler;
        /// P4 owns this type.)
        /// </summary>
        public virtual EPatchManagedStatus[][] GetInkKeyStatus()
        {
            var copy = new EPatchManagedStatus[m_status.Length][];
            for (int i = 0; i < m_status.Length; i++)
            {
                copy[i] = (EPatchManagedStatus[])m_status[i].Clone();
            }
            return copy;
        }
    }
}
