// Replacement for the maker's ATSIICore.CapricornPaperInfo.IMeasureCapricornPaperInfoModel, written from this program's calls.
using ATSIICore.Util;

namespace ATSIICore.CapricornPaperInfo
{
    public interface IMeasureCapricornPaperInfoModel
    {
        /// <summary>Stores a paper measurement in the job; false when it can't be used.</summary>
        bool DoMeasurePaper(CapricornPaperMeasurement measurement);
    }
}
