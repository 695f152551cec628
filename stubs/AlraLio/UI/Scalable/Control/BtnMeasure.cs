// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnMeasure, written from this program's
// calls: a ScalableButton whose sign shows single or continuous measurement.
using AlraLio.Utility.Application;

namespace AlraLio.UI.Scalable.Control
{
    public class BtnMeasure : ScalableButton
    {
        private bool m_bContinuous;
        private EApplicationType m_eApplicationType;

        /// <summary>Takes the look of the measure button of the given application, single measurement.</summary>
        public void InitIcons(EApplicationType applicationType)
        {
            m_eApplicationType = applicationType;
            m_bContinuous = false;
            Invalidate();
        }

        /// <summary>Shows the continuous measurement sign while bContinuous is true.</summary>
        public void SetContinuousMeasurement(bool bContinuous, EApplicationType applicationType)
        {
            m_eApplicationType = applicationType;
            m_bContinuous = bContinuous;
            Invalidate();
        }

        private protected override string Glyph
        {
            get { return m_bContinuous ? "\u21BB" : "\u25B6"; }
        }
    }
}
