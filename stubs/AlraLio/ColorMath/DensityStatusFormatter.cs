// Replacement for the maker's AlraLio.ColorMath.DensityStatusFormatter, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.Utility.FileIO;

namespace AlraLio.ColorMath
{
    /// <summary>The density status as the custom chart files write it ("T", "E", "A", "I").</summary>
    public class DensityStatusFormatter : IDensityStatusFormatter
    {
        public string Status(EDensityStatus densityStatus)
        {
            switch (densityStatus)
            {
                case EDensityStatus.StatusE:
                    return "E";
                case EDensityStatus.Status_A:
                    return "A";
                case EDensityStatus.eDensityStatus_DIN16536:
                    return "I";
                default:
                    return "T";
            }
        }
    }
}
