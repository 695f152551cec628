// Replacement for the maker's AlraLio.ColorEnumerations.ColorStructs.CIELCHCOORD, written from this program's calls.
namespace AlraLio.ColorEnumerations.ColorStructs
{
    /// <summary>CIE L*C*h coordinates (hue h in degrees, 0 to 360).</summary>
    [System.Serializable]
    public struct CIELCHCOORD
    {
        public double L;
        public double C;
        public double h;

        public CIELCHCOORD(double l, double c, double h)
        {
            L = l;
            C = c;
            this.h = h;
        }
    }
}
