// Stand-in for the ChartDirector renderer: a data set of a layer (values, colour, name, symbol).
namespace ChartDirector
{
    public class DataSet
    {
        internal readonly double[] Values;
        internal readonly int Color;
        internal readonly string Name;
        internal int Symbol = -1;
        internal int SymbolSize;

        internal DataSet(double[] values, int color, string name)
        {
            Values = values ?? new double[0];
            Color = color;
            Name = name;
        }

        public void setDataSymbol(int symbol, int size)
        {
            Symbol = symbol;
            SymbolSize = size;
        }
    }
}
