// Stand-in for the Dundas charting control: how an axis draws its tick marks.
namespace Dundas.Charting.WinControl
{
    public enum TickMarkStyle
    {
        None,
    }
}
