// Replacement for the maker's ATSIICore.Sheets.ILEDController, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>The instrument's status light.</summary>
    public interface ILEDController
    {
        void SetDefaultState();
        void SetMeasurementErrorState();
    }
}
