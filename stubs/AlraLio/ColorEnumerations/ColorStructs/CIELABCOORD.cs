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

        /// <summary>Same coordinates (AttributeTraitCTV tests for the (-1, -1, -1) dud marker).</summary>
        public static bool operator ==(CIELABCOORD x, CIELABCOORD y)
        {
            return x.L == y.L && x.a == y.a && x.b == y.b;
        }

        public static bool operator !=(CIELABCOORD x, CIELABCOORD y)
        {
            return !(x == y);
        }

        public override bool Equals(object obj)
        {
            return obj is CIELABCOORD && this == (CIELABCOORD)obj;
        }

        public override int GetHashCode()
        {
            return L.GetHashCode() ^ (a.GetHashCode() * 31) ^ (b.GetHashCode() * 961);
        }
    }
}
