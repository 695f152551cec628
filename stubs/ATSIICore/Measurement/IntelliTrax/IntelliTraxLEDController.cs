// Replacement for the maker's ATSIICore.Measurement.IntelliTrax.IntelliTraxLEDController, written from this program's
// calls: the status light of the scanning instrument, which the instrument sets itself (Instrument4400 resets it after
// each scan), so there is nothing for the program to switch.
using ATSIICore.Sheets;

namespace ATSIICore.Measurement.IntelliTrax
{
    public class IntelliTraxLEDController : ILEDController
    {
        public void SetDefaultState()
        {
        }

        public void SetMeasurementErrorState()
        {
        }
    }
}
