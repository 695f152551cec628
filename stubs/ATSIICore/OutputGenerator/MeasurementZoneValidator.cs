// Replacement for the maker's ATSIICore.OutputGenerator.MeasurementZoneValidator, written from this program's calls.
using ATSIICore.Sheets;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Keeps the range of zones the last measurement found printed (-1, -1 when none is known):
    /// from each measurement as it completes, or from the sheet shown.
    /// </summary>
    public class MeasurementZoneValidator
    {
        private readonly object _lock = new object();
        private IJobSheetInfo _jobSheetInfo;
        private int _minPrintedZone = -1;
        private int _maxPrintedZone = -1;

        public virtual void SetJobSheetInfo(IJobSheetInfo jobSheetInfo)
        {
            _jobSheetInfo = jobSheetInfo;
        }

        /// <summary>
        /// Takes the printed zones of a measurement just completed.
        /// </summary>
        public virtual void OnNewMeasurementPrintedZones(int iMinPrintedZone, int iMaxPrintedZone)
        {
            ReInitPrintedZones(iMinPrintedZone, iMaxPrintedZone);
        }

        public virtual void ReInitPrintedZones(int iMinPrintedZone, int iMaxPrintedZone)
        {
            lock (_lock)
            {
                _minPrintedZone = iMinPrintedZone;
                _maxPrintedZone = iMaxPrintedZone;
            }
        }

        /// <summary>
        /// Takes the printed zones of the sheet the job shows now (none when no sheet is shown).
        /// </summary>
        public virtual void ReInitPrintedZones()
        {
            var sheet = _jobSheetInfo == null || _jobSheetInfo.SheetController == null
                ? null : _jobSheetInfo.SheetController.GetCurrentElement() as Sheet;
            if (sheet == null || sheet.IsEmpty())
            {
                ReInitPrintedZones(-1, -1);
                return;
            }
            ReInitPrintedZones(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone());
        }
    }
}
