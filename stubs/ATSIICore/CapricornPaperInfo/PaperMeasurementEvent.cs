// Replacement for the maker's ATSIICore.CapricornPaperInfo.PaperMeasurementEvent, written from this program's calls.
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    public delegate void PaperMeasurementEvent(CapricornPaperMeasurement measurement);
}
