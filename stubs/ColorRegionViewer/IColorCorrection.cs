// Replacement for the maker's ColorRegionViewer.IColorCorrection, written from this program's calls.
using ATSIICore;
using AlraLio.ColorEnumerations;

namespace ColorRegionViewer
{
    /// <summary>
    /// Gives a colour to a measurement that holds densities only, from the colour the patch was
    /// expected to print.
    /// </summary>
    public interface IColorCorrection
    {
        ColorData CorrectColor(ColorData expected, ColorData measured, ColorData paper, EIllumObs illumObs);
    }
}
