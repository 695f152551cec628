// Replacement for the maker's ATSIICore.IGoodItemNameInformationShower, written from this program's calls.
using LibraryUI;

namespace ATSIICore
{
    /// <summary>Asks the user for the name of an item to save; true when a good name was entered.</summary>
    public interface IGoodItemNameInformationShower
    {
        bool Show(INameUserControl control);
    }
}
