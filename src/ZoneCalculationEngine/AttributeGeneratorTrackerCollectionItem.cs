using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    /// <summary>
    /// One attribute generator of the job with the attribute type it calculates and whether its
    /// graph is shown. Out of tolerance and warning follow the generator's overall status.
    /// </summary>
    public class AttributeGeneratorTrackerCollectionItem : IAttributeGeneratorTrackerCollectionItem
    {
        private readonly IAttributeGenerator m_attributeGenerator;
        private readonly bool m_bVisible;
        private readonly EAttributeType m_eAttributeType;

        public AttributeGeneratorTrackerCollectionItem(IAttributeGenerator attributeGenerator, bool bVisible, EAttributeType eAttributeType)
        {
            m_attributeGenerator = attributeGenerator;
            m_bVisible = bVisible;
            m_eAttributeType = eAttributeType;
        }

        public IAttributeGenerator GetAttributeGenerator()
        {
            return m_attributeGenerator;
        }

        public EAttributeType GetAttributeType()
        {
            return m_eAttributeType;
        }

        public bool IsVisible()
        {
            return m_bVisible;
        }

        public TPatchSignature GetTPatchSignature()
        {
            return m_attributeGenerator.TPatchSignature;
        }

        public bool IsOutOfTolerance()
        {
            return m_attributeGenerator.GetOverAllStatus() == EToleranceStatus.ToleranceOut;
        }

        public bool IsWarning()
        {
            return m_attributeGenerator.GetOverAllStatus() == EToleranceStatus.ToleranceWarning;
        }
    }
}
