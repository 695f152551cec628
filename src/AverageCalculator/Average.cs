using System;
using System.Collections;

namespace ATSII.AverageCalculator
{
    /// <summary>
    /// Averages shared by the average calculators.
    /// </summary>
    public static class Average
    {
        /// <summary>
        /// Averages arrays of doubles element by element, for example {1, 2} and {3, 6} give
        /// {2, 4}. Returns null for a null or empty list. Every element must be a double[] of the
        /// first array's length.
        /// </summary>
        public static double[] AverageArrayListofDoubleArrays(ArrayList alDoubleArrays)
        {
            if (alDoubleArrays == null || alDoubleArrays.Count == 0)
            {
                return null;
            }

            double[] dblFirst = alDoubleArrays[0] as double[];
            if (dblFirst == null)
            {
                throw new InvalidCastException("element must be of type double[] to average arrays of doubles");
            }

            double[] dblTotals = new double[dblFirst.Length];
            foreach (object element in alDoubleArrays)
            {
                double[] dblValues = element as double[];
                if (dblValues == null)
                {
                    throw new InvalidCastException("element must be of type double[] to average arrays of doubles");
                }
                if (dblValues.Length != dblTotals.Length)
                {
                    throw new ArgumentException("the arrays to average must all have the same length");
                }
                for (int i = 0; i < dblTotals.Length; i++)
                {
                    dblTotals[i] += dblValues[i];
                }
            }

            for (int i = 0; i < dblTotals.Length; i++)
            {
                dblTotals[i] /= alDoubleArrays.Count;
            }
            return dblTotals;
        }
    }
}
