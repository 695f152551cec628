// Stand-in for the ChartDirector renderer: Chart, its constants (symbols, alignments, axis modes, colours) and the licence call, which checks nothing.
namespace ChartDirector
{
    public static class Chart
    {
        // Symbols.
        public const int CircleSymbol = 7;

        // Alignments.
        public const int Center = 5;
        public const int TopCenter = 8;

        // Bar layer arrangement: the data sets' bars stand side by side.
        public const int Side = 3;

        // setAxisAtOrigin: the axes cross at (0, 0), and the auto scale keeps 0 in the middle.
        public const int XYAxisAtOrigin = 1;
        public const int XYAxisSymmetric = 1;

        /// <summary>A colour that draws nothing.</summary>
        public const int Transparent = unchecked((int)0xff000000);

        /// <summary>Kept as the program calls it; the stand-in draws the same with or without a code.</summary>
        public static void setLicenseCode(string licCode)
        {
        }
    }
}
