// Replacement for the maker's ATSIICore.TargetTolerance.ToleranceFactor, written from this program's calls.
using ATSII.WideTolerance;
using ATSIICore.WideTolerance;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// The wide tolerance factor of one sheet side. While the side is in wide tolerance mode (the
    /// sheet state the WideToleranceUpdater reports), the tolerances of its targets are multiplied
    /// by the factor; otherwise they are used as they are.
    /// </summary>
    public class ToleranceFactor : IWideToleranceFactor, IWideToleranceMode
    {
        private double m_dWideTolerance;
        private bool m_bWideToleranceMode;

        public ToleranceFactor(double dWideTolerance)
        {
            m_dWideTolerance = dWideTolerance;
        }

        public virtual double GetWideTolerance()
        {
            return m_dWideTolerance;
        }

        public virtual void SetWideTolerance(double dWideTolerance)
        {
            m_dWideTolerance = dWideTolerance;
        }

        public virtual void SetWideToleranceMode(bool bIsWide)
        {
            m_bWideToleranceMode = bIsWide;
        }

        /// <summary>
        /// What the tolerances are multiplied by now.
        /// </summary>
        internal double CurrentFactor
        {
            get { return m_bWideToleranceMode ? m_dWideTolerance : 1.0; }
        }
    }
}
