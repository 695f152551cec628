/*
 * Declares one averaging call over an untyped ArrayList whose object result the caller must cast.
 */
using System.Collections;

namespace ATSII.AverageCalculator
{
    public interface IAverageCalculator
    {
        object GetAverage(ArrayList objArrList);
    }
}
