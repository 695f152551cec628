// Replacement for the maker's AlraLio.XdsIII.ErrorEvent, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>An error the instrument or the connection reports.</summary>
    [Serializable]
    public class ErrorEvent : Event
    {
        public ErrorEvent(uint id, uint subClass, string description, string moduleName, int moduleLineNumber)
            : base(id, subClass, description, moduleName, moduleLineNumber)
        {
        }
    }
}
