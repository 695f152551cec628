// Replacement for the maker's AlraLio.XdsIII.MessageReceivedEvent, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>Notice that a message has arrived from the instrument.</summary>
    [Serializable]
    public class MessageReceivedEvent : Event
    {
        public MessageReceivedEvent(uint id, uint subClass, string description, string moduleName, int moduleLineNumber)
            : base(id, subClass, description, moduleName, moduleLineNumber)
        {
        }
    }
}
