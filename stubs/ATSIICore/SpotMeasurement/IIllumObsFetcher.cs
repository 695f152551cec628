// Replacement for the maker's ATSIICore.SpotMeasurement.IIllumObsFetcher, written from this program's calls:
// what supplies the illuminant/observer and density status of spot measurements (the program's IllumObsFetcherFromJob).
namespace ATSIICore.SpotMeasurement
{
    public interface IIllumObsFetcher
    {
    }
}
