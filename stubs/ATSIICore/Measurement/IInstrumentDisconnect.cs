// Replacement for the maker's ATSIICore.Measurement.IInstrumentDisconnect, written from this program's calls.
namespace ATSIICore.Measurement
{
    /// <summary>Tells its listeners when the instrument connection is lost.</summary>
    public interface IInstrumentDisconnect
    {
        void AddInstrumentDisconnectListener(InstrumentDisconnectDelegate del);
    }
}
