// Replacement for the maker's ATSIICore.Measurement.ZoneControl.ZonePositionHandler.MeasuredZoneErrorHandler, written
// from this program's calls: holds the warning that a measurement printed other zones than the original one.
using ATSII.ZoneCalculationEngine;
using GenericGUI;

namespace ATSIICore.Measurement.ZoneControl.ZonePositionHandler
{
    /// <summary>
    /// The zone tracker (MeasurementZoneValidator) reports a change of the printed zones through
    /// SetWarning; the alignment detectors read and clear the warning, and after an IntelliTrax
    /// measurement ShowWarningIfZoneProblemExists shows it.
    /// </summary>
    public class MeasuredZoneErrorHandler : IMeasuredZoneErrorHandler
    {
        private readonly IErrorShower _shower;
        private readonly object _lock = new object();
        private bool _hasWarning;

        public MeasuredZoneErrorHandler(IErrorShower shower)
        {
            _shower = shower;
            PreviousMinPrintedZone = PreviousMaxPrintedZone = CurrentMinPrintedZone = CurrentMaxPrintedZone = -1;
        }

        public int PreviousMinPrintedZone { get; private set; }

        public int PreviousMaxPrintedZone { get; private set; }

        public int CurrentMinPrintedZone { get; private set; }

        public int CurrentMaxPrintedZone { get; private set; }

        /// <summary>The printed zones of the original measurement and of this one differ.</summary>
        public void SetWarning(int previousMinPrintedZone, int previousMaxPrintedZone, int currentMinPrintedZone, int currentMaxPrintedZone)
        {
            lock (_lock)
            {
                PreviousMinPrintedZone = previousMinPrintedZone;
                PreviousMaxPrintedZone = previousMaxPrintedZone;
                CurrentMinPrintedZone = currentMinPrintedZone;
                CurrentMaxPrintedZone = currentMaxPrintedZone;
                _hasWarning = true;
            }
        }

        public bool HasWarning()
        {
            lock (_lock)
            {
                return _hasWarning;
            }
        }

        public void ClearWarning()
        {
            lock (_lock)
            {
                _hasWarning = false;
            }
        }

        /// <summary>Shows the warning, if there is one, and clears it.</summary>
        public void ShowWarningIfZoneProblemExists()
        {
            if (!HasWarning())
            {
                return;
            }
            var resources = AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool();
            string message = string.Format(resources.GetString(
                "This color bar measurement returned a different set of printed zones than the original measurement.  "
                + "The previous measurement's printed zones were zones {0} through {1}.  "
                + "This measurement resulted in zones {2} through {3}."),
                PreviousMinPrintedZone, PreviousMaxPrintedZone, CurrentMinPrintedZone, CurrentMaxPrintedZone);
            ClearWarning();
            _shower.PopupMessageBoxWithTitle(message, resources.GetString("Warning:"));
        }
    }
}
