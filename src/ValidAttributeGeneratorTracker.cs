/*
 * Filters a list of attribute types down to the ones this application supports. For trapping
 * patches it adds the trapping attribute when the measurement is neither density-only nor
 * capricorn. The input order is kept, and duplicates in the input pass through unchanged.
 */
using System.Collections;
using System;
using ColorBar;
using ATSIICore;

namespace ATSII
{
    public class ValidAttributeGeneratorTracker
    {
        /// <summary>
        /// Throws ArgumentNullException on a null array. An empty array gives an empty result,
        /// except for a trapping patch with both flags false, which returns the trapping type
        /// alone.
        /// </summary>
        public EAttributeType[] FilterValidAttributeTypes(EPatchType patchType, EAttributeType[] attrTypes,
                                                          bool bDensityOnly, bool isCapricorn)
        {
            if (attrTypes == null)
            {
                throw new ArgumentNullException("attrTypes");
            }

            ArrayList alValidAttributeTypes = new ArrayList();

            foreach (EAttributeType attributeType in attrTypes)
            {
                if (IsValidAttributeType(attributeType, bDensityOnly))
                {
                    alValidAttributeTypes.Add(attributeType);
                }
            }

            // Example: a trapping patch with input {L_STAR}, not density-only and not capricorn,
            // gives {L_STAR, TRAPPING}. With bDensityOnly true, L_STAR is dropped and trapping is
            // not added, so the result is an empty array.
            if (patchType == EPatchType.TrappingPatch && !bDensityOnly && !isCapricorn &&
                !alValidAttributeTypes.Contains(EAttributeType.ATTRIBUTE_TYPE_TRAPPING))
            {
                alValidAttributeTypes.Add(EAttributeType.ATTRIBUTE_TYPE_TRAPPING);
            }

            return (EAttributeType[]) (alValidAttributeTypes.ToArray(typeof (EAttributeType)));
        }

        /// <summary>
        /// Static, so it sees no instance state. The metameric index, temperature, serial number
        /// and closed loop types return false whatever bDensityOnly is.
        /// </summary>
        protected static bool IsValidAttributeType(EAttributeType eAttr, bool bDensityOnly)
        {
            // Not existing in ATSII but are in PMII
            if (eAttr == EAttributeType.ATTRIBUTE_TYPE_METAMERIC_INDEX_A ||
                eAttr == EAttributeType.ATTRIBUTE_TYPE_METAMERIC_INDEX_C ||
                eAttr == EAttributeType.ATTRIBUTE_TYPE_METAMERIC_INDEX_F11)
            {
                return false;
            }
            // Not still not valid until these are ready
            if (eAttr == EAttributeType.ATTRIBUTE_TYPE_TEMPERATURE ||
                eAttr == EAttributeType.ATTRIBUTE_TYPE_DENSITOMETER_SERIAL_NUM ||
                eAttr == EAttributeType.ATTRIBUTE_TYPE_PRESS_SERIAL_NUM)
            {
                return false;
            }

            if(eAttr == EAttributeType.ATTRIBUTE_TYPE_CLOSED_LOOP)
            {
                return false;
            }

            // Density-only measurement drops every colorimetric result type, L* among them, and
            // keeps density.
            if (bDensityOnly)
            {
                if (eAttr == EAttributeType.ATTRIBUTE_TYPE_L_STAR ||
                    eAttr == EAttributeType.ATTRIBUTE_TYPE_LAB_RESULTS || eAttr == EAttributeType.ATTRIBUTE_TYPE_XYZ_RESULTS ||
                    eAttr == EAttributeType.ATTRIBUTE_TYPE_LCH_RESULTS ||
                    eAttr == EAttributeType.ATTRIBUTE_TYPE_SW_RESULTS || eAttr == EAttributeType.ATTRIBUTE_TYPE_SDS_RESULTS || 
                    eAttr == EAttributeType.ATTRIBUTE_TYPE_TVUW_RESULTS)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
