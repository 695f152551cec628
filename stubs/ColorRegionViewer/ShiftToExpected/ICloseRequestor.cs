// Replacement for the maker's ColorRegionViewer.ShiftToExpected.ICloseRequestor, written from this program's calls.
namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// What closes the view that shift to expected was done in.
    /// </summary>
    public interface ICloseRequestor
    {
        void RequestClose();
    }
}
