// Replacement for the maker's AlraLio.Utility.FileIO.IDensityStatusFormatter, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace AlraLio.Utility.FileIO
{
    public interface IDensityStatusFormatter
    {
        string Status(EDensityStatus densityStatus);
    }
}
