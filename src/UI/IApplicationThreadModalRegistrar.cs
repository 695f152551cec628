using System;

namespace ATSII.UI 
{
    /// <summary>
    /// interface for registering enter/leave modal callback
    /// </summary>
    public interface IApplicationThreadModalRegistrar 
    {
        /// <summary>
        /// Begin the callback process for enter/leave modal
        /// </summary>
        /// <param name="enterModalCallback"></param>
        /// <param name="leaveModalCallback"></param>
        void Register(EventHandler enterModalCallback, EventHandler leaveModalCallback);
        
        /// <summary>
        /// cease the callback process
        /// </summary>
        /// <param name="enterModalCallback"></param>
        /// <param name="leaveModalCallback"></param>
        void Unregister(EventHandler enterModalCallback, EventHandler leaveModalCallback);
    }
}
