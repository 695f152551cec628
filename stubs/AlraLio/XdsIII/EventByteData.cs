// Replacement for the maker's AlraLio.XdsIII.EventByteData, written from this program's calls.
using System;

namespace AlraLio.XdsIII
{
    /// <summary>An event that carries the bytes of a message (a measured patch, a response).
    /// It can come as a user event or as a framework event.</summary>
    [Serializable]
    public class EventByteData : UserEvent
    {
        public EventByteData(uint id, byte[] data)
            : base(id, 0, string.Empty, string.Empty, 0)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }

        public override object Clone()
        {
            EventByteData clone = (EventByteData)base.Clone();
            clone.Data = Data == null ? null : (byte[])Data.Clone();
            return clone;
        }
    }
}
