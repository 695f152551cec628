// Stand-in for the ChartDirector renderer: the legend (the named data sets with their colours).
namespace ChartDirector
{
    public class LegendBox
    {
        internal int X, Y;
        internal bool Vertical;
        internal string Font;
        internal double FontSize;
        internal int BackgroundColor = Chart.Transparent;
        internal bool LineStyleKey;

        public void setBackground(int color)
        {
            BackgroundColor = color;
        }

        /// <summary>Keys drawn as short lines in the layer's colour instead of boxes.</summary>
        public void setLineStyleKey(bool b)
        {
            LineStyleKey = b;
        }
    }
}
