// Replacement for the maker's ColorBar.PatchMeasured, written from this program's calls.
namespace ColorBar
{
    /// <summary>
    /// A patch of the job's colour bar as the instrument measured it: the bar's patch (signature,
    /// number, zone) with the measured colour data, where the patch starts on the sheet, how wide
    /// it measured and whether it was a dud (unprinted or unreadable).
    /// </summary>
    public class PatchMeasured : Patch
    {
        private ATSIICore.ColorData m_measuredColorData;
        private double m_dMeasuredLeftmostStartPos;
        private double m_dMeasuredWidth;
        private bool m_bIsDud;

        protected PatchMeasured()
        {
        }

        public PatchMeasured(Patch patch, ATSIICore.ColorData measuredColorData, double dMeasuredLeftmostStartPos,
                             double dMeasuredWidth, bool bIsDud)
            : base(patch.GetTPatchSignature(), patch.WidthMM, patch.HeightMM, patch.Enabled, patch.PatchNumber)
        {
            ZoneNumber = patch.ZoneNumber;
            m_measuredColorData = measuredColorData;
            m_dMeasuredLeftmostStartPos = dMeasuredLeftmostStartPos;
            m_dMeasuredWidth = dMeasuredWidth;
            m_bIsDud = bIsDud;
        }

        public virtual ATSIICore.ColorData MeasuredColorData
        {
            get { return m_measuredColorData; }
        }

        /// <summary>
        /// Where the patch's left edge was measured, in millimetres.
        /// </summary>
        public virtual double MeasuredLeftmostStartPos
        {
            get { return m_dMeasuredLeftmostStartPos; }
        }

        public virtual double MeasuredWidth
        {
            get { return m_dMeasuredWidth; }
        }

        public virtual bool IsDud
        {
            get { return m_bIsDud; }
        }

        public virtual void SetIsDud(bool bIsDud)
        {
            m_bIsDud = bIsDud;
        }

        public virtual bool IsReflsAvailable()
        {
            return m_measuredColorData != null && m_measuredColorData.IsReflsAvailable();
        }

        public virtual void UpdateZone(int iZoneNumber)
        {
            ZoneNumber = iZoneNumber;
        }

        /// <summary>
        /// A copy of this measurement that carries another patch number.
        /// </summary>
        public virtual PatchMeasured Clone(int iPatchNumber)
        {
            var copy = (PatchMeasured)Clone();
            copy.PatchNumber = iPatchNumber;
            return copy;
        }
    }
}
