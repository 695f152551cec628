// Replacement for the maker's AlraLio.Utility.FileIO.IIllumObsFormatter, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace AlraLio.Utility.FileIO
{
    public interface IIllumObsFormatter
    {
        string Illuminant(EIllumObs illumObs);

        string Observer(EIllumObs illumObs);
    }
}
