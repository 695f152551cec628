// Replacement for the maker's ATSIICore.Measurement.Capricorn.CapricornCommandFactory, written from this program's
// calls: the commands of the Capricorn instrument.
using ATSIICore.Driver.Commands;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>Each command is a name in the 64-byte name field (ATSIIDriverBase), some with parameters.</summary>
    public class CapricornCommandFactory : ICapricornCommandFactory
    {
        public const string CancelMeasurementCommand = "CancelMeasurement";
        public const string GetOpticsTypeCommand = "GetOpticsType";
        public const string MeasurePaperCommand = "MeasurePaper";
        public const string MeasureSpotCommand = "MeasureSpot";
        public const string SetLEDStateCommand = "SetLEDState";

        /// <summary>LED states: off (the default) and the measurement error signal.</summary>
        public const byte LEDDefault = 0;
        public const byte LEDMeasurementError = 1;

        public byte[] CancelMeasurement
        {
            get { return new DriverCommand(CancelMeasurementCommand).GetCommandStream(); }
        }

        /// <summary>Asks the optics (one byte, an EOpticsType value).</summary>
        public byte[] GetOpticsType
        {
            get { return new DriverCommand(GetOpticsTypeCommand).GetCommandStream(); }
        }

        /// <summary>Measures the paper; the reply is a TCapricornPaperMeasurement.</summary>
        public byte[] MeasurePaper
        {
            get { return new DriverCommand(MeasurePaperCommand).GetCommandStream(); }
        }

        /// <summary>Takes one spot reading; the reply is a TCapricornSpotMeasurement.</summary>
        public byte[] MeasureSpot
        {
            get { return new DriverCommand(MeasureSpotCommand).GetCommandStream(); }
        }

        public byte[] SetLEDState(byte state)
        {
            return new DriverCommand(SetLEDStateCommand, state).GetCommandStream();
        }
    }
}
