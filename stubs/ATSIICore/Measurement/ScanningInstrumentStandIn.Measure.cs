// Stand-in for the scanning instrument (see ScanningInstrumentStandIn.cs): the measuring commands.
namespace ATSIICore.Measurement
{
    internal partial class ScanningInstrumentStandIn
    {
        private InstrumentReply ExecuteMeasurementCommand(string name, byte[] command)
        {
            return InstrumentReply.Failure(ErrorCommandNotSupported, string.Format("The instrument does not know the command {0}.", name));
        }
    }
}
