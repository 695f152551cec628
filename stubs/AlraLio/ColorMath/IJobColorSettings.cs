// Replacement for the maker's AlraLio.ColorMath.IJobColorSettings, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace AlraLio.ColorMath
{
    /// <summary>The colour settings of a job: its density status and its illuminant/observer.</summary>
    public interface IJobColorSettings
    {
        EDensityStatus GetDensityStatus();

        EIllumObs GetIllumOBS();
    }
}
