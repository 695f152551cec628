// Replacement for the maker's ATSIICore.Sheets.IZoneAveragesUpdater, written from this program's calls.
namespace ATSIICore.Sheets
{
    /// <summary>Fills the zone averages of a sheet.</summary>
    public interface IZoneAveragesUpdater
    {
        void SetSheet(Sheet sheet);
        void UpdateZoneAverages(int iMinPrintedZone, int iMaxPrintedZone);
    }
}
