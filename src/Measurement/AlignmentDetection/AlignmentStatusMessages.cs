/*
 * Turns a color-bar alignment status into a message for the user by passing fixed English text to
 * the press-tool resource bundle's GetString and returning what it gives back. There are two
 * mappings. The first takes a zone error handler so the zone-count-change case can fill in the
 * previous and current printed-zone ranges. The task-scan mapping has no zone-count case, so that
 * status falls through to its unknown-reason text. Neither mapping keeps state, and each branch
 * fetches the bundle through GetResourceBundlePressTool itself.
 */
using System;
using System.Text;
using ATSII.ZoneCalculationEngine;

namespace ATSII.Measurement.AlignmentDetection
{
    /// <summary>
    /// Static mapping only; callers pick the variant that suits their context.
    /// </summary>
    internal static class AlignmentStatusMessages
    {
        /// <summary>
        /// measuredZoneErrorHandler is dereferenced only in the NumberZonesChanged branch, so a
        /// null handler works for every other status and throws only there.
        /// </summary>
        public static string GetErrorMessageForStatus(EColorbarAlignmentStatus status, IMeasuredZoneErrorHandler measuredZoneErrorHandler)
        {
            switch (status)
            {
                case EColorbarAlignmentStatus.LeadingProblem:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar.");

                case EColorbarAlignmentStatus.Ok:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color bar appears to be properly aligned.");

                // The wording is from this scan's side: when the previous scan is darker, this
                // measurement is reported as lighter. PreviousScanLighter below is the mirror
                // case.
                case EColorbarAlignmentStatus.PreviousScanDarker:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much lighter than the previous scan.");

                case EColorbarAlignmentStatus.PreviousScanLighter:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much darker than the previous scan.");    

                case EColorbarAlignmentStatus.TooManyDuds:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("There were a large number of dud patches.");

                case EColorbarAlignmentStatus.TrailingProblem:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the trailing edge of the color bar appear to be printed lighter than patches on the leading edge of the color bar.");

                case EColorbarAlignmentStatus.DarkerThanTarget:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much darker than the target densities.");

                case EColorbarAlignmentStatus.LighterThanTarget:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much lighter than the target densities.");

                case EColorbarAlignmentStatus.NumberZonesChanged:
                    // The four zone bounds fill the placeholders in order. For example, previous 1
                    // and 20 and current 2 and 19 give "zones 1 through 20 ... zones 2 through
                    // 19".
                    return String.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement returned a different set of printed zones than the original measurement.  The previous measurement's printed zones were zones {0} through {1}.  This measurement resulted in zones {2} through {3}."), 
                        measuredZoneErrorHandler.PreviousMinPrintedZone, measuredZoneErrorHandler.PreviousMaxPrintedZone, 
                        measuredZoneErrorHandler.CurrentMinPrintedZone, measuredZoneErrorHandler.CurrentMaxPrintedZone);
                
                // Any status not listed above, including values outside the named ones, gets the
                // unknown-reason text.
                default:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unknown reason.");   
            }
        }
	    
		/// <summary>
		/// Task-scan variant with the same texts for most statuses; it needs no zone handler
		/// because it has no NumberZonesChanged case.
		/// </summary>
		public static string GetErrorMessageForTaskScanStatus(EColorbarAlignmentStatus status)
		{
			switch (status)
			{
				case EColorbarAlignmentStatus.LeadingProblem:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the leading edge of the color bar appear to be printed lighter than patches on the trailing edge of the color bar.");

				case EColorbarAlignmentStatus.Ok:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color bar appears to be properly aligned.");

				case EColorbarAlignmentStatus.PreviousScanDarker:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much lighter than the previous scan.");

				case EColorbarAlignmentStatus.PreviousScanLighter:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to be much darker than the previous scan.");

				case EColorbarAlignmentStatus.TooManyDuds:
					// Unlike the other branches, this passes the short identifier
					// "DudPatchesDetected" instead of a full sentence, so the shown text is
					// whatever the bundle returns for that identifier.
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("DudPatchesDetected");

				case EColorbarAlignmentStatus.TrailingProblem:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Patches on the trailing edge of the color bar appear to be printed lighter than patches on the leading edge of the color bar.");

				case EColorbarAlignmentStatus.DarkerThanTarget:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much darker than the target densities.");

				case EColorbarAlignmentStatus.LighterThanTarget:
					return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("This color bar measurement appears to have densities much lighter than the target densities.");
                
                // NumberZonesChanged lands here in this variant, so task scans report a zone-count
                // change as an unknown reason.
                default:
                    return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Unknown reason.");
            }
		}
    }
}
