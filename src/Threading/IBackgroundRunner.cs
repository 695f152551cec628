using System;

namespace ATSII.Threading 
{
    /// <summary>
    /// interface for running some action on a background thread and being notified of completion
    /// </summary>
    public interface IBackgroundRunner 
    {
        /// <summary>
        /// launch the specified "work"
        /// </summary>
        /// <param name="work"></param>
        void Run(Action work, Action completedCallback);
    }
}
