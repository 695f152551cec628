// Replacement for the maker's ATSIICore.ICurrentSystemCalSpaceType, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>The calibration space the system measures in now.</summary>
    public interface ICurrentSystemCalSpaceType
    {
        ECalSpaceType CurrentCalSpace { get; }
    }
}
