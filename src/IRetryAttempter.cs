using ATSII.Localization;
using Dundas.Charting.WinControl;
using GenericGUI;
using Util;

namespace ATSII
{
    /// <summary>
    /// Allows a failed operation to be retried
    /// </summary>
    public delegate T RetryDelegate<T>();

    /// <summary>
    /// Allows a failed operation to be retried
    /// </summary>
    public interface IRetryAttempter
    {
        /// <summary>
        /// Calls the passed-in delegate.  It the instrument that raised the exception is still
        /// connected, the delegate is called again automatically.  If the cause is something other
        /// than an instrument disconnect, a user-facing message appears suggesting that the user
        /// retry the operation manually.
        /// </summary>
        /// <typeparam name="T">output of the passed-in delegate</typeparam>
        /// <param name="description">A description of the derived operation for diagnostics purposes</param>
        /// <param name="block">The delegate to call which may potentially fail and need to be reattempted</param>
        /// <returns></returns>
        T Retry<T>(string description, RetryDelegate<T> block);
    }
}
