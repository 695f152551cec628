/*
 * Keeps a handheld measurement view in step with its model. The constructor subscribes to the
 * view's events, and every event that can change what is shown ends in SetViewData. SetViewData
 * rebuilds the trial and standard sections from the model each time rather than patching single
 * fields. Whether the device is density-only decides if the colour widgets are shown. The standard
 * colour box and both XRGA logos start hidden until the first refresh sets them.
 */
using System;
using System.Windows.Forms;
using ATSII;
using GenericGUI;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace Handheld
{
    public class DensityHandheldMeasurementPresenter
    {
        private readonly HandheldMeasurementModel _model;
        private readonly IDensityHandheldMeasurementView _view;
        private readonly IHandheldConnectionStatus _handheldConnectionStatus;
        private readonly Shower _shower;

        public DensityHandheldMeasurementPresenter(HandheldMeasurementModel handheldMeasurementModel,
            IDensityHandheldMeasurementView densityHandheldMeasurementView, IHandheldConnectionStatus handheldConnectionStatus, Shower shower)
        {
            _model = handheldMeasurementModel;
            _view = densityHandheldMeasurementView;
            _handheldConnectionStatus = handheldConnectionStatus;
            _shower = shower;

            // Load and a new measurement both just rebuild the view, so the view holds no state
            // that the model does not also hold.
            _view.Load += (a, b) =>
            {
                SetViewData();								
            };

            _view.NewHHMeasurementReceived += () => { SetViewData(); };
            _view.PrintClicked += OnPrintClicked;
            _view.SetAutoStandardClicked += OnSetAutoStandardClicked;
            _view.SetStandardClicked += OnSetStandardClicked;
            _view.ClearStandardClicked += OnClearStandardClicked;

            // we can notify the user that certain features aren't available
            // e.g. viewing the XRGA Trial and the Standard colors with the DM39
            _view.StandardColorBoxVisible = false;
            _view.TrialXRGALogoVisible = false;
            _view.StandardXRGALogoVisible = false;
        }

        /// <summary>
        /// Each call resets the visibility of the auto-standard button and the trial colour box
        /// from the device type, so a device that changes between density-only and colour is picked
        /// up on the next refresh.
        /// </summary>
        private void SetViewData()
        {
            bool isColorDevice = !_handheldConnectionStatus.IsDensityOnlyDevice;
            
            _view.AutoStandardVisible = isColorDevice;
            _view.TrialColorBoxVisible = isColorDevice;

            HandheldMeasurementData trialData = _model.GetTrialData();
            if (trialData != null)
            {
                // All four densities are read under the job's measurement condition and formatted
                // by the model, then passed in V, C, M, Y order. For a density-only device the
                // colour passed is Color.Empty.
                _view.SetTrialColorAndData(GetTrialColor(),
                                           _model.FormatDoubleString(trialData.VDensity(_model.DensJobMeasurementCondition)),
                                           _model.FormatDoubleString(trialData.CDensity(_model.DensJobMeasurementCondition)),
                                           _model.FormatDoubleString(trialData.MDensity(_model.DensJobMeasurementCondition)),
                                           _model.FormatDoubleString(trialData.YDensity(_model.DensJobMeasurementCondition)));
                _view.TrialXRGALogoVisible = (trialData.CalSpaceType == ECalSpaceType.XRGA);
            }
            else
            {
                _view.TrialXRGALogoVisible = false;
            }

            // A null difference hides the whole standard section through
            // AreStandardControlsVisible. In that branch only the logo flag is reset, and
            // StandardColorBoxVisible keeps whatever value it last had.
            HandheldDifferenceData differenceData = _model.GetDifference();
            bool standardsVisible = (differenceData != null);
            _view.AreStandardControlsVisible = standardsVisible;
            if (standardsVisible)
            {
                // The numbers shown for the standard are the densities of the difference data, not
                // the standard's own densities, while the colour comes from the model's standard.
                _view.SetStandardColorAndData(_model.GetStandardColor(),
                                              _model.FormatDoubleString(differenceData.Density.v),
                                              _model.FormatDoubleString(differenceData.Density.c),
                                              _model.FormatDoubleString(differenceData.Density.m),
                                              _model.FormatDoubleString(differenceData.Density.y));
                _view.StandardColorBoxVisible = isColorDevice;
                _view.StandardXRGALogoVisible = (differenceData.CalSpaceType == ECalSpaceType.XRGA);
            }
            else
            {
                _view.StandardXRGALogoVisible = false;
            }
        }

        /// <summary>
        /// Returning Color.Empty for density-only devices means the model is never asked for a
        /// colour that such a device cannot measure.
        /// </summary>
        private System.Drawing.Color GetTrialColor()
        {
            if (_handheldConnectionStatus.IsDensityOnlyDevice)
            {
                return System.Drawing.Color.Empty;
            }
            return _model.GetTrialColor();
        }

        /// <summary>
        /// With no installed printers (a count of zero or less), a localized INVALID_PRINTER
        /// message is shown and Print is never called. Any exception raised by the count, the
        /// resource lookup or printing is shown in an error box instead of propagating.
        /// </summary>
        private void OnPrintClicked()
        {
            try
            {
                if (_view.InstalledPrintersCount <= 0)
                {
                    string invalidPrinterMsg = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("INVALID_PRINTER");
                    _shower.PopupMessageBox(invalidPrinterMsg);
                    return;
                }

				_model.Print(_view.GetControl());
            }
            catch (Exception ex)
            {
                _shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// The view is refreshed only if SetAutoStandard succeeds. On an exception the error box is
        /// shown and the view keeps its old data.
        /// </summary>
        private void OnSetAutoStandardClicked()
        {
            try
            {
                _model.SetAutoStandard();
                SetViewData();
            }
            catch (Exception ex)
            {
                _shower.PopupErrorMessageBox(ex);
            }
        }

        /// <summary>
        /// Unlike the auto-standard and print handlers, this handler and the clear handler have no
        /// try block, so a model exception propagates to whatever raised the view event.
        /// </summary>
        private void OnSetStandardClicked()
        {
            _model.SetStandardFromTrial();
            SetViewData();
        }

        private void OnClearStandardClicked()
        {
            _model.ClearStandard();
            SetViewData();
        }
    }
}
