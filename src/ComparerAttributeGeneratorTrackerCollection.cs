/*
 * Orders tracker collection items for sorting. It takes each item's patch signature and attribute
 * type and compares them through a fixed sequence of keys, each consulted only when all earlier
 * keys tie. An optional ink-well mode adds a leading key that groups signatures using a chosen ink
 * well; SetSortByInkWellFirst turns it on, and SetSortByPatchFirst and the constructor turn it
 * off. Pairs whose attribute types are both E2000 or CIE76 Lab use a separate tint-and-overprint
 * rule instead. The mode is read on every comparison, so set it before sorting.
 */
using System;
using System.Collections;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ColorBar;

namespace ATSII
{
	public class ComparerAttributeGeneratorTrackerCollection : IComparer
	{
        /// <summary>
        /// This is the sentinel for patch-first mode, so passing -1 to SetSortByInkWellFirst has
        /// the same effect as SetSortByPatchFirst.
        /// </summary>
        private const int NO_SORT_INKWELL_INDEX = -1;
        private int m_iSortInkWell;

		public ComparerAttributeGeneratorTrackerCollection()
		{
			SetSortByPatchFirst();
		}

        public void SetSortByPatchFirst()
        {
            SortInkWell = NO_SORT_INKWELL_INDEX;
        }

        public void SetSortByInkWellFirst(int iInkWell)
        {
            SortInkWell = iInkWell;
        }

        private int SortInkWell
        {
            get
            {
                return m_iSortInkWell;
            }

            set
            {
                m_iSortInkWell = value;
            }
        }

        // This is the inner comparison method that compares the elements of the TPatchSignature.
        // Orders the elements in the following order:
        // 1. Ink Well (only when sorting by ink well first)
        // 2. Patch Type
        // 3. Attribute Type
        // 4. Ink Wells
        // 5. Tint Percents
        public int Compare(TPatchSignature tps1, TPatchSignature tps2, EAttributeType eAttrType1, EAttributeType eAttrType2)
        {
            // Order by inkwell before the patch signatures are analyzed
            int result = 0;
            // Each signature ranks by its first ink well, unless the chosen ink well appears in
            // any of its three slots, in which case it ranks as that ink well. Example with ink
            // well 2: inks (1,2,5) rank as 2, (3,4,6) as 3 and (0,1,4) as 0. The first signature
            // therefore sorts after the third and before the second.
            if (SortInkWell != NO_SORT_INKWELL_INDEX)
            {
                int ii1 = tps1.IInkWell1;
                int ii2 = tps2.IInkWell1;

                if (tps1.IInkWell1 == SortInkWell || tps1.IInkWell2 == SortInkWell || tps1.IInkWell3 == SortInkWell)
                {
                    ii1 = SortInkWell;
                }
                if (tps2.IInkWell1 == SortInkWell || tps2.IInkWell2 == SortInkWell || tps2.IInkWell3 == SortInkWell)
                {
                    ii2 = SortInkWell;
                }
                result = ii1.CompareTo(ii2);
            }
            // Order by attribute types
            if (result == 0)
            {
                // If both attribute types are E2000 or CIE76, in any mix, CompareG7Signatures
                // alone decides. Patch type, attribute type, ink wells and the second and third
                // tints are then not compared, so such pairs can compare equal.
                if ((eAttrType1 == EAttributeType.eATTRIBUTEMEAS_LAB_E2000 ||
                     eAttrType1 == EAttributeType.eATTRIBUTEMEAS_LAB_CIE76) &&
                    (eAttrType2 == EAttributeType.eATTRIBUTEMEAS_LAB_E2000 ||
                     eAttrType2 == EAttributeType.eATTRIBUTEMEAS_LAB_CIE76))
                {
                    return CompareG7Signatures(tps1, tps2);
                }
                else
                {
                    // Order by Patch Type
                    result = tps1.PatchType.CompareTo(tps2.PatchType);

                    // Order by Attribute
                    if (result == 0)
                    {
                        result = eAttrType1.CompareTo(eAttrType2);
                        if (result == 0)
                        {
                            // Ink wells and then tints are compared slot by slot. A zero result
                            // means every key matched.
                            result = tps1.IInkWell1.CompareTo(tps2.IInkWell1);
                            if (result == 0)
                            {
                                result = tps1.IInkWell2.CompareTo(tps2.IInkWell2);
                                if (result == 0)
                                {
                                    result = tps1.IInkWell3.CompareTo(tps2.IInkWell3);
                                    if (result == 0)
                                    {
                                        result = tps1.ITintPercent1.CompareTo(tps2.ITintPercent1);
                                        if (result == 0)
                                        {
                                            result = tps1.ITintPercent2.CompareTo(tps2.ITintPercent2);
                                            if (result == 0)
                                            {
                                                result = tps1.ITintPercent3.CompareTo(tps2.ITintPercent3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        // This method compares 100% solid primary and overprint signatures.  This case is special in that
        // the solid overprints should come first.
        private static int CompareG7Signatures(TPatchSignature tps1, TPatchSignature tps2)
        {
            // Ranks ascending by first tint, for example 50 before 100. Only an equal first tint,
            // at any value, falls through to the overprint rank.
            int result = tps1.ITintPercent1.CompareTo(tps2.ITintPercent1);
            // if they're both 100%, place prime overprints first
            if (result == 0)
            {
                int ran1 = tps1.PatchType == EPatchType.OVERPRINT ? 0 : 1;
                int ran2 = tps2.PatchType == EPatchType.OVERPRINT ? 0 : 1;
                result = ran1.CompareTo(ran2);
            }

            return result;
        }

        // The comparer used for sort.
        public int Compare(object x, object y)
        {
            // Both arguments must be tracker items. A null argument also fails the is test and
            // throws ArgumentException.
            if (!(x is AttributeGeneratorTrackerCollectionItem))
                throw new ArgumentException("First Argument is not an AttributeGeneratorTrackerCollectionItem");

            if (!(y is AttributeGeneratorTrackerCollectionItem))
                throw new ArgumentException("Second Argument is not an AttributeGeneratorTrackerCollectionItem");


            AttributeGeneratorTrackerCollectionItem itemX = (AttributeGeneratorTrackerCollectionItem) x;
            AttributeGeneratorTrackerCollectionItem itemY = (AttributeGeneratorTrackerCollectionItem) y;
            // Each item supplies its signature and attribute type, and the typed overload does the
            // ordering.
            TPatchSignature tPatchX = itemX.GetTPatchSignature();
            TPatchSignature tPatchY = itemY.GetTPatchSignature();
            EAttributeType attrTypeX = itemX.GetAttributeType();
            EAttributeType attrTypeY = itemY.GetAttributeType();

            // try sorting by the patch signature components
            return Compare(tPatchX, tPatchY, attrTypeX, attrTypeY);
        }
    }
}
