/*
 * Saves the user's instrument choice into the shared instrument options. The name "USB" selects a
 * USB connection. Any other name, null included, turns USB off and is stored as the handheld
 * Bluetooth identifier. PortNumber is not read by StoreInformation.
 */
using ATSIICore.Util;
using Instrument;

namespace ATSII.Measurement.ZoneControl
{
    public class InstrumentExactData : IInstrumentData
    {
        public string InstrumentName { get; set; }
        public int PortNumber { get; set; }

        private readonly IInstrumentOptions _instrumentOptions;

        public InstrumentExactData(IInstrumentOptions instrumentOptions)
        {
            _instrumentOptions = instrumentOptions;            
        }

        public void StoreInformation()
        {
            if (InstrumentName != "USB")
            {
                _instrumentOptions.SetConnectHandheldThroughUSB(false);
                _instrumentOptions.SetHandheldBluetoothIdentifier(InstrumentName);
            }
            else
            {
                _instrumentOptions.SetConnectHandheldThroughUSB(true);
            }
        }
    }
}
