// Replacement for the maker's ATSIICore.Measurement.IInstrumentCalSpaceOptions, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore.Measurement
{
    /// <summary>The calibration space saved for the instrument: one for colour-view, one for the scanning (ITX) applications.</summary>
    public interface IInstrumentCalSpaceOptions
    {
        ECalSpaceType GetCalSpaceStandardType();

        ECalSpaceType GetITXCalSpaceStandardType();
    }
}
