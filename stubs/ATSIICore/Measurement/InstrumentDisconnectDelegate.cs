// Replacement for the maker's ATSIICore.Measurement.InstrumentDisconnectDelegate, written from this program's calls.
namespace ATSIICore.Measurement
{
    public delegate void InstrumentDisconnectDelegate();
}
