// Replacement for the maker's ATSIICore.Compare, written from this program's calls.
using System;

namespace ATSIICore
{
    /// <summary>Compares floating point values within a tolerance.</summary>
    public static class Compare
    {
        private const double DEFAULT_TOLERANCE = 1e-9;

        public static bool IsEqual(double d1, double d2)
        {
            return IsEqual(d1, d2, DEFAULT_TOLERANCE);
        }

        public static bool IsEqual(double d1, double d2, double dTolerance)
        {
            return Math.Abs(d1 - d2) <= dTolerance;
        }
    }
}
