// Stand-in for the Dundas charting control: the shapes of a series' point markers.
namespace Dundas.Charting.WinControl
{
    public enum MarkerStyle
    {
        Diamond,
        Square,
    }
}
