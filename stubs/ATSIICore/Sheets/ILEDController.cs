// Replacement for the maker's ATSIICore.Sheets.ILEDController, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The instrument's status light.</summary>
    public interface ILEDController
    {
        /// <summary>Back to the light's normal state; true when the light took it.</summary>
        bool SetDefaultState();

        /// <summary>Lights the error state of the instrument's light; true when the light took it.</summary>
        bool SetMeasurementErrorState();
    }
}
