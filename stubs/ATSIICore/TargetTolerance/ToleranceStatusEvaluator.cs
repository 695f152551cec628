// Replacement for the maker's ATSIICore.TargetTolerance.ToleranceStatusEvaluator, written from this program's calls.
using System;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// Grades a difference from target (measured minus target) against the control and action
    /// limits, which are given as differences from target too.
    /// </summary>
    public class ToleranceStatusEvaluator
    {
        public EToleranceStatus EvaluateToleranceStatus(double dDiffVal, double dControlMax, double dControlMin,
            double dActionMax, double dActionMin)
        {
            // A value or a limit that is not a number can't be graded.
            if (double.IsNaN(dDiffVal) || double.IsInfinity(dDiffVal) ||
                double.IsNaN(dControlMax) || double.IsNaN(dControlMin) ||
                double.IsNaN(dActionMax) || double.IsNaN(dActionMin))
            {
                return EToleranceStatus.DataError;
            }

            if (dDiffVal > Math.Max(dControlMax, dControlMin) || dDiffVal < Math.Min(dControlMax, dControlMin))
            {
                return EToleranceStatus.Control;
            }

            if (dDiffVal > Math.Max(dActionMax, dActionMin) || dDiffVal < Math.Min(dActionMax, dActionMin))
            {
                return EToleranceStatus.Action;
            }

            return EToleranceStatus.OK;
        }
    }
}
