/*
 * Declares the measurement-side contracts. They cover resizing custom chart patch sets, finding
 * the closest paper patch, finalization and measurement-begin notifications, perfecting-press side
 * control and listening, and station-button handling for a receiver. A factory for scanned-sheet
 * info models completes the set.
 */
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSII.Measurement.CustomChart;
using ColorRegionViewer.ShiftToExpected;

namespace ATSII
{
    public interface IChartDataResizer
    {
        /// <summary>
        /// Takes an int-keyed patch dictionary and a target patch count, and returns a dictionary
        /// of the same shape.
        /// </summary>
        Dictionary<int, CustomTargetPatch> Resize(Dictionary<int, CustomTargetPatch> patches, int patchCount);
    }

    public interface IClosestPaperPatchCalculator
    {
        /// <summary>
        /// Both calls take the bAllElementsAdded flag; the density variant also takes a density
        /// response and returns a double array instead of ColorData.
        /// </summary>
        double[] GetClosestPaperPatchDensity(MajorCalculatedElement major, EDensityResponse eDensityResponse, bool bAllElementsAdded);
        ColorData GetClosestPaperPatchColorData(MajorCalculatedElement major, bool bAllElementsAdded);
    }

    public interface IMeasurementCompleteFinalizationCompleteNotifier
    {
        event JobContainer.MeasurementCompleteFinalizationCompleteDelegate eMeasurementCompleteFinalizationCompleteDelegate;
    }

    public interface IMeasurementEventListener
    {
        void AddMeasurementBeginListener(MeasurementBeginDelegate initZoneDelegate);
        void RemoveMeasurementBeginListener(MeasurementBeginDelegate initZoneDelegate);
    }

    public interface IPerfectingController
    {
        void LoadFrontSideOfPerfectingPress(bool bInitiatedByUser);
        void LoadBackSideOfPerfectingPress(bool bInitiatedByUser);
        bool IsPerfecting();
        bool IsSheetFront();
    }

    public interface IPerfectingListener
    {
        event PerfectingListenerDelegate PerfectingSideChanged;
        void AddPerfectingListenerDelegate(PerfectingListenerDelegate del);
        void RemovePerfectingListenerDelegate(PerfectingListenerDelegate del);
    }

    public interface IStationButtonPushedEnabler : ISimpleStationButtonPushedEnabler
    {
        /// <summary>
        /// Adds registration of pre-measure listeners, whose MeasurementPreStartDelegate returns a
        /// bool.
        /// </summary>
        void AddPreMeasuredListener(MeasurementPreStartDelegate del);
    }

    public interface IReceiverStationButtonPushed : IStationButtonPushedEnabler, ISimpleStationButtonPushedEnabler
    {
        void SetReceiverParam(Measurement.IMeasurementRequest instrument4400);
        void JobLoaded(bool bJobLoaded);
        void SetShower(GenericGUI.Shower shower);
    }

    public interface IScannedSheetInfoModelFactory
    {
        /// <summary>
        /// Builds a model from eleven arguments: the diagnostic view launcher, the color bar
        /// segment, its measured counterpart and its definition, the ink wells and color data, the
        /// observer and density status, the recognition information, the shift-to-expected updater
        /// and the calibration space type.
        /// </summary>
        ScannedSheetInfo.IScannedSheetInfoModel Create(MeasurementDiagnosticView.MeasurementDiagnosticViewLauncher measurementDiagnosticViewLauncher, ColorBar.ColorBarSegment colorBarSegment, InkWellsInterface inkWellsInterface, ColorData colorData, EIllumObs observer, EDensityStatus densityStatus, ColorBar.MeasuredColorBarSegment measuredColorBarSegment, ColorBar.ColorBarDefinition colorBarDefinition, IRecognitionInformation recognitionInformation, IShiftToExpectedUpdater shiftToExpectedUpdater, ECalSpaceType calSpaceType);
    }
}
