// Replacement for the maker's ATSIICore.Targets.ELABType, written from this program's calls.
namespace ATSIICore.Targets
{
    /// <summary>
    /// One of L*, a*, b*.
    /// </summary>
    public enum ELABType
    {
        L = 0,
        A = 1,
        B = 2,
        CIE_L = L,
        CIE_A = A,
        CIE_B = B,
    }
}
