/*
 * Opens the measurement diagnostic dialog modally after MeasurementDiagnosticViewBuilder has
 * assembled it. Launch shows the caller's hourglass while the view, its presenters, the loaded
 * colour bar segments and the shift-to-expected part are built, and hides it just before
 * ShowDialog blocks. The builder calls run in a fixed order, so the segments are loaded before
 * CreateShiftToExpected reads measured colours from the shared viewer model.
 */
using System;
using ColorBar;
using ATSIICore.Inks;
using ATSIICore;
using AlraLio.ColorEnumerations;
using System.Windows.Forms;
using AlraLio.Utility.Logging;
using AlraLio.UI.Scalable.Control.ColorRegion;
using GenericGUI;
using ColorRegionViewer.ShiftToExpected;
using ATSIICore.Sheets;
using ATSIICore.Jobs;
using ColorRegionViewer;

namespace ATSII.MeasurementDiagnosticView
{
    public class MeasurementDiagnosticViewLauncher
    {
        private readonly MeasurementDiagnosticViewBuilder m_builder;

        /// <summary>
        /// This class will assemble and show the requested measurement diagnostic dialog.
        /// </summary>
        public MeasurementDiagnosticViewLauncher(MeasurementDiagnosticViewBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }

            m_builder = builder;
        }

        /// <summary>
        /// Leaves m_builder null, so unless Launch is overridden it fails at its first builder
        /// call.
        /// </summary>
        protected MeasurementDiagnosticViewLauncher() { }

        public virtual void Launch(IWin32Window parent, Shower shower, ColorBarSegment cbSegmentExpected, InkWellsInterface inkWells, ColorData cdExpectedPaper, EIllumObs illumObs,
                                   EDensityStatus densityStatus, MeasuredColorBarSegment cbSegmentMeasured,  ColorBarDefinition colorBarDefinition, IRecognitionInformation recognitionInformation, ICloseRequestor closeRequestor,
            IShiftToExpectedUpdater shiftToExpectedUpdater, ECalSpaceType calibrationSpace)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            shower.HourglassVisible = true;
            IMeasurementDiagnosticViewView diagnosticView = m_builder.CreateDiagnosticView();
            // The returned presenter is discarded. The view gets its own Shower, while the
            // caller's shower only controls the hourglass.
            m_builder.CreatePresenter(diagnosticView, new Shower(diagnosticView));
            m_builder.LoadCBSegments(cbSegmentExpected, inkWells, cdExpectedPaper, illumObs, densityStatus, cbSegmentMeasured, calibrationSpace);

            m_builder.CreateShiftToExpected(diagnosticView, colorBarDefinition, recognitionInformation, closeRequestor, cdExpectedPaper, shiftToExpectedUpdater);

            shower.HourglassVisible = false;

            diagnosticView.ShowDialog(parent);
        }
    }
}
