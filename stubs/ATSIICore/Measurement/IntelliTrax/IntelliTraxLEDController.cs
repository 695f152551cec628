// Replacement for the maker's ATSIICore.Measurement.IntelliTrax.IntelliTraxLEDController, written from this program's
// calls: the status light of the scanning instrument, which the instrument sets itself (Instrument4400 resets it after
// each scan), so there is nothing for the program to switch.
using ATSIICore.Sheets;

namespace ATSIICore.Measurement.IntelliTrax
{
    public class IntelliTraxLEDController : ILEDController
    {
        /// <summary>The instrument keeps its light itself, so the state is as asked.</summary>
        public bool SetDefaultState()
        {
            return true;
        }

        /// <summary>The instrument keeps its light itself, so the state is as asked.</summary>
        public bool SetMeasurementErrorState()
        {
            return true;
        }
    }
}
