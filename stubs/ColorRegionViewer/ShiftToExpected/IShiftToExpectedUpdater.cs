// Replacement for the maker's ColorRegionViewer.ShiftToExpected.IShiftToExpectedUpdater, written from this program's calls.
namespace ColorRegionViewer.ShiftToExpected
{
    /// <summary>
    /// Told when a shift to expected was saved, so the job can reset what the shifted scan set.
    /// </summary>
    public interface IShiftToExpectedUpdater
    {
        void OnShiftToExpectedSaved();
    }
}
