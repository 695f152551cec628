// Replacement for the maker's ATSIICore.EVerbalColorType, written from this program's calls.
namespace ATSIICore
{
    public enum EVerbalColorType
    {
        CONVENTIONAL,
        LOFI,
        eVCT_CMYKVerbalColor,
    }
}
