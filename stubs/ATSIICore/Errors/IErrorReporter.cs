// Replacement for the maker's ATSIICore.Errors.IErrorReporter, written from this program's calls.
namespace ATSIICore.Errors
{
    public interface IErrorReporter
    {
        /// <summary>
        /// Whether errors are waiting to be broadcast.
        /// </summary>
        bool HasErrors();
    }
}
