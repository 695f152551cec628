// Replacement for the maker's ATSIICore.Measurement.IReconnectConnection, written from this program's calls.
namespace ATSIICore.Measurement
{
    /// <summary>A connection that can be made again to the named device (name or address) on a port.</summary>
    public interface IReconnectConnection
    {
        bool IsConnected();

        bool Reconnect(string connection, uint uiPort);
    }
}
