// Replacement for the maker's ATSIICore.PatchEnabler, written from this program's calls.
using ATSIICore.Jobs;
using ColorBar;

namespace ATSIICore
{
    /// <summary>
    /// Says whether a measured patch counts, from the job's ink key on/off status: a patch whose
    /// ink wells have their key in that zone switched off is not managed (its values are not
    /// used); a patch with no ink well (paper) always counts.
    /// </summary>
    public class PatchEnabler
    {
        private InkWellKeyStatusTracker m_keyStatusTracker;

        public PatchEnabler()
        {
        }

        public void Init(InkWellKeyStatusTracker keyStatusTracker)
        {
            m_keyStatusTracker = keyStatusTracker;
        }

        public virtual EPatchManagedStatus IsPatchEnabled(EPatchType ePatchType, int[] arrInkWells, int iZoneNumber)
        {
            if (m_keyStatusTracker == null || arrInkWells == null || arrInkWells.Length == 0)
            {
                return EPatchManagedStatus.Enabled;
            }
            // [ink well of the side, counted from 1][key - 1]
            EPatchManagedStatus[][] status = m_keyStatusTracker.GetInkKeyStatus();
            foreach (int iInkWell in arrInkWells)
            {
                if (iInkWell >= 1 && iInkWell <= status.Length && iZoneNumber >= 1 && iZoneNumber <= status[iInkWell - 1].Length &&
                    status[iInkWell - 1][iZoneNumber - 1] == EPatchManagedStatus.Disabled)
                {
                    return EPatchManagedStatus.Disabled;
                }
            }
            return EPatchManagedStatus.Enabled;
        }
    }
}
