// Replacement for the maker's ATSIICore.CapricornPaperInfo.IntellitraxPaperMeasurer, written from this program's calls:
// the paper measurer of the scanning instrument, which measures no paper on its own (its paper is read with the
// handheld, see the program's IntellitraxPaperInfoMonitor).
using System;
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    public class IntellitraxPaperMeasurer : ICapricornPaperMeasurer
    {
        public CapricornPaperMeasurement MeasurePaper()
        {
            throw new NotSupportedException(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool()
                .GetString("MEASURE_PAPER_NOT_CONNECTED"));
        }

        public void CancelMeasurePaper()
        {
        }
    }
}
