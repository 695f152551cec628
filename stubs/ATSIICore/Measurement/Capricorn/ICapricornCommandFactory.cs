// Replacement for the maker's ATSIICore.Measurement.Capricorn.ICapricornCommandFactory, written from this program's calls.
namespace ATSIICore.Measurement.Capricorn
{
    public interface ICapricornCommandFactory
    {
        /// <summary>The command that stops a running measurement.</summary>
        byte[] CancelMeasurement { get; }

        /// <summary>The command that puts the instrument's light into a state.</summary>
        byte[] SetLEDState(byte state);
    }
}
