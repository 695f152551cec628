// Replacement for the maker's ATSIICore.Measurement.IIsConnected, written from this program's calls.
namespace ATSIICore.Measurement
{
    /// <summary>Anything that can say whether its device is connected.</summary>
    public interface IIsConnected
    {
        bool IsConnected();
    }
}
