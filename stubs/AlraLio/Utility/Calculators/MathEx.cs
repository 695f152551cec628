// Replacement for the maker's AlraLio.Utility.Calculators.MathEx, written from this program's calls.
using System;

namespace AlraLio.Utility.Calculators
{
    public static class MathEx
    {
        /// <summary>Rounds to that many decimals, halves away from zero (2.345 gives 2.35).</summary>
        public static double Round(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        public static float Round(float value, int digits)
        {
            return (float)Math.Round((double)value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The signed difference first - second between two angles in degrees, taken the short way
        /// round the circle (-180 to 180): 10 and 350 differ by 20, 350 and 10 by -20.
        /// </summary>
        public static double FindSmallestCircleDifferenceSigned(double first, double second)
        {
            double difference = (first - second) % 360.0;
            if (difference > 180.0)
            {
                difference -= 360.0;
            }
            else if (difference <= -180.0)
            {
                difference += 360.0;
            }
            return difference;
        }
    }
}
