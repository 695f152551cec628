// Replacement for the maker's ATSIICore.ColorLookUp.EDEType, written from this program's calls.
namespace ATSIICore.ColorLookUp
{
    /// <summary>
    /// The colour difference a colour look-up ranks candidates by.
    /// </summary>
    public enum EDEType
    {
        /// <summary>
        /// CIE L*a*b* difference, with its lightness, chroma and hue parts weighted.
        /// </summary>
        deTypeCIELab,
    }
}
