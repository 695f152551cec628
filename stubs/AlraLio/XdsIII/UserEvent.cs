// Replacement for the maker's AlraLio.XdsIII.UserEvent, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>An application (user) message from the instrument, such as "patch data available".</summary>
    [Serializable]
    public class UserEvent : FrameworkEvent
    {
        public UserEvent(uint id, uint subClass, string description, string moduleName, int moduleLineNumber)
            : base(id, subClass, description, moduleName, moduleLineNumber)
        {
        }
    }
}
