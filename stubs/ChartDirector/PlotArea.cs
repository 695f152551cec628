// Stand-in for the ChartDirector renderer: the plot area (position, colours, grid, background picture).
namespace ChartDirector
{
    public class PlotArea
    {
        internal int X, Y, Width, Height;
        internal int BackgroundColor, EdgeColor, HGridColor, VGridColor;
        internal string BackgroundImage;
        internal int BackgroundImageAlignment;

        /// <summary>A picture drawn in the plot area (centred for Chart.Center), when the file exists.</summary>
        public void setBackground2(string img, int align)
        {
            BackgroundImage = img;
            BackgroundImageAlignment = align;
        }
    }
}
