// Replacement for the maker's ATSIICore.Measurement.IKeepAliveStopper, written from this program's calls.
namespace ATSIICore.Measurement
{
    public interface IKeepAliveStopper
    {
        /// <summary>Stops the keep-alive of the connection; false when it could not be stopped.</summary>
        bool StopKeepAlive();
    }
}
