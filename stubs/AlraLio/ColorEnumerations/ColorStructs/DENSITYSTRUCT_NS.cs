// Replacement for the maker's AlraLio.ColorEnumerations.ColorStructs.DENSITYSTRUCT_NS, written from this program's calls.
namespace AlraLio.ColorEnumerations.ColorStructs
{
    /// <summary>
    /// Densities as the colour calculations pass them: cyan, magenta, yellow and visual first
    /// (the order AttributeTraitGrayBalance builds one in), then red, green, blue, the extra
    /// channels h1 and h2, orange and violet; dMaxWL is the wavelength (nm) at which the colour is
    /// densest (0 when not known, e.g. densities without a spectrum).
    /// </summary>
    [System.Serializable]
    public struct DENSITYSTRUCT_NS
    {
        public double c;
        public double m;
        public double y;
        public double v;
        public double r;
        public double g;
        public double b;
        public double h1;
        public double h2;
        public double o;
        public double vi;
        public int dMaxWL;

        public DENSITYSTRUCT_NS(double c, double m, double y, double v, double r, double g, double b,
                                double h1, double h2, double o, double vi)
        {
            this.c = c;
            this.m = m;
            this.y = y;
            this.v = v;
            this.r = r;
            this.g = g;
            this.b = b;
            this.h1 = h1;
            this.h2 = h2;
            this.o = o;
            this.vi = vi;
            dMaxWL = 0;
        }
    }
}
