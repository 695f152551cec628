/*
 * Static helpers that narrow a list of attribute-generator tracker items by visibility, attribute
 * type, patch type, tint percentages, ink wells or a diagnostic ink well. Each filter builds a new
 * list, keeps the input order and leaves the input unchanged. The FilterOnAttributeType overloads
 * chain down to the six-argument version by supplying -1 as the diagnostic ink well and Solid as
 * the extra patch type. ExtractAttributeGenerators turns a filtered tracker list into the
 * generators themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLio.Utility;
using ATSIICore;
using ATSIICore.Standards.G7;
using ATSIICore.Targets;
using ColorBar;

namespace ATSII.ZoneCalculationEngine
{
    public class AttributeGeneratorFilter
    {

        /// <summary>
        /// Being protected, this constructor lets only derived classes create instances; every
        /// member here is static.
        /// </summary>
        protected AttributeGeneratorFilter()        // do not allow instantiation of this call 
        {
        }

        public static List<IAttributeGeneratorTrackerCollectionItem> FilterVisible(ArrayList attGeneratorsTracker, bool bVisible)
        {
            List<IAttributeGeneratorTrackerCollectionItem> arrOutput = new List<IAttributeGeneratorTrackerCollectionItem>();
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                // Equals on the boolean keeps the visible items when bVisible is true and the
                // hidden ones when it is false.
                if (trackerItem.IsVisible().Equals(bVisible))
                {
                    arrOutput.Add(trackerItem);
                }
            }
            return arrOutput;
        }

        protected static ArrayList FilterBaseOnAttributeType(ArrayList attGeneratorsTracker, EAttributeType eAttributeType)
        {
            ArrayList arrOutput = new ArrayList();
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                if (trackerItem.GetAttributeType() == eAttributeType)
                {
                    arrOutput.Add(trackerItem);
                }
            }
            return arrOutput;
        }

        public static List<IAttributeGeneratorTrackerCollectionItem> FilterPaper(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker)
        {
            List<IAttributeGeneratorTrackerCollectionItem> arrOutput = new List<IAttributeGeneratorTrackerCollectionItem>();
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                if (trackerItem.GetTPatchSignature().PatchType == EPatchType.Paper)
                {
                    arrOutput.Add(trackerItem);
                }
            }
            return arrOutput;
        }


        /// <summary>
        /// Overload without a diagnostic ink well (G7AttributeFilter): no item is left out as the
        /// diagnostic view's.
        /// </summary>
        public static List<IAttributeGeneratorTrackerCollectionItem> FilterOnAttributeType(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, EAttributeType eAttributeType, bool bFilterSolidInksOnly, bool bDiagnostic)
        {
            // With bDiagnostic true, the -1 ink well still leaves out items whose first ink well
            // is -1, because IsDiagnosticViewItem compares it directly.
            return FilterOnAttributeType(attGeneratorsTracker, eAttributeType, bFilterSolidInksOnly, bDiagnostic, -1);
        }

        /// <summary>
        /// Overload for "old code" compatibility
        /// </summary>
        public static List<IAttributeGeneratorTrackerCollectionItem> FilterOnAttributeType(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, EAttributeType eAttributeType, bool bFilterSolidInksOnly, bool bDiagnostic, int iDiagnosticInkwell)
        {
            // Solid as the extra patch type makes the inclusion clause the same as the solid
            // check, so only solid items pass when bFilterSolidInksOnly is set.
            return FilterOnAttributeType(attGeneratorsTracker, eAttributeType, bFilterSolidInksOnly, bDiagnostic, iDiagnosticInkwell, EPatchType.Solid);
        }

        public static List<IAttributeGeneratorTrackerCollectionItem> FilterOnAttributeType(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, EAttributeType eAttributeType, bool bFilterSolidInksOnly, bool bDiagnostic, int iDiagnosticInkwell, EPatchType patchTypeInclude)
        {
            List<IAttributeGeneratorTrackerCollectionItem> arrOutput = new List<IAttributeGeneratorTrackerCollectionItem>();

            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                if (trackerItem.GetAttributeType() == eAttributeType)
                {
                    // When solid-only filtering is on, an item passes if it is solid or of
                    // patchTypeInclude. For example, with patchTypeInclude Paper, both solid and
                    // paper items are kept.
                    if (!bFilterSolidInksOnly ||
                        trackerItem.GetTPatchSignature().PatchType == EPatchType.Solid ||
                        trackerItem.GetTPatchSignature().PatchType == patchTypeInclude )   // Allow inclusion of other patch types ( ex: Gray patches)
                    {
                        if (!IsDiagnosticViewItem(bDiagnostic, iDiagnosticInkwell, trackerItem.GetTPatchSignature().IInkWell1))
                        {
                            arrOutput.Add(trackerItem);
                        }
                    }        
                }
            }
            return arrOutput;
        }

        private static bool IsDiagnosticViewItem(bool bDiagnostic, int iDiagnosticInkwell, int iItemInkwell)
        {
            // The result is true only when the diagnostic flag is set and the item's first ink
            // well equals the diagnostic one; that item is then dropped.
            if (!(bDiagnostic && iDiagnosticInkwell == iItemInkwell))
            {
                return false;
            }
            return true;
        }


        public static List<IAttributeGeneratorTrackerCollectionItem> FilterOnAttributeTypeAndTint(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, EAttributeType eAttributeType, int[] iTintPercentages, bool bFilterSolidInksOnly, bool bDiagnostic, int iDiagnosticInkwell)
        {
            List<IAttributeGeneratorTrackerCollectionItem> arrOutput = new List<IAttributeGeneratorTrackerCollectionItem>();
            
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                if (trackerItem.GetAttributeType() == eAttributeType )
                {
                    // Unlike FilterOnAttributeType, no extra patch type is allowed here, so
                    // solid-only filtering keeps solids alone.
                    if (!bFilterSolidInksOnly || trackerItem.GetTPatchSignature().PatchType == EPatchType.Solid)
                    {
                        // CompareTints runs only for items that passed the type and patch checks.
                        // An invalid tint array therefore throws only when such an item exists,
                        // and an empty input list never throws.
                        if (CompareTints(trackerItem, iTintPercentages))
                        {
                            if (!IsDiagnosticViewItem(bDiagnostic, iDiagnosticInkwell, trackerItem.GetTPatchSignature().IInkWell1))
                            {
                                arrOutput.Add(trackerItem);    
                            }
                        }                       
                    }
                }
            }
            return arrOutput;
        }

        public static bool CompareTints( IAttributeGeneratorTrackerCollectionItem attr, int[] iTintPercentages )
        {
            // Tints are compared by position for as many entries as the array holds, and later
            // signature tints are ignored. For example, {50} matches any signature whose first
            // tint is 50, and {50, 40} also requires the second tint to be 40.
            switch( iTintPercentages.Length )
            {
            case 1:
                return attr.GetTPatchSignature().ITintPercent1 == iTintPercentages[0];
            case 2:
                return attr.GetTPatchSignature().ITintPercent1 == iTintPercentages[0] &&
                       attr.GetTPatchSignature().ITintPercent2 == iTintPercentages[1];
            case 3:
                return attr.GetTPatchSignature().ITintPercent1 == iTintPercentages[0] &&
                       attr.GetTPatchSignature().ITintPercent2 == iTintPercentages[1] &&
                       attr.GetTPatchSignature().ITintPercent3 == iTintPercentages[2];
            default:
                // A length of zero, or of more than three, is rejected with a message looked up
                // from the resource bundle.
                throw new ArgumentException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid number of tints"), "iTintPercentages");
            }
        }


        /// <summary>
        /// Overload for "old code" compatibility
        /// </summary>
        public static List<IAttributeGeneratorTrackerCollectionItem> FilterBaseOnInkWells(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, int iInkWellNumber, bool bDiagnosticFilter)
        {
            // The single ink well is wrapped in a one-element array and uses the same matching
            // rules.
            return FilterBaseOnInkWells(attGeneratorsTracker, new[] {iInkWellNumber}, bDiagnosticFilter);
        }
        public static List<IAttributeGeneratorTrackerCollectionItem> FilterBaseOnInkWells(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker, int[] iInkWellIndexes, bool bDiagnosticFilter)
        {
            List<IAttributeGeneratorTrackerCollectionItem> arrOutput = new List<IAttributeGeneratorTrackerCollectionItem>();
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                TPatchSignature tPatchSignature = trackerItem.GetTPatchSignature();
                for (int index = 0; index < iInkWellIndexes.Length; index++)
                {
                    // An item matches when any of its three ink wells equals the requested index.
                    // An index of -1 therefore matches items that have an unused ink-well slot set
                    // to -1.
                    if (tPatchSignature.IInkWell1 == iInkWellIndexes[index] ||
                        tPatchSignature.IInkWell2 == iInkWellIndexes[index] ||
                        tPatchSignature.IInkWell3 == iInkWellIndexes[index])
                    {
                        // With the diagnostic filter set, only items that are out of tolerance or
                        // in warning are kept. A rejected item is retested for each further index,
                        // with the same outcome.
                        if (!bDiagnosticFilter || trackerItem.IsOutOfTolerance() || trackerItem.IsWarning())
                        {
                            arrOutput.Add(trackerItem);
                            break;      // no need to check additional InkwellIndexes - a single match is good for this item
                        }
                    }
                }
            }
            return arrOutput;
        }


        public static ArrayList ExtractAttributeGenerators(List<IAttributeGeneratorTrackerCollectionItem> attGeneratorsTracker)
        {
            ArrayList arrOutput = new ArrayList();
            
            foreach (IAttributeGeneratorTrackerCollectionItem trackerItem in attGeneratorsTracker)
            {
                // One generator is added per tracker, in order, including whatever null a tracker
                // returns.
                arrOutput.Add(trackerItem.GetAttributeGenerator());
            }
            return arrOutput;
        }

        public static List<IAttributeGeneratorTrackerCollectionItem> FilterG7VisualTints(List<IAttributeGeneratorTrackerCollectionItem> trackers)
        {
            List<IAttributeGeneratorTrackerCollectionItem> g7TintTrackers = new List<IAttributeGeneratorTrackerCollectionItem>();
            foreach (IAttributeGeneratorTrackerCollectionItem tracker in trackers)
            {
                if (tracker.GetAttributeType() == EAttributeType.CIEDE2000_G7_Tint)
                {
                    // The as cast drops trackers whose color container is not a TargetColor, so
                    // only target-colored G7 tint items are tested.
                    TargetColor aimTarget = tracker.GetAttributeGenerator().ColorContainer as TargetColor;
                    if (aimTarget != null)
                    {
                        // Only tints that G7Utility accepts as valid neutral tint patches are
                        // kept.
                        if (G7Utility.IsValidNeutralTintPatch(aimTarget))
                        {
                            g7TintTrackers.Add(tracker);
                        }
                    }
                }
            }
            return g7TintTrackers;
        }
    }
}
