// Stand-in for the Dundas charting control: an axis' grid lines.
namespace Dundas.Charting.WinControl
{
    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }
}
