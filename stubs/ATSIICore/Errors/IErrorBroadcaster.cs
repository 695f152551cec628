// Replacement for the maker's ATSIICore.Errors.IErrorBroadcaster, written from this program's calls.
namespace ATSIICore.Errors
{
    /// <summary>
    /// Collects errors and hands them to its listeners on request.
    /// </summary>
    public interface IErrorBroadcaster : IErrorReporter
    {
        /// <summary>
        /// Hands every collected error to the listeners, then forgets them.
        /// </summary>
        void BroadcastErrors(bool bIsScanError);

        void ClearErrors();
    }
}
