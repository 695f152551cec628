// Replacement for the maker's ATSIICore.OutputGenerator.MeasurementZoneValidator, written from this program's calls.
using ATSIICore.Measurement.ZoneControl.ZonePositionHandler;
using ATSIICore.Sheets;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// Checks that a measurement finds the same printed zones as the sheets before it. The zones
    /// to compare with come from the last sheet of the side (-1, -1: none known yet, then the
    /// first measurement sets them). A measurement whose printed zones differ is reported to the
    /// zone error handler (the colour bar may have been scanned shifted) and does not become the
    /// reference.
    /// </summary>
    public class MeasurementZoneValidator
    {
        private readonly object _lock = new object();
        private readonly MeasuredZoneErrorHandler _zoneErrorHandler;
        private IJobSheetInfo _jobSheetInfo;
        private int _minPrintedZone = -1;
        private int _maxPrintedZone = -1;

        public MeasurementZoneValidator(MeasuredZoneErrorHandler zoneErrorHandler)
        {
            _zoneErrorHandler = zoneErrorHandler;
        }

        /// <summary>
        /// For mocks only: a validator that reports to no handler.
        /// </summary>
        protected MeasurementZoneValidator()
        {
        }

        public virtual void SetJobSheetInfo(IJobSheetInfo jobSheetInfo)
        {
            _jobSheetInfo = jobSheetInfo;
        }

        /// <summary>
        /// The printed zones of a measurement just completed.
        /// </summary>
        public virtual void OnNewMeasurementPrintedZones(int iMinPrintedZone, int iMaxPrintedZone)
        {
            int referenceMin;
            int referenceMax;
            lock (_lock)
            {
                referenceMin = _minPrintedZone;
                referenceMax = _maxPrintedZone;
                bool known = referenceMin >= 0 && referenceMax >= 0;
                if (!known || (referenceMin == iMinPrintedZone && referenceMax == iMaxPrintedZone))
                {
                    _minPrintedZone = iMinPrintedZone;
                    _maxPrintedZone = iMaxPrintedZone;
                    return;
                }
            }
            if (_zoneErrorHandler != null)
            {
                _zoneErrorHandler.SetWarning(referenceMin, referenceMax, iMinPrintedZone, iMaxPrintedZone);
            }
        }

        /// <summary>
        /// The printed zones to compare the next measurement with (-1, -1: none).
        /// </summary>
        public virtual void ReInitPrintedZones(int iMinPrintedZone, int iMaxPrintedZone)
        {
            lock (_lock)
            {
                _minPrintedZone = iMinPrintedZone;
                _maxPrintedZone = iMaxPrintedZone;
            }
        }

        /// <summary>
        /// Compares the next measurement with the sheet the job shows now (none when no sheet is
        /// shown).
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
