// P8: the program's own type, written from this program's calls (skeleton; P8 fills it in).
namespace ATSII.Handheld
{
    public enum EHandheldType
    {
        Exact,
        MX,
        Ripchip,
        SpectroScan,
        eHT_Exact2In,
        eHT_ExactIn,
        eHandheldColorimetric,
    }
}
