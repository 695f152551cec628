// Replacement for the maker's ATSIICore.TargetTolerance.TarTolUtility, written from this program's calls.
using System.Drawing;

namespace ATSIICore.TargetTolerance
{
    public static class TarTolUtility
    {
        /// <summary>
        /// The colour a status label shows: green in tolerance, yellow outside the action
        /// tolerance, red outside the control tolerance, gray when there is nothing to grade.
        /// </summary>
        public static Color AttributeStatusToDisplayColor(EToleranceStatus status)
        {
            switch (status)
            {
                case EToleranceStatus.OK:
                    return Color.LimeGreen;
                case EToleranceStatus.Action:
                    return Color.Yellow;
                case EToleranceStatus.Control:
                    return Color.Red;
                case EToleranceStatus.DataError:
                case EToleranceStatus.DataErrorWithPaper:
                    return Color.Orange;
                default:
                    return Color.LightSteelBlue;
            }
        }
    }
}
