// Replacement for the maker's ATSIICore.IDefaultSystemCalSpaceType, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>The calibration space the system measures in by default.</summary>
    public interface IDefaultSystemCalSpaceType
    {
        ECalSpaceType GetDefaultSystemCalSpaceType();
    }
}
