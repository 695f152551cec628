/*
 * Gives ProfileTargetGenerator its two colour steps behind virtual methods: first a target's
 * reference colours are computed through ProfilingUtility, then they are converted to estimated
 * display colours by a ProfileDisplayModel created once per wrapper.
 */
using System.Xml.Serialization;
using ATSII.Measurement;
using ATSIICore;
using ATSIICore.Profiling;
using ProxyPort;

namespace ATSII.Profile
{
    public class ProfileDisplayModelWrapper 
    {
        private ProfileDisplayModel m_displayModel;

        public ProfileDisplayModelWrapper()
        {
            m_displayModel = new ProfileDisplayModel();
        }

        public virtual mgColor[] CalculateReferenceColors(ProfilingTargetItem target)
        {
            return ProfilingUtility.CalculateReferenceColors(target);
        }

        public virtual mgColor[] EstimateDisplayReferenceColors(mgColor[] srcColors)
        {
            return m_displayModel.EstimateDisplayReferenceColors(srcColors);
        }
    }
}
