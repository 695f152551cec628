// Stand-in for the Dundas charting control: a chart area (its name and its two axes).
namespace Dundas.Charting.WinControl
{
    public class ChartArea
    {
        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }
}
