/*
 * Keeps separate density-only flags for the front and back of a sheet. It picks which one applies
 * by asking the job sheet side whether it is currently the front. A value can be set for just the
 * current side or for both at once, and the constructor sets its starting value through the same
 * path.
 */
using ATSIICore.Sheets;

namespace ATSII
{
    public class StateTrackDensityOnly
    {
        #region Constructors

        public StateTrackDensityOnly(IJobSheetSide JobSheetSide, bool bUseDensityOnly, bool bSetAllSide)
        {
            m_JobSheetSide = JobSheetSide;
            // When bSetAllSide is false only the current side's flag is set, and the other flag
            // keeps the bool default of false.
            UseDensityOnly(bUseDensityOnly, bSetAllSide);
        }

        #endregion Constructors

        #region Methods

        public bool IsDensityOnly()
        {
            // The side is checked on every call, so the result follows whichever side the job
            // sheet side reports at that moment.
            if (m_JobSheetSide.IsSheetFront())
                return m_bUseDensityOnlyFront;

            return m_bUseDensityOnlyBack;
        }

        public void UseDensityOnly(bool bUseDensityOnly, bool bSetAllSide)
        {
            if (bSetAllSide == false)
            {
                if (m_JobSheetSide.IsSheetFront())
                    m_bUseDensityOnlyFront = bUseDensityOnly;
                else
                    m_bUseDensityOnlyBack = bUseDensityOnly;
            }
            else
            {
                m_bUseDensityOnlyFront = m_bUseDensityOnlyBack = bUseDensityOnly;
            }
        }

        #endregion Methods

        #region Variables

        protected bool m_bUseDensityOnlyBack;
        protected bool m_bUseDensityOnlyFront;
        protected IJobSheetSide m_JobSheetSide;

        #endregion Variables
    }
}
