// Stand-in for the Dundas charting control: the colour palettes the program picks (the series colours come from it).
namespace Dundas.Charting.WinControl
{
    public enum ChartColorPalette
    {
        Pastel,
    }
}
