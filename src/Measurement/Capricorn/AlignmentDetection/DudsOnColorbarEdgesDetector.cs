/*
 * Flags colorbar misalignment by counting dud patches at each end of the current sheet's colorbar.
 * The first zone of the sheet is sorted by patch number. A configured fraction of its patches at
 * the front and at the back is then tested against an allowed dud ratio. A failing leading edge is
 * reported as LeadingProblem and a failing trailing edge as TrailingProblem. Otherwise the result
 * is Ok.
 */
using System.Collections.Generic;
using ATSIICore.Sheets;
using ColorBar;
using AlraLio.Utility;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    public class DudsOnColorbarEdgesDetector:IColorbarAlignmentDetector
    {
        #region Data Members

        private readonly IteratorLoaderController sheetsController;
        private readonly ColorbarAlignmentDetectorConstants constants;

        #endregion

        #region Construction and Destruction

        public DudsOnColorbarEdgesDetector(IteratorLoaderController sheetsController, ColorbarAlignmentDetectorConstants constants)
        {
            this.sheetsController = sheetsController;
            this.constants = constants;
        }

        #endregion

        #region IColorbarAlignmentDetector Members

        public EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Duds on Edges Misalignment Check");
            MeasuredColorBarSegment colorbar = GetMeasuredColorBar();

            int numberOfPatches = colorbar.Count;
            // The leading edge is tested first, so when both edges fail only LeadingProblem is
            // reported. With 50 patches and a fraction of 0.1, this takes indices 0 through 4.
            if (TooManyDuds(colorbar.GetMeasuredColorBarSegment(0, GetNumberLeadingEdgePatches(numberOfPatches) - 1)))
                return EColorbarAlignmentStatus.LeadingProblem;
            // With 50 patches and a fraction of 0.1, this takes the last 5 patches, indices 45
            // through 49.
            if (TooManyDuds(colorbar.GetMeasuredColorBarSegment(numberOfPatches - GetNumberTrailingEdgePatches(numberOfPatches), numberOfPatches - 1)))
                return EColorbarAlignmentStatus.TrailingProblem;
            return EColorbarAlignmentStatus.Ok;
        }

        private int GetNumberLeadingEdgePatches(int numberColorbarPatches)
        {
            // The cast truncates, so 15 patches times 0.1 gives 1. Max keeps at least one patch on
            // each edge, even when the product is below 1.
            return System.Math.Max((int)(numberColorbarPatches * constants.PercentageColorbarThatAreLeadingEdgePatches), 1);
        }

        private int GetNumberTrailingEdgePatches(int numberColorbarPatches)
        {  
            return System.Math.Max((int)(numberColorbarPatches * constants.PercentageColorbarThatAreTrailingEdgePatches), 1);
        }

        private bool TooManyDuds(MeasuredColorBarSegment segment)
        {
            int numberDudsOnEdge = segment.GetNumberOfDuds();
            int number = segment.Count;

            ATSIIScanLogger.LogEvent("Number of Duds on Edge:  "+numberDudsOnEdge);
            ATSIIScanLogger.LogEvent("Number of Patches on Edge:  "+number);
            // The comparison is strict, so a ratio equal to the allowance passes. For example, 2
            // duds out of 5 patches is 0.4, which fails only if the allowance is below 0.4.
            return ((double)numberDudsOnEdge / (double)number) > constants.PercentageAllowableDudsOnEdges;
	    }

        private MeasuredColorBarSegment GetMeasuredColorBar()
        {
            Sheet currentSheet = sheetsController.GetCurrentElement() as Sheet;
            if( currentSheet != null )
		    {
                // Only the first zone is examined.
                MeasuredColorBarSegment colorbar = currentSheet.GetAllZones()[0];
			    // Sorting makes the index ranges above pick patches by patch number rather than by
			    // measurement order.
			    colorbar.Sort( new MeasuredPatchComparerByPatchNumber());

			    return colorbar;
		    }

            // Without a current sheet, an empty segment is returned.
            return new MeasuredColorBarSegment();
	    }

	    #endregion
    }
}
