// Replacement for the maker's ATSIICore.CapricornPaperInfo.GenericEventWithStringHandler, written from this program's calls.
namespace ATSIICore.CapricornPaperInfo
{
    public delegate void GenericEventWithStringHandler(string text);
}
