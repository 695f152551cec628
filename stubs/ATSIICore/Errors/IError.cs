// Replacement for the maker's ATSIICore.Errors.IError, written from this program's calls.
namespace ATSIICore.Errors
{
    /// <summary>
    /// An error as it is shown to the user: a one-line description and the detail behind it.
    /// </summary>
    public interface IError
    {
        string Description { get; }
        string Detail { get; }
    }
}
