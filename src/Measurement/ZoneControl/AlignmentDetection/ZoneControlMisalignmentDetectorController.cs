/*
 * Decides after a measurement whether the sheet may stand. If alignment checking is on for the
 * current sheet mode and the detector reports anything but Ok, it builds the status message and
 * the region data from the current sheet. It then shows the dialog through the launcher. On a
 * delete choice it removes the last sheet, and on the back side with CM mode allowed, it also
 * removes the back-side scan.
 */
using System.Windows.Forms;
using ATSII.ContinuousMeasurement;
using ATSII.Measurement.AlignmentDetection;
using ATSII.ZoneCalculationEngine;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ColorBar;
using GenericGUI;

namespace ATSII.Measurement.ZoneControl.AlignmentDetection
{
    public class ZoneControlMisalignmentDetectorController : IColorbarMisalignmentDetectorController
    {
        private readonly IWin32Window _parentFrm;
        private readonly Shower _shower;
        private readonly IColorbarMisalignmentDetector _misalignmentDetector;
        private readonly ZoneControlColorbarMisalignmentDetectorLauncher _launcher;
        private readonly IJobCurrentSheetStateMode _currentSheetStateMode;
        private readonly IMeasurementAlignmentDetectionSettings _jobDetectionSettings;
        private readonly IDeleteSheetModel _deleteSheetModel;
		private readonly ICMScanDeleter _cmScanDeleter;
        private readonly IMeasuredZoneErrorHandler _measuredZoneErrorHandler;
        private readonly IJobColorBarInformation _jobColorBarInformation;
        private readonly IJobDensityInformation _jobDensityInformation;
        private readonly IteratorLoaderController _sheetsController;

		public ZoneControlMisalignmentDetectorController(IWin32Window parentFrm, Shower shower, IColorbarMisalignmentDetector misalignmentDetector,
            ZoneControlColorbarMisalignmentDetectorLauncher launcher, IJobCurrentSheetStateMode currentSheetStateMode, 
            IMeasurementAlignmentDetectionSettings jobDetectionSettings, IDeleteSheetModel deleteSheetModel, 
			ICMScanDeleter cmScanDeleter, IMeasuredZoneErrorHandler measuredZoneErrorHandler, 
            IJobColorBarInformation jobColorBarInformation, IJobDensityInformation jobDensityInformation, IteratorLoaderController sheetsController)
		{
			_parentFrm = parentFrm;
			_shower = shower;
            _misalignmentDetector = misalignmentDetector;
            _launcher = launcher;
            _currentSheetStateMode = currentSheetStateMode;
            _jobDetectionSettings = jobDetectionSettings;
            _deleteSheetModel = deleteSheetModel;
	        _cmScanDeleter = cmScanDeleter;
	        _measuredZoneErrorHandler = measuredZoneErrorHandler;
            _jobColorBarInformation = jobColorBarInformation;
            _jobDensityInformation = jobDensityInformation;
            _sheetsController = sheetsController;
        }

	    /// <summary>
	    /// Returns true when checking is off, the status is Ok, or the user keeps the sheet. It
	    /// returns false only after a deletion.
	    /// </summary>
	    public bool VerifyAlignmentAndPromptIfNecessary()
        {
            if (AlignmentCheckEnabled())
            {
                // The detector runs only when checking is enabled for the current mode.
                var alignmentStatus = _misalignmentDetector.DetectColorbarAlignmentStatus();
                if (alignmentStatus != EColorbarAlignmentStatus.Ok)
                {
                    // The zone error handler supplies the zone ranges when the status is
                    // NumberZonesChanged.
                    string errorMsg = AlignmentStatusMessages.GetErrorMessageForStatus(alignmentStatus, _measuredZoneErrorHandler);
                    // The measured bar comes from the current sheet; if there is no sheet, the
                    // dialog shows an empty segment.
                    var regionObjects = new CurrentColorRegionObjects(_jobColorBarInformation, GetMeasuredColorbar(), _jobDensityInformation.DensityOnlyJob);
                    bool deleteAndPromptForAnotherSheet = _launcher.LaunchColorbarMisalignmentViewer(errorMsg, _parentFrm, _shower, regionObjects);
                    if (deleteAndPromptForAnotherSheet)
                    {
                        _deleteSheetModel.DeleteLastSheet();
                        // The extra back-side cleanup happens only when CM mode is allowed and the
                        // measured side is not the front. The back-side scan is deleted before it
                        // is marked completed.
                        if(_cmScanDeleter.IsCMModeAllowed() && !_cmScanDeleter.IsSheetFront())
						{
							_cmScanDeleter.DeleteBackSideMeasurement();
							_cmScanDeleter.SetBackSideMeasurementCompleted(true);
						}
                        return false;
                    }   
                }
            }
            return true;
        }


		/// <summary>
		/// Make-ready mode uses its own setting; every other sheet state uses the production
		/// setting.
		/// </summary>
		private bool AlignmentCheckEnabled()
        {
            if (_currentSheetStateMode.CurrentSheetStateMode == ESheetState.MakeReadyMode)
            {
                return _jobDetectionSettings.VerifyAlignmentInMakeReadyMode;
            }
            return _jobDetectionSettings.VerifyAlignmentInProductionMode;
        }

        private IMeasuredColorBarSegment GetMeasuredColorbar()
        {
            if (_sheetsController.GetCurrentElement() is ATSIICore.Sheets.Sheet currentSheet)
            {
                // Uses the first zone segment, so a sheet must have at least one zone here.
                return currentSheet.GetAllZones()[0];
            }
            else
            {
                // Reached when the current element is null or not a Sheet.
                return new MeasuredColorBarSegment();
            }   
        }
    }
}
