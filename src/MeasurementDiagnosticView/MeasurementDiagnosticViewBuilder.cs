/*
 * Assembles the parts of the measurement diagnostic dialog around one shared
 * ColorRegionViewerModel. CreateDiagnosticView makes the form, and CreatePresenter wires a
 * ColorRegionViewerPresenter and the diagnostic presenter to it. LoadCBSegments fills the shared
 * model with the expected and measured segments, and CreateShiftToExpected builds the
 * shift-to-expected model from the measured colours held in that same model. Because
 * CreateShiftToExpected reads GetMeasuredColors, it has to run after LoadCBSegments, which is the
 * order MeasurementDiagnosticViewLauncher uses. The density-only flag is fixed at construction and
 * changes both what the presenters show and what gets loaded.
 */
using ColorBar;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using ColorRegionViewer;
using ATSIICore;
using ATSII.View.SheetInformation;
using ATSIICore.Sheets;
using GenericGUI;
using ColorRegionViewer.ShiftToExpected;
using AlraLio.UI.Scalable.Control.ColorRegion;
using System.Windows.Forms;
using ATSIICore.Jobs;
using AlraLio.Utility.Logging;

namespace ATSII.MeasurementDiagnosticView
{
    public class MeasurementDiagnosticViewBuilder
    {
        private readonly IMeasurementDiagnosticViewModel m_modelMeasurement;
        private readonly ColorRegionViewerModel m_cbrLoaderModel;
        private readonly IDudFinderModel m_dudFinderModel;
        private readonly ColorRegionWeightedObjectArrayListHelper m_colorRegionHelper;
        private readonly IDeleteSheetModel m_deleteSheetModel;
        private readonly bool m_densityOnly;
        private readonly IColorRegionViewerHelper _colorRegionViewerHelper;

        public MeasurementDiagnosticViewBuilder(IMeasurementDiagnosticViewModel model, ColorRegionViewerModel cbrLoaderModel, IDudFinderModel dudFinderModel,
                                                ColorRegionWeightedObjectArrayListHelper colorRegionHelper, IDeleteSheetModel deleteSheetModel, bool densityOnly, IColorRegionViewerHelper colorRegionViewerHelper)
        {
            m_modelMeasurement = model;
            m_cbrLoaderModel = cbrLoaderModel;
            m_dudFinderModel = dudFinderModel;
            m_colorRegionHelper = colorRegionHelper;
            m_deleteSheetModel = deleteSheetModel;
            m_densityOnly = densityOnly;
            _colorRegionViewerHelper = colorRegionViewerHelper;
        }

        /// <summary>
        /// Leaves every field null or false, so apart from CreateDiagnosticView the virtual methods
        /// can only be used as overridden by a subclass.
        /// </summary>
        protected MeasurementDiagnosticViewBuilder() 
        {
        }

        public virtual IMeasurementDiagnosticViewView CreateDiagnosticView()
        {
            return new FrmScanMeasurementView();
        }

        public virtual void LoadCBSegments(ColorBarSegment cbSegmentExpected, InkWellsInterface inkWells, ColorData cdExpectedPaper, EIllumObs illumObs,
                                           EDensityStatus densityStatus, MeasuredColorBarSegment cbSegmentMeasured, ECalSpaceType calSpaceType)
        {
            m_cbrLoaderModel.LoadSegments(cbSegmentExpected, inkWells, cdExpectedPaper, illumObs, densityStatus, calSpaceType, cbSegmentMeasured, m_densityOnly);
        }

        public virtual MeasurementDiagnosticViewPresenter CreatePresenter(IMeasurementDiagnosticViewView diagnosticView, Shower shower)
        {  
            if (m_densityOnly)
            {
                diagnosticView.ShowDensityWarningMessage();
            }

            // The viewer presenter is neither stored nor returned. All of its boolean arguments
            // come from m_densityOnly except the third, which is always true.
            new ColorRegionViewerPresenter(m_cbrLoaderModel, m_dudFinderModel, diagnosticView.ColorRegionViewer, m_colorRegionHelper, !m_densityOnly, !m_densityOnly, true, m_densityOnly, shower);

            return new MeasurementDiagnosticViewPresenter(m_modelMeasurement, diagnosticView);
        }

        public virtual void CreateShiftToExpected(IMeasurementDiagnosticViewView view, ColorBarDefinition colorbar, IRecognitionInformation recognitionInformation, ICloseRequestor closeRequestor,
            ColorData cdExpectedPaper, IShiftToExpectedUpdater shiftToExpectedUpdater)
        {
            var cbrApplier = new ATSIIScanLoggerInstance();
            var lpm = new LockPatchModifier(recognitionInformation);

            ColorRegionWeightedObject crwEmptySpace = _colorRegionViewerHelper.CreateEmptySpaceColorRegionWeightedObject(cdExpectedPaper, colorbar.StandardWidth);

            // LockPatchIndex is cast to int. The measured colours come from the shared viewer
            // model, so they reflect whatever LoadCBSegments last loaded.
            var crm = new ColorRegionModifier(m_cbrLoaderModel.GetMeasuredColors(), (int)recognitionInformation.LockPatchIndex, crwEmptySpace);

            // This Shower wraps the same view and is separate from the Shower that CreatePresenter
            // receives.
            var shower = new Shower(view);
            var model = new ShiftToExpectedModel(lpm, crm, cbrApplier, m_deleteSheetModel, shower, closeRequestor, shiftToExpectedUpdater, colorbar);
            // The presenter is built around the model before Initialize runs. Initialize is
            // reached through an IShiftToExpectedModel cast, which works whether or not
            // ShiftToExpectedModel implements it explicitly.
            new ShiftToExpectedPresenter(model, view.ShiftToExpectedView);
            ((IShiftToExpectedModel)model).Initialize();
        }
    }
}
