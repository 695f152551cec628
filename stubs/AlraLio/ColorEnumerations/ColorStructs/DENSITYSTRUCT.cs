// Replacement for the maker's AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT, written from this program's calls.
namespace AlraLio.ColorEnumerations.ColorStructs
{
    /// <summary>
    /// Densities of one reading: visual, cyan, magenta and yellow (the process responses), then
    /// red, green and blue, and the two extra channels h1 and h2. Plain sequential fields, since
    /// the instrument structs that hold one are marshalled from bytes.
    /// </summary>
    [System.Serializable]
    public struct DENSITYSTRUCT
    {
        public double v;
        public double c;
        public double m;
        public double y;
        public double r;
        public double g;
        public double b;
        public double h1;
        public double h2;

        public DENSITYSTRUCT(double v, double c, double m, double y, double r, double g, double b, double h1, double h2)
        {
            this.v = v;
            this.c = c;
            this.m = m;
            this.y = y;
            this.r = r;
            this.g = g;
            this.b = b;
            this.h1 = h1;
            this.h2 = h2;
        }
    }
}
