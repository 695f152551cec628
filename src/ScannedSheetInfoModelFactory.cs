/*
 * Creates scanned sheet info models, adding the make-ready model held by the factory to the
 * arguments supplied on each call.
 */
using ATSII.MeasurementDiagnosticView;
using ATSII.ScannedSheetInfo;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ColorBar;
using ColorRegionViewer.ShiftToExpected;
using AlraLio.ColorEnumerations;

namespace ATSII
{
    public class ScannedSheetInfoModelFactory : IScannedSheetInfoModelFactory
    {       
        private readonly ISettableMakeReadyModel m_settableMakeReadyModel;

        public ScannedSheetInfoModelFactory(ISettableMakeReadyModel settableMakeReadyModel)
        {           
            m_settableMakeReadyModel = settableMakeReadyModel;
        }

        public IScannedSheetInfoModel Create(MeasurementDiagnosticViewLauncher measurementDiagnosticViewLauncher, ColorBarSegment colorBarSegment, InkWellsInterface inkWellsInterface, ColorData colorData, EIllumObs observer, EDensityStatus densityStatus, MeasuredColorBarSegment measuredColorBarSegment, ColorBarDefinition colorBarDefinition, IRecognitionInformation recognitionInformation, IShiftToExpectedUpdater shiftToExpectedUpdater, ECalSpaceType calSpaceType)
        {
            // Each call returns a new instance. The stored make-ready model is passed between
            // shiftToExpectedUpdater and calSpaceType, so the constructor's parameter order
            // differs from Create's.
            return new ScannedSheetInfoModel(measurementDiagnosticViewLauncher, 
                colorBarSegment, inkWellsInterface, colorData, observer, 
                densityStatus, measuredColorBarSegment, colorBarDefinition,
                recognitionInformation, shiftToExpectedUpdater, m_settableMakeReadyModel, calSpaceType);
        }
    }
}
