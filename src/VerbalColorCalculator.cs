/*
 * Accumulates ColorData for each tracked patch in a list, alongside the density status,
 * illuminant/observer and verbal color type given at construction. Clear empties the list so the
 * instance can be reused.
 */
using System.Collections;

namespace ATSII
{
    public class VerbalColorCalculator
    {
        /// <summary>
        /// Untyped ArrayList that holds ColorData objects in the order they were added; a patch
        /// added twice is stored twice.
        /// </summary>
        protected ArrayList m_arrColorDataList = new ArrayList();
        protected int m_iCount;
        protected AlraLio.ColorEnumerations.EDensityStatus m_eDensityStatus;
        protected AlraLio.ColorEnumerations.EIllumObs m_eIllumObs;
        protected ATSIICore.EVerbalColorType m_eVerbalColorType;

        public VerbalColorCalculator(AlraLio.ColorEnumerations.EDensityStatus eDensityStatus,
            AlraLio.ColorEnumerations.EIllumObs eIllumObs, ATSIICore.EVerbalColorType eVerbalType)
        {
            m_eDensityStatus = eDensityStatus;
            m_eIllumObs = eIllumObs;
            m_eVerbalColorType = eVerbalType;
        }

        /// <summary>
        /// this is called for each new patch added that we are to track
        /// </summary>
        /// <param name="measuredColorData">raw patch data</param>
        public void AddMeasuredColorDataForPatch(ATSIICore.ColorData measuredColorData)
        {
            m_arrColorDataList.Add(measuredColorData);
        }

        /// <summary>
        /// Resets the list and m_iCount together, so neither keeps data from a previous pass.
        /// </summary>
        public void Clear()
        {
            m_arrColorDataList.Clear();
            m_iCount = 0;
        }

        public string GetVerbalColor()
        {
            return "VerbalColor Not implemented";
        }
    }
}
