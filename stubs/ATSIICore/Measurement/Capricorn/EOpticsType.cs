// P6: a replacement for the maker's type, written from this program's calls (skeleton; P6 fills it in).
namespace ATSIICore.Measurement.Capricorn
{
    public enum EOpticsType
    {
        FULL,
        ONLY_SCATTERED_LIGHT,
        PolarizedDensitometer,
        SCI,
        SCI_Pol,
    }
}
