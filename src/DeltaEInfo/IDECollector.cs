using ATSIICore;
using Dundas.Charting.WinControl;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using Util;

namespace ATSII.DeltaEInfo
{
    /// <summary>
    /// Handles navigation between next and previous pages.
    /// knows about measurement data.
    /// </summary>
    public interface IDECollector
    {
        /// <summary>
        /// Go to next page.
        /// </summary>
        /// <returns>true if can go to the next page</returns>
        bool Next();

        /// <summary>
        /// Go to the previous page
        /// </summary>
        /// <returns>true if can go to the previous page</returns>
        bool Previous();

        /// <summary>
        /// Returns the current page number.
        /// </summary>
        /// <returns></returns>
        int GetCurrentZoneNumber();

        /// <summary>
        /// Returns the data for the current zone.
        /// </summary>
        /// <returns></returns>
        InfoDataTable GetCurrentInfoDataTable();

        /// <summary>
        /// Returns the tolerances for the current zone.
        /// </summary>
        /// <returns></returns>
        TarTol GetCurrentTolarance();

        /// <summary>
        /// Returns the color name of the current zone.
        /// </summary>
        /// <returns></returns>
        string GetColorName();

        /// <summary>
        /// Returns the color group of the current zone.
        /// </summary>
        /// <returns></returns>
        string GetColorGroup();
    }
}
