using System.Collections;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Pairs the major elements of one calculation pass with the attributes made from them. A
    /// major with no attribute (null: its paper is not known yet) was not processed and stays for
    /// a later pass.
    /// </summary>
    public class MajorElementAndAttributeCollector
    {
        private readonly MajorGenericElementAndAttributeCollector<MajorCalculatedElement> m_collector =
            new MajorGenericElementAndAttributeCollector<MajorCalculatedElement>();

        public void Reset()
        {
            m_collector.Reset();
        }

        public void AddMajorElementAndAttribute(MajorCalculatedElement majorElement, NullAttribute attribute)
        {
            m_collector.AddMajorElementAndAttribute(majorElement, attribute);
        }

        /// <summary>
        /// The attributes made, in the order their major elements were measured; processedElements
        /// gets those major elements.
        /// </summary>
        public ArrayList GetCollectedAttributes(out ArrayList processedElements)
        {
            return m_collector.GetCollectedAttributes(out processedElements);
        }
    }
}
