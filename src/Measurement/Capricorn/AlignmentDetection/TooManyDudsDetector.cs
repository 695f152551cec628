/*
 * Flags a colorbar as misaligned when too large a share of its measured patches are duds.
 * PerformCheck takes the current sheet's first zone sorted by patch number. It compares duds over
 * patches with the configured allowed fraction. A missing sheet or an empty bar gives Ok.
 */
using ATSIICore.Sheets;
using log4net;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn.AlignmentDetection
{
    public class TooManyDudsDetector : IColorbarAlignmentDetector
    {
        private readonly IteratorLoaderController sheetsController;
        private readonly ColorbarAlignmentDetectorConstants constants;

        public TooManyDudsDetector(IteratorLoaderController sheetsController, ColorbarAlignmentDetectorConstants constants)
        {
            this.sheetsController = sheetsController;
            this.constants = constants;
        }

        /// <summary>
        /// Detects if there are too many duds overall on the colorbar.
        /// This would indicate a problem with the alignment.
        /// </summary>
        /// <returns>EColorbarAlignmentStatus. Ok if no problems detected, TooManyDuds if there are too many</returns>
        public EColorbarAlignmentStatus PerformCheck(System.Collections.Generic.List<ColorBar.TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Too Many Duds Misalignment Check");

            ColorBar.MeasuredColorBarSegment measuredColorBar = GetMeasuredColorBar();

            int numPatches = measuredColorBar.Count;
            // Guards the division below against a zero count; an empty bar is reported as Ok.
            if (numPatches <= 0)
            {
                return EColorbarAlignmentStatus.Ok;
            }

            int numDuds = measuredColorBar.GetNumberOfDuds();
            ATSIIScanLogger.LogEvent("Number of measured patches:  " + numPatches);
            ATSIIScanLogger.LogEvent("Number of Duds:  " + numDuds);
            // The comparison is strict: for 50 patches and a limit of 0.5, 25 duds passes and 26
            // (0.52) fails.
            if (( ((double) numDuds) / ((double) numPatches) ) > constants.PercentageAllowableDudsInColorbar)
            {
                return EColorbarAlignmentStatus.TooManyDuds;
            }
            else
            {
                return EColorbarAlignmentStatus.Ok;
            }
        }

        private ColorBar.MeasuredColorBarSegment GetMeasuredColorBar()
        {
            // The as cast yields null both when there is no current element and when it is not a
            // Sheet; either case falls through to the new segment below.
            Sheet sheet = sheetsController.GetCurrentElement() as Sheet;
            if (sheet != null)
            {
                // Only the first zone is used as the colorbar.
                ColorBar.MeasuredColorBarSegment colorbarSegment = sheet.GetAllZones()[0]; // colorbarzone
                // Sorts the segment by patch number before it is returned and counted.
                colorbarSegment.Sort(new ColorBar.MeasuredPatchComparerByPatchNumber());
                return colorbarSegment;
            }
            else
            {
                return new ColorBar.MeasuredColorBarSegment();
            }
        }
    }
}
