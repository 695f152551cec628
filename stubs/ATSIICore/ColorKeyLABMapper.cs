// Replacement for the maker's ATSIICore.ColorKeyLABMapper, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;

namespace ATSIICore
{
    /// <summary>
    /// The L*a*b* values a job file (JDF) gives for its colours, by colour and location, for the
    /// job built from it to use in place of the library's.
    /// </summary>
    public class ColorKeyLABMapper
    {
        private readonly Dictionary<TColorKeyAndLocation, ColorData> m_map = new Dictionary<TColorKeyAndLocation, ColorData>();

        public ColorKeyLABMapper()
        {
        }

        public void Add(TColorKeyAndLocation key, CIELABCOORD lab, EIllumObs eIllumObs, EDensityStatus eDensityStatus,
                        ECalSpaceType eCalSpaceType, DeviceMeasurementCondition colorimetricMeasurementCondition)
        {
            ColorData colorData = new ColorData(lab, eIllumObs, eDensityStatus, eCalSpaceType);
            colorData.ColorimetricMeasurementCondition = colorimetricMeasurementCondition;
            colorData.DensitometricMeasurementCondition = colorimetricMeasurementCondition;
            m_map[key] = colorData;
        }

        /// <summary>The colour given for this colour and location, or null.</summary>
        public ColorData Find(TColorKeyAndLocation key)
        {
            ColorData colorData;
            return m_map.TryGetValue(key, out colorData) ? colorData : null;
        }
    }
}
