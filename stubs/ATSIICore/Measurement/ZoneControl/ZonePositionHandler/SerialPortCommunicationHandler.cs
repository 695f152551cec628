// Replacement for the maker's ATSIICore.Measurement.ZoneControl.ZonePositionHandler.SerialPortCommunicationHandler,
// written from this program's calls: made with no arguments and handed to the handheld connection model.
namespace ATSIICore.Measurement.ZoneControl.ZonePositionHandler
{
    public class SerialPortCommunicationHandler
    {
    }
}
