// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore.Sheets
{
    public interface ILEDController
    {
        /// <summary>
        /// Lights the error state of the instrument's light; true when the light took it.
        /// </summary>
        bool SetMeasurementErrorState();

        /// <summary>
        /// Back to the light's normal state; true when the light took it.
        /// </summary>
        bool SetDefaultState();
    }
}
