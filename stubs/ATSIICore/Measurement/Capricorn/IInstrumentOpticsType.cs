// Replacement for the maker's ATSIICore.Measurement.Capricorn.IInstrumentOpticsType, written from this program's calls.
namespace ATSIICore.Measurement.Capricorn
{
    public interface IInstrumentOpticsType
    {
        EOpticsType InstrumentOpticsType { get; }
    }
}
