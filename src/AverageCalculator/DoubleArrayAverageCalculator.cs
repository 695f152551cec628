/*
 * Averages an ArrayList of double arrays by passing it unchanged to
 * Average.AverageArrayListofDoubleArrays and returning that result as an object.
 */
using System.Collections;
using AlraLio.Utility;

namespace ATSII.AverageCalculator
{
    /// <summary>
    /// Summary description for DoubleArrayAverageCalculator.
    /// </summary>
    public class DoubleArrayAverageCalculator : IAverageCalculator
    {
        public object GetAverage(ArrayList doubleArrayArrList)
        {
            return Average.AverageArrayListofDoubleArrays(doubleArrayArrList);
        }
    }
}
