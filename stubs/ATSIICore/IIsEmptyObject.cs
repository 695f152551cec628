// Replacement for the maker's ATSIICore.IIsEmptyObject, written from this program's calls.
namespace ATSIICore
{
    /// <summary>An object that can be empty (a sheet with no measurement).</summary>
    public interface IIsEmptyObject
    {
        bool IsEmpty();
    }
}
