// Replacement for the maker's ATSIICore.Measurement.Capricorn.ICapricornColorDataHelper, written from this program's calls.
using AlraLio.ColorEnumerations;
using ATSIICore.SpotMeasurement;
using ATSIICore.Util;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>Turns the Capricorn instrument's readings into colour data.</summary>
    public interface ICapricornColorDataHelper
    {
        ColorData CreateColorDataFromSpotMeasurement(TCapricornSpotMeasurement spotMeasurement, bool isDensityOnly,
            EOpticsType opticsType, EDensityStatus densityStatus, EIllumObs illumObs);

        ColorData CreateColorDataFromPaperMeasurement(CapricornPaperMeasurement paperMeasurement, EIllumObs illumObs,
            EDensityStatus densityStatus, EOpticsType opticsType);
    }
}
