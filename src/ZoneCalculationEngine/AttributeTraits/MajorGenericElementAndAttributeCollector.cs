using System.Collections;
using ATSIIContracts;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    /// <summary>
    /// Pairs the major elements (of any kind) of one calculation pass with the attributes made from
    /// them. The traits add them last to first; the attributes come back first to last. A major
    /// with no attribute (null) was not processed and is left out of both lists. T is the kind of
    /// element, or the value type of the calculated elements (MajorGenericCalculatedElement&lt;T&gt;)
    /// that are added.
    /// </summary>
    public class MajorGenericElementAndAttributeCollector<T>
    {
        private readonly ArrayList m_majorElements = new ArrayList();
        private readonly ArrayList m_attributes = new ArrayList();

        public void Reset()
        {
            m_majorElements.Clear();
            m_attributes.Clear();
        }

        public void AddMajorElementAndAttribute(T majorElement, NullAttribute attribute)
        {
            Add(majorElement, attribute);
        }

        public void AddMajorElementAndAttribute(MajorGenericCalculatedElement<T> majorElement, NullAttribute attribute)
        {
            Add(majorElement, attribute);
        }

        private void Add(object majorElement, NullAttribute attribute)
        {
            if (attribute == null)
            {
                return;
            }
            m_majorElements.Insert(0, majorElement);
            m_attributes.Insert(0, attribute);
        }

        /// <summary>
        /// The attributes collected since the last reset; processedElements gets their major
        /// elements at the same index.
        /// </summary>
        public ArrayList GetCollectedAttributes(out ArrayList processedElements)
        {
            processedElements = new ArrayList(m_majorElements);
            return new ArrayList(m_attributes);
        }
    }
}
