// Replacement for the maker's AlraLio.IntelliTraxBCP.IntelliTraxPacketParserUtility, written from this program's calls.
using System;

namespace AlraLio.IntelliTraxBCP
{
    /// <summary>Reads the scanning instrument's response packets.</summary>
    public class IntelliTraxPacketParserUtility
    {
        /// <summary>The command id a response packet answers: its first two bytes, low byte
        /// first. A packet too short to hold one has id 0.</summary>
        public ushort GetSingleIntelliTraxCommandID(byte[] packet)
        {
            if (packet == null || packet.Length < 2)
            {
                return 0;
            }
            return BitConverter.ToUInt16(BitConverter.IsLittleEndian ? packet : new[] { packet[1], packet[0] }, 0);
        }
    }
}
