// Replacement for the maker's ATSIICore.Util.CapricornPaperMeasurement, written from this program's calls.
using ATSIICore.CapricornPaperInfo;

namespace ATSIICore.Util
{
    /// <summary>
    /// A paper measurement as an instrument hands it over.
    /// </summary>
    public class CapricornPaperMeasurement
    {
        public TCapricornPaperMeasurement MeasurementData { get; set; }
    }
}
