/*
 * Flags TooManyDuds when the share of dud patches across the current sheet's whole measured color
 * bar exceeds PercentageAllowableDudsInColorbar. The patch signatures are not used. The color bar
 * comes from the current sheet's first zone list, and an empty segment is used when no sheet is
 * current.
 */
using System.Collections.Generic;
using ATSIICore.Sheets;
using ColorBar;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.AlignmentDetection
{
    public class TooManyDudsDetector : IColorbarAlignmentDetector
    {
        private readonly IteratorLoaderController _sheetsController;
        private readonly ColorbarAlignmentDetectorConstants _constants;

        public TooManyDudsDetector(IteratorLoaderController sheetsController, ColorbarAlignmentDetectorConstants constants)
        {
            _sheetsController = sheetsController;
            _constants = constants;
        }

        public EColorbarAlignmentStatus PerformCheck(List<TPatchSignature> solidInkTPatchSignatures)
        {
            ATSIIScanLogger.LogEvent("Performing Too Many Duds Misalignment Check");
            MeasuredColorBarSegment colorBar = GetMeasuredColorBar();
            int count = colorBar.Count;
            // No patches, which includes having no current sheet, gives Ok and avoids a division
            // by zero.
            if (count <= 0)
            {
                return EColorbarAlignmentStatus.Ok;
            }
            int numberDuds = colorBar.GetNumberOfDuds();
            ATSIIScanLogger.LogEvent("Number of measured patches:  " + count);
            ATSIIScanLogger.LogEvent("Number of Duds:  " + numberDuds);

            // Example: 12 duds in 40 patches is 0.30, which exceeds 0.25, so the result is
            // TooManyDuds. 10 duds is exactly 0.25, which is not greater, so the result is Ok.
            if (((double) numberDuds) / count > _constants.PercentageAllowableDudsInColorbar)
            {
                return EColorbarAlignmentStatus.TooManyDuds;
            }

            return EColorbarAlignmentStatus.Ok;
        }

        private MeasuredColorBarSegment GetMeasuredColorBar()
        {
            Sheet sheet = _sheetsController.GetCurrentElement() as Sheet;
            if (sheet != null)
            {
                MeasuredColorBarSegment colorBar = sheet.GetAllZones()[0];
                // Sorted by patch number, although only the totals are used here.
                colorBar.Sort(new MeasuredPatchComparerByPatchNumber());
                return colorBar;
            }
            
            return new MeasuredColorBarSegment();
        }
    }
}
