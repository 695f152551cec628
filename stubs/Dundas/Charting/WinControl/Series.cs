// Stand-in for the Dundas charting control: a series (its points and how they are drawn).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public class Series
    {
        public string Name { get; set; }

        /// <summary>"Spline" draws a smooth curve through the points, anything else straight lines.</summary>
        public string ChartType { get; set; }

        public Color BorderColor { get; set; }

        public int BorderWidth { get; set; } = 1;

        /// <summary>Kept as given; the stand-in draws no point labels.</summary>
        public string CustomAttributes { get; set; }

        public Color MarkerBorderColor { get; set; }

        public MarkerStyle? MarkerStyle { get; set; }

        public int ShadowOffset { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();
    }
}
