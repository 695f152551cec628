/*
 * Holds actual values, differences and tolerance statuses for a tint result: the constructor
 * passes element 0 of each input array to the base constructor, copies the remaining elements into
 * the base class's arrays, and the overrides hand those arrays back.
 */
namespace ATSII
{
    public class CalculatedAttributeTraitValuesG7Tint: CalculatedAttributeTraitValues
    {      

        /// <summary>
        /// Element 0 of each array is read before any loop, so an empty array throws, and a
        /// single-element array skips all three loops.
        /// </summary>
        public CalculatedAttributeTraitValuesG7Tint(double[] dActualValues, double[] dDifferenceValues, ATSIICore.TargetTolerance.EToleranceStatus[] eTolStatuses)
            : base(dActualValues[0], dDifferenceValues[0], eTolStatuses[0])
        {
            // m_dActualValues[0] & m_dDifferenceValues[0] has assigned in upper level
            // We should only focus on Tint value

            for (int i = 1; i < dActualValues.Length; i++)
            {
                // Each target array needs room for every input index.
                m_dActualValues[i] = dActualValues[i];

            }

            for (int i = 1; i < dDifferenceValues.Length; i++)
            {
                m_dDifferenceValues[i] = dDifferenceValues[i];

            }

            for (int i = 1; i < eTolStatuses.Length; i++)
            {
                m_eToleranceStatuses[i] = eTolStatuses[i];
            }
        }

        /***************************************************************************************/
        /********** Public Member Override (Start) *********************************************/
        /***************************************************************************************/

        public override double[] GetActualValues()
        {
            // Returns the stored array itself, so a caller's writes change this object's values.
            return m_dActualValues;
        }

        public override double[] GetDifferenceValues()
        {
            return m_dDifferenceValues;
        }

        public override ATSIICore.TargetTolerance.EToleranceStatus[] GetEToleranceStatuses()
        {
            return m_eToleranceStatuses;
        }

        /***************************************************************************************/
        /********** Public Member Override (End) ***********************************************/
        /***************************************************************************************/
    }
}
