// Replacement for the maker's AlraLio.Utility.Calculators.EToleranceStatusToColorHelper, written from this program's calls.
using System.Drawing;
using ATSIICore.TargetTolerance;

namespace AlraLio.Utility.Calculators
{
    /// <summary>The colours of the tolerance states: green within tolerance, yellow past the
    /// control tolerance, red past the action tolerance.</summary>
    public static class EToleranceStatusToColorHelper
    {
        public static Color m_clrStatusOK = Color.FromArgb(0, 166, 81);
        public static Color m_clrStatusControl = Color.FromArgb(255, 204, 0);
        public static Color m_clrStatusAction = Color.FromArgb(237, 28, 36);

        /// <summary>The colour of the state; a state that is not judged (no tolerance, unknown,
        /// don't care, data errors) is shown in grey.</summary>
        public static Color GetColorFor(EToleranceStatus status)
        {
            if (status == EToleranceStatus.OK || status == EToleranceStatus.IN || status == EToleranceStatus.Good
                || status == EToleranceStatus.ToleranceOK || status == EToleranceStatus.eOK || status == EToleranceStatus.ePass)
            {
                return m_clrStatusOK;
            }
            if (status == EToleranceStatus.Control || status == EToleranceStatus.ToleranceWarning
                || status == EToleranceStatus.eWarning || status == EToleranceStatus.eControlOutsideTol)
            {
                return m_clrStatusControl;
            }
            if (status == EToleranceStatus.Action || status == EToleranceStatus.OUT || status == EToleranceStatus.OutSide_Action
                || status == EToleranceStatus.ToleranceOut || status == EToleranceStatus.ToleranceFail
                || status == EToleranceStatus.eFail || status == EToleranceStatus.eActionOutsideTol)
            {
                return m_clrStatusAction;
            }
            return Color.Gray;
        }
    }
}
