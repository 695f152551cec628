// Replacement for the maker's ATSIICore.Measurement.IDisconnectConnection, written from this program's calls.
namespace ATSIICore.Measurement
{
    public interface IDisconnectConnection
    {
        void Disconnect();
    }
}
