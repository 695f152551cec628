// Stand-in for the Dundas charting control: an axis of a chart area (range, title, grid, ticks).
namespace Dundas.Charting.WinControl
{
    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();

        public TickMark MajorTickMark { get; } = new TickMark();

        /// <summary>When false, the automatic range need not include zero.</summary>
        public bool StartFromZero { get; set; } = true;

        /// <summary>When true, the automatic range leaves a margin around the data.</summary>
        public bool Margin { get; set; } = true;

        public string Title { get; set; }

        /// <summary>NaN: taken from the data.</summary>
        public double Maximum { get; set; } = double.NaN;

        /// <summary>NaN: taken from the data.</summary>
        public double Minimum { get; set; } = double.NaN;
    }
}
