/*
 * Flags a colorbar misalignment when too large a share of the patches at either end of the current
 * sheet's measured color bar are duds. The color bar is the first zone list of the current sheet,
 * sorted by patch number so that the edges are the lowest and highest numbered patches. Edge sizes
 * and the allowed dud share come from the shared constants. The leading edge is checked first, so
 * when both edges fail, LeadingProblem is reported.
 */
using System;
using System.Collections.Generic;
using ATSIICore.Sheets;
using ColorBar;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.AlignmentDetection
{
    public class DudsOnColorbarEdgesDetector : IColorbarAlignmentDetector
    {
        private readonly IteratorLoaderController _sheetsController;
        private readonly ColorbarAlignmentDetectorConstants _constants;

        public DudsOnColorbarEdgesDetector(IteratorLoaderController sheetsController, ColorbarAlignmentDetectorConstants constants)
        {
            _sheetsController = sheetsController;
            _constants = constants;
        }

        public EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Duds on Edges Misalignment Check");
            MeasuredColorBarSegment colorBar = GetMeasuredColorBar();
            int count = colorBar.Count;

            // The leading window covers positions 0 through n-1. Example: 30 patches times 0.1
            // gives n = 3, so patches 0 to 2.
            if (TooManyDuds(colorBar.GetMeasuredColorBarSegment(0, GetNumberLeadingEdgePatches(count) -1)))
            {
                return EColorbarAlignmentStatus.LeadingProblem;
            }
            // The trailing window covers the last n positions. Example: 30 patches with n = 3
            // covers positions 27 through 29.
            if (TooManyDuds(colorBar.GetMeasuredColorBarSegment(count - GetNumberTrailingEdgePatches(count), count-1)))
            {
                return EColorbarAlignmentStatus.TrailingProblem;
            }

            return EColorbarAlignmentStatus.Ok;
        }

        private int GetNumberLeadingEdgePatches(int numberColorbarPatches)
        {
            // The cast truncates, and Math.Max guarantees at least one patch even on short color
            // bars.
            return Math.Max((int)(numberColorbarPatches * _constants.PercentageColorbarThatAreLeadingEdgePatches), 1);
        }

        private int GetNumberTrailingEdgePatches(int numberColorbarPatches)
        {
            return Math.Max((int)(numberColorbarPatches * _constants.PercentageColorbarThatAreTrailingEdgePatches), 1);
        }

        private bool TooManyDuds(MeasuredColorBarSegment segment)
        {
            int numberDuds = segment.GetNumberOfDuds();
            int numberPatches = segment.Count;
            ATSIIScanLogger.LogEvent("Number of Duds on Edge:  " + numberDuds);
            ATSIIScanLogger.LogEvent("Number of Patches on Edge:  " + numberPatches);
            // Example: 1 dud among 3 edge patches is 0.33, which exceeds 0.2. An edge segment with
            // no patches gives 0/0 = NaN, and a NaN comparison is false, so it does not count as
            // too many duds.
            return ((double)numberDuds) / ((double)numberPatches) > _constants.PercentageAllowableDudsOnEdges;
        }

        /// <summary>
        /// Without a current sheet, an empty segment is returned.
        /// </summary>
        private MeasuredColorBarSegment GetMeasuredColorBar()
        {
            Sheet sheet = _sheetsController.GetCurrentElement() as Sheet;
            if (sheet != null)
            {
                MeasuredColorBarSegment colorBar = sheet.GetAllZones()[0];
                colorBar.Sort(new MeasuredPatchComparerByPatchNumber());
                return colorBar;
            }

            return new MeasuredColorBarSegment();
        }
    }
}
