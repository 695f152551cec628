/*
 * Maps each ColorType to the attribute trait that handles it, kept in ColorType order by
 * SortedList, so ColorType keys must be comparable.
 */
using System;
using System.Collections;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
    public class AttributeTraitTable : SortedList
    {
        public AttributeTraitTable()
        {
        }

        /// <summary>
        /// SortedList.Add throws ArgumentException when the ColorType is already present, so each
        /// color type can hold only one trait.
        /// </summary>
        public void AddAttributeTrait(ColorType colorType, AttributeTrait attributeTraitValue)
        {
            this.Add(colorType, attributeTraitValue);
        }

        /// <summary>
        /// Returns null for an absent color type instead of throwing.
        /// </summary>
        public AttributeTrait GetAttributeTraitForColorType(ColorType colorType)
        {
            if (ColorTypeComboExists(colorType))
            {
                return (AttributeTrait) this[colorType];
            }
            else
            {
                return null;
            }
        }

        public bool ColorTypeComboExists(ColorType colorType)
        {
            return Contains(colorType);
        }

        /// <summary>
        /// Traits are returned in ColorType sort order.
        /// </summary>
        public AttributeTrait[] GetAllTraits()
        {
            AttributeTrait[] attributeTraits = new AttributeTrait[Count];
            Values.CopyTo(attributeTraits, 0);
            return attributeTraits;
        }
    }
}
