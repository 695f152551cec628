/*
 * Returns the arithmetic mean of an ArrayList of boxed doubles, or null for a null or empty list.
 */
using System;
using System.Collections;
using AlraLio.Utility;

namespace ATSII.AverageCalculator
{
    /// <summary>
    /// Summary description for DoubleAverageCalculator.
    /// </summary>
    public class DoubleAverageCalculator : IAverageCalculator
    {
        public object GetAverage(ArrayList doubleArrList)
        {
            if (doubleArrList == null || doubleArrList.Count == 0)
            {
                return null;
            }
            double dblTotal = 0;
            try
            {
                // Unboxing to double fails for any element that is not exactly a boxed double,
                // including a boxed int. Any such failure is replaced by an InvalidCastException
                // with a localized message.
                foreach (double dblValue in doubleArrList)
                {
                    dblTotal += dblValue;
                }
            }
            catch
            {
                throw new InvalidCastException(
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString(
                        "element not double in DoubleAverageCalculator::GetAverage() function")); 
            }
            // For the list [2.0, 3.0, 7.0], the total of 12 divided by 3 gives 4.
            return (dblTotal / doubleArrList.Count);
        }
    }
}
