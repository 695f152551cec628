using System;
using System.Collections.Generic;
using System.Linq;
using ATSII.ZoneCalculationEngine;
using ATSIICore;

namespace ATSII
{
    /// <summary>
    /// Used for G7 pressure calculations
    /// Filters list of all patches (good, bad, both) to G7 appropriate patch set
    /// </summary>
    public class G7AttributeFilter : IG7AttributeFilter
    {
        public List<IAttributeGeneratorTrackerCollectionItem> Filter(List<IAttributeGeneratorTrackerCollectionItem> masterList)
        {
            // Filter to Main (solid) Tint
            var newList = AttributeGeneratorFilter.FilterOnAttributeType(masterList, EAttributeType.eSinglePatch, false, false);

            // Min max solids & visual grayscale
            var minMaxSolidsAndVisuals = AttributeGeneratorFilter.FilterG7VisualTints(masterList);

            // Combine results and pass to G7 Pressure Calculations
            newList.AddRange(minMaxSolidsAndVisuals);
            return newList;
        }

        public List<IAttributeGeneratorTrackerCollectionItem> FilterOverprints(List<IAttributeGeneratorTrackerCollectionItem> masterList)
        {
            return AttributeGeneratorFilter.FilterOnAttributeType(masterList, EAttributeType.eGrayBalanceHIFull, false, false);
        }

        public List<IAttributeGeneratorTrackerCollectionItem> FilterSingle(List<IAttributeGeneratorTrackerCollectionItem> masterList)
        {
            List<IAttributeGeneratorTrackerCollectionItem> solids = AttributeGeneratorFilter.FilterOnAttributeType(masterList, EAttributeType.eGrayBalanceHIFull, false, false);
            if (solids.Count > 0)
            {
                // This default is always replaced, since the median value came from one of these
                // solids, so some item always matches.
                IAttributeGeneratorTrackerCollectionItem referenceSolid = solids[0]; // set first solid as ref, code gets overridden

                // Find "middle" solid
                List<IAttributeGeneratorTrackerCollectionItem> finalList = new List<IAttributeGeneratorTrackerCollectionItem>();
                List<int> tintPercents = new List<int>();
                
                for (int i = 0; i < (solids.Count); i++) // gather up tint percents in a list
                {
                    tintPercents.Add(solids[i].GetTPatchSignature().ITintPercent1);
                }
                // Sorting a separate copy leaves the order of solids untouched, so the match below
                // still points at the original objects.
                tintPercents.Sort(); // sort tint percentages in list
                for (int i = 0; i < (solids.Count); i++) // figure out "middle" tint percentage & pass corresponding object to finalList
                {
                    // Index Count / 2 picks the upper middle when the count is even, so tints 25,
                    // 50, 75, 100 select 75. If several solids share that tint, the last matching
                    // one wins because the loop keeps overwriting.
                    if (tintPercents[(tintPercents.Count / 2)] == solids[i].GetTPatchSignature().ITintPercent1)
                    {
                        referenceSolid = solids[i];
                    }
                }
                finalList.Add(referenceSolid);
                return finalList; // Return the "middle" Tint attribute generator
            }
            // An empty list goes back unchanged when no overprint patches exist, so callers must
            // handle zero items.
            return solids;
        }
    }

}
