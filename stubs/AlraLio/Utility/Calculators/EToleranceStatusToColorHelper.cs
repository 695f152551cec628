// Replacement for the maker's AlraLio.Utility.Calculators.EToleranceStatusToColorHelper, written from this program's calls.
using System.Drawing;
using ATSIICore.TargetTolerance;

namespace AlraLio.Utility.Calculators
{
    /// <summary>The colours of the tolerance states: green within tolerance, yellow past the
    /// action tolerance, red past the control tolerance (the outer one: the graphs' range ends
    /// there and Control ranks worse than Action).</summary>
    public static class EToleranceStatusToColorHelper
    {
        public static Color m_clrStatusOK = Color.FromArgb(0, 166, 81);
        public static Color m_clrStatusControl = Color.FromArgb(237, 28, 36);
        public static Color m_clrStatusAction = Color.FromArgb(255, 204, 0);

        /// <summary>The colour of the state; a state that is not judged (no tolerance, unknown,
        /// don't care, data errors) is shown in grey.</summary>
        public static Color GetColorFor(EToleranceStatus status)
        {
            // The other spellings of a state (IN, eWarning, OUT, ...) are the same values.
            switch (status)
            {
                case EToleranceStatus.OK:
                    return m_clrStatusOK;
                case EToleranceStatus.Action:
                    return m_clrStatusAction;
                case EToleranceStatus.Control:
                    return m_clrStatusControl;
            }
            return Color.Gray;
        }
    }
}
