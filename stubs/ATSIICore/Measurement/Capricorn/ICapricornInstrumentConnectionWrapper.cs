// Replacement for the maker's ATSIICore.Measurement.Capricorn.ICapricornInstrumentConnectionWrapper, written from this program's calls.
namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>The Capricorn instrument's connection: commands are byte streams, replies come back whole.</summary>
    public interface ICapricornInstrumentConnectionWrapper
    {
        bool IsConnected();

        /// <summary>Sends the command and waits up to timeoutMs for a reply of at most receiveBufferLength bytes.</summary>
        SimpleResult SendAndReceive(byte[] command, int receiveBufferLength, int timeoutMs);

        /// <summary>Sends the command without waiting for its reply.</summary>
        void SendAsync(byte[] command);
    }
}
