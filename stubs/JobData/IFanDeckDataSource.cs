// Replacement for the maker's JobData.IFanDeckDataSource, written from this program's calls.
using ATSIICore.ColorLookUp;

namespace JobData
{
    public interface IFanDeckDataSource
    {
        /// <summary>The swatches (inks) of a colour library, each with its library key.</summary>
        ColorKeyColorDataItem[] GetFanDeck(string strColorLibraryName);
    }
}
