// Replacement for the maker's ATSIICore.Profiling.IProfileTargetCalculator, written from this program's calls.
namespace ATSIICore.Profiling
{
    /// <summary>
    /// Lays the patches of a profiling target out in rows and pages.
    /// </summary>
    public interface IProfileTargetCalculator
    {
        /// <param name="numberOfPatches">Patches on the target.</param>
        /// <param name="apertureType">Aperture the target is measured with.</param>
        /// <param name="targetWidth">Width of the target (mm): the length of a row.</param>
        /// <param name="patchWidth">Patch width (mm).</param>
        /// <param name="patchHeight">Patch height (mm).</param>
        /// <param name="maximumRowsOnPage">Rows measured in one pass (page).</param>
        void Initialize(int numberOfPatches, eApertureType apertureType, double targetWidth, double patchWidth,
            double patchHeight, int maximumRowsOnPage);

        double PatchHeight { get; }
        int RowCount { get; }
    }
}
