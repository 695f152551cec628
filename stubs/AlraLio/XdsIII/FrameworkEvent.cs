// Replacement for the maker's AlraLio.XdsIII.FrameworkEvent, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>An event of the connection framework itself, such as raw data received.</summary>
    [Serializable]
    public class FrameworkEvent : Event
    {
        public FrameworkEvent(uint id, uint subClass, string description, string moduleName, int moduleLineNumber)
            : base(id, subClass, description, moduleName, moduleLineNumber)
        {
        }
    }
}
