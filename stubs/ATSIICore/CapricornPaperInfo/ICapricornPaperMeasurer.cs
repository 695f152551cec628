// Replacement for the maker's ATSIICore.CapricornPaperInfo.ICapricornPaperMeasurer, written from this program's calls.
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>Measures the paper on the instrument; MeasurePaper blocks until the reading is in and throws on failure.</summary>
    public interface ICapricornPaperMeasurer
    {
        CapricornPaperMeasurement MeasurePaper();

        void CancelMeasurePaper();
    }
}
