// Replacement for the maker's AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD, written from this program's calls.
namespace AlraLio.ColorEnumerations.ColorStructs
{
    /// <summary>CIE L*a*b* coordinates. Plain sequential fields, since the instrument structs that
    /// hold one are marshalled from bytes.</summary>
    [System.Serializable]
    public struct CIELABCOORD
    {
        public double L;
        public double a;
        public double b;

        public CIELABCOORD(double l, double a, double b)
        {
            L = l;
            this.a = a;
            this.b = b;
        }
    }
}
