using System;

namespace ATSII.Threading
{
    /// <summary>
    /// interface for running some action on a background thread, acting in a given state, and
    /// being notified of completion.
    /// </summary>
    public interface IStatefulBackgroundRunner : IApplicationStateModel
    {
        /// <summary>
        /// launch the specified "work"
        /// </summary>
        /// <param name="action"></param>
        void Run(Action action);
    }
}
