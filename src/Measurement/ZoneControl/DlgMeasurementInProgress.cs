/*
 * Shows one selectable color-bar control for each segment of the first color bar definition,
 * stacked in a scroll panel. For each segment it tracks whether it is selected, its starting zone,
 * its vertical alignment and whether its scan is complete. A caller fills the panel through
 * SetColorBarSegments, reports progress on the selected segment with
 * OnScanCompleteForSelectedSegment and ClearScanCompleteStatusForActiveTask, and reads the results
 * back with GetStartingZones and GetVerticalAlignments. Each StartingZoneChangedEvent or
 * ScanCompletedEvent from a segment control re-evaluates the warning arrows and the Accept button,
 * and in auto-scan mode raises the accept request as soon as Accept becomes enabled. The Cancel
 * button and the title-bar close only raise CancelMeasurementRequestedEvent; CloseDialog sets a
 * flag that stops later highlight and scroll work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATSIICore;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// Shows a pop-up dialog with a rectangle of colors, and highlights them as the measurement progresses through the 
    /// color zones.
    /// </summary>
    internal partial class DlgMeasurementInProgress : AlraLio.UI.TigerStudio.FrmTemplate
    {
        /// <summary>
        /// SetColorBarSegmentsImpl overwrites this for every segment, with 680 in auto-scan mode
        /// and 555 otherwise, so the starting value only holds until segments are loaded.
        /// </summary>
        private int MaxColorbarWidth = 555;
        private bool _isSingleSegment;
        /// <summary>
        /// Set only by CloseDialog. Once it is true, SelectedSegment ignores writes and
        /// ScrollToActiveColorBar does nothing, so no highlight or scroll runs against a closing
        /// form.
        /// </summary>
        private bool _dialogClosing;
        /// <summary>
        /// Used only to run SetColorBarSegments on the parent form's thread.
        /// </summary>
        private Form _parentForm;

        #region Constructor and Destructor
        internal DlgMeasurementInProgress(Form parentForm)
        {
            _parentForm = parentForm;
            InitializeComponent();
            _dialogClosing = false;

            CenterPanelVisible = true;
            CloseVisible = false;
            InfoVisible = false;
            HelpVisible = false;

            // The title-bar close action is routed to the same cancel request as the Cancel
            // button.
            CloseAction += FireCancelRequest;

            AdjustFormToUsersResolution();

            // The panel is still empty here, so this only stores index 0. The highlight and scroll
            // happen when SetColorBarSegmentsImpl selects segment 0 again after loading.
            SelectedSegment = 0;

            scalableLabel2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            _scalableLabel2b.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            // In auto-scan mode UpdateAcceptButtonEnabledStateAndAccept accepts on its own, so the
            // Accept button and the starting-zone and alignment prompts are hidden.
            if (ATSIIAppsHelper.IsAutoScan())
            {
                _verticalAlignmentLabel.Visible = false;
                _startingZoneLabel.Visible = false;
                scalableLabel2.Visible = false;
                _scalableLabel2b.Visible = false;
                _startingZoneArrow.Visible = false;
                _startingZoneArrowPointingLeft.Visible = false;
                _btnAcceptMeasurement.Visible = false;
            }

            // clear after we check on cancel to see if we aborted
            JobContainer.GetInstance().ScanAborted = false;
        }

        /// <summary>
        /// The flag is set before Close is handed to the form's creating thread, so selection
        /// changes that arrive in between are ignored. Going through that thread lets a worker
        /// thread call this method.
        /// </summary>
        public void CloseDialog()
        {
            _dialogClosing = true;
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                    new MethodInvoker(Close)
                                    );
        }
        #endregion Constructor and Destructor

        /// <summary>
        /// Shared by the Cancel button and the title-bar close action; the dialog does not close
        /// itself here.
        /// </summary>
        private void FireCancelRequest()
        {
            CancelMeasurementRequestedEvent();
        }


        #region Events
        public event Action CancelMeasurementRequestedEvent;
        public event Action AcceptMeasurementRequestedEvent;
        public event Action ColorBarClickedEvent;
        #endregion Events

        #region Methods

        /// <summary>
        /// Invoke blocks the caller until the segment controls have been built on the parent form's
        /// thread. It can therefore be called from a worker thread.
        /// </summary>
        public void SetColorBarSegments(ColorBar.ColorBarDefinition[] cbDefs, ATSIICore.Inks.InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs, int zoneCount, IList<float> startingZones, IList<bool> verticalAlignments)
        {
            _parentForm.Invoke(new Action(() =>
            {
                this.SetColorBarSegmentsImpl(cbDefs, inkWells, paperColor, illumObs, zoneCount, startingZones, verticalAlignments);
            }));
        }

        /// <summary>
        /// Stacks color bar segment controls on top of one another.
        /// </summary>
        /// <param name="cbDefs">A list of segment definition objects.</param>
        /// <param name="inkWells">The list of computed ink tints.</param>
        /// <param name="paperColor">The computed paper color.</param>
        /// <param name="illumObs">The illumObs (M0, etc. see enum for values).</param>
        /// <param name="zoneCount">  The number of color zones (the end zones may be partial
        /// and not complete).  </param>
        /// <param name="startingZones">The list of starting zones to load for each of the color bars.</param>
        /// <param name="verticalAlignments">The list of vertical alignments to load for each of the color bars.</param>
        private void SetColorBarSegmentsImpl(ColorBar.ColorBarDefinition[] cbDefs,
            ATSIICore.Inks.InkWellsInterface inkWells, ColorData paperColor,
            EIllumObs illumObs, int zoneCount, IList<float> startingZones, IList<bool> verticalAlignments)
        {
            // Only cbDefs[0] is read, and each of its segments becomes one control; an empty array
            // throws IndexOutOfRangeException.
            var segments = cbDefs[0].ColorBarSegment.GetColorBarSegments();
            var offset = 5;
            _isSingleSegment = segments.Count == 1;

            var i = 0;
            foreach (var mySegment in segments)
            {
                var controlForColorBarSegment = new ColorBarSelectionControl
                {
                    PaperColor = paperColor,
                    IllumObs = illumObs,
                    NumberOfPatches = mySegment.Count,
                    ZoneCount = zoneCount,
                };
                controlForColorBarSegment.StartingZoneChangedEvent += OnStartingZoneChanged;
                controlForColorBarSegment.ScanCompletedEvent += UpdateAcceptButtonEnabledStateAndAccept;
                controlForColorBarSegment.ColorBarClickedEvent += OnColorBarClicked;

                // Zones and alignments are matched to segments by index, and a null or short list
                // gives 0 and false. For example, zones {2.5, 3} with three segments leave the
                // third at 0, which keeps Accept disabled because zones below 1 block it.
                controlForColorBarSegment.StartingZone = startingZones != null && i < startingZones.Count
                    ? startingZones[i]
                    : 0;
                controlForColorBarSegment.VerticalAlignment = verticalAlignments != null && i < verticalAlignments.Count && verticalAlignments[i];

                if (ATSIIAppsHelper.IsAutoScan())
                {
                    MaxColorbarWidth = 680;
                }
                else
                {
                    MaxColorbarWidth = 555;
                }

                // Width is 10 per patch plus 5, capped at MaxColorbarWidth. For example, 40
                // patches give 405; 60 patches give 605, which is capped to 555, or kept at 605 in
                // auto-scan where the cap is 680.
                if (mySegment.Count * 10 + 5 < MaxColorbarWidth)
                {
                    controlForColorBarSegment.ColorBarWidth = mySegment.Count * 10 + 5;
                }
                else
                {
                    controlForColorBarSegment.ColorBarWidth = MaxColorbarWidth;
                }

                // Controls are stacked by index with a 5-pixel gap. A control 50 high gets Top
                // values 0, 55 and 110.
                controlForColorBarSegment.Top = i * (controlForColorBarSegment.Height + offset);
                mySegment.DontDrawTheSelectionRectangle = true;
                controlForColorBarSegment.LoadColorBar(mySegment, inkWells);

                // The unscaled position is recorded before the scaling loop below runs.
                controlForColorBarSegment.SaveCurrentLocationAsOriginal();

                _colorBarScrollPanel.Controls.Add(controlForColorBarSegment);
                i++;
            }

            // scale all ColorBarSelectionControls in _colorBarScrollPanel
            foreach (var colorBarControl in _colorBarScrollPanel.Controls.OfType<ColorBarSelectionControl>().Select(control => control))
            {
                colorBarControl.Scale();
            }

            // Arrows and Accept are evaluated for the newly loaded controls. Then the first
            // segment is highlighted and scrolled into view.
            UpdateAcceptButtonEnabledStateAndAccept();
            SelectedSegment = 0;
        }

        /// <summary>
        /// The selected index is the control's position in the panel. The ElementAt lookups and the
        /// starting-zone and alignment lists use the same order.
        /// </summary>
        private void OnColorBarClicked(ColorBarSelectionControl ctrl)
        {
            HighlightActiveControl(ctrl);
            SelectedSegment = _colorBarScrollPanel.Controls.IndexOf(ctrl);

            var clickedHandler = ColorBarClickedEvent;
            if (clickedHandler != null)
            {
                clickedHandler();
            }
        }

        /// <summary>
        /// Every child of the panel is cast to ColorBarSelectionControl, so the panel must hold
        /// nothing else.
        /// </summary>
        private void HighlightActiveControl(ColorBarSelectionControl ctrl)
        {
            // Clear backcolor of all controls
            foreach (var control in _colorBarScrollPanel.Controls)
            {
                ((ColorBarSelectionControl)control).BackColor = SystemColors.Window;
            }
            
            // Set backcolor of selected control
            ctrl.BackColor = Color.FromArgb(0, 173, 238);
        }

        public void OnStartingZoneChanged()
        {
            UpdateAcceptButtonEnabledStateAndAccept();
        }

        private void OnAcceptMeasurement(object sender, EventArgs e)
        {
            AcceptMeasurements();
        }

        private void AcceptMeasurements()
        {
            if (AcceptMeasurementRequestedEvent != null)
            {
                AcceptMeasurementRequestedEvent();
            }
        }

        /// <summary>
        /// Returns one value per control in panel order, which is also the order of the
        /// startingZones list passed to SetColorBarSegments, so values round-trip by index.
        /// </summary>
        public IList<float> GetStartingZones()
        {
            return _colorBarScrollPanel.Controls
                .OfType<ColorBarSelectionControl>().Select(control => control)
                .Select(colorBarBox => colorBarBox.StartingZone).ToList();
        }

        public IList<bool> GetVerticalAlignments()
        {
            return this._colorBarScrollPanel.Controls
                .OfType<ColorBarSelectionControl>().Select(control => control)
                .Select(colorBarBox => colorBarBox.VerticalAlignment).ToList();
        }
        /// <summary>
        /// The arrows show and the label turns red only when every segment is scanned and at least
        /// one zone is still below 1. Zones {2, 0.5}, both scanned, show them; zones {2, 3} hide
        /// them. An empty panel also hides them, because Any is false.
        /// </summary>
        private void UpdateArrowVisible()
        {
            bool visible = _colorBarScrollPanel.Controls
                    .OfType<ColorBarSelectionControl>().Select(control => control)
                    .All(colorBarBox => colorBarBox.ScanComplete) 
                && _colorBarScrollPanel.Controls.OfType<ColorBarSelectionControl>().Select(control => control)
                    .Any(colorBarBox => colorBarBox.StartingZone < 1.0f);
            this._startingZoneArrow.Visible = visible;
            this._startingZoneArrowPointingLeft.Visible = visible;

            _scalableLabel2b.ForeColor = visible ? System.Drawing.Color.Red : System.Drawing.Color.Black;

        }

        /// <summary>
        /// Accept is enabled only when every segment is scanned and none has a zone below 1. Once
        /// all segments are scanned, this is the exact opposite of the arrow condition. With no
        /// controls, All is true, so Accept is enabled.
        /// </summary>
        public void UpdateAcceptButtonEnabledState()
        {
            _btnAcceptMeasurement.Enabled = _colorBarScrollPanel.Controls
                .OfType<ColorBarSelectionControl>().Select(control => control)
                .All(colorBarBox => !(colorBarBox.StartingZone < 1.0f) && colorBarBox.ScanComplete);
        }

        /// <summary>
        /// The arrows are updated first. The auto-scan check then reads the Enabled value just
        /// computed, and it runs even though the hidden button cannot be clicked.
        /// </summary>
        private void UpdateAcceptButtonEnabledStateAndAccept()
        {
            UpdateArrowVisible();
            UpdateAcceptButtonEnabledState();

            // if autoscan and the accept button is now enabled, accept measurement
            if (ATSIIAppsHelper.IsAutoScan() && _btnAcceptMeasurement.Enabled == true)
            {
                AcceptMeasurements();
            }
        }


        #endregion Methods

        #region Properties

        private int _selectedSegment;

        /// <summary>
        /// The value is stored before highlighting, so an out-of-range index stays stored even
        /// though the cast or lookup throws. That exception is caught below and written to the
        /// console. An empty panel only stores the index.
        /// </summary>
        public int SelectedSegment
        {
            get { return _selectedSegment; }
            set 
            {
                if (!_dialogClosing)
                {
                    _selectedSegment = value;

                    try
                    {
                        if (_colorBarScrollPanel.Controls.Count > 0)
                        {

                            HighlightActiveControl((ColorBarSelectionControl)_colorBarScrollPanel.Controls[value]);

                            ScrollToActiveColorBar(value);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Unexpected Dispose error in DlgMeasurementInProgress:  " + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The lookup and scroll run on the form's creating thread, and _dialogClosing is checked
        /// again there because CloseDialog may have run since the request.
        /// </summary>
        private void ScrollToActiveColorBar(int selectedSegmentIndex)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                    new MethodInvoker(delegate
                                    {
                                        if (!_dialogClosing)
                                        {
                                            var colorBarControl = _colorBarScrollPanel.Controls
                                            .OfType<ColorBarSelectionControl>().Select(control => control)
                                            .ElementAt(selectedSegmentIndex);

                                            _colorBarScrollPanel.ScrollControlIntoView(colorBarControl);
                                        }
                                    })
                                    );
        }

        /// <summary>
        /// SelectedSegment is read when the delegate runs on the form's thread, not when the call
        /// is made. The control's indicator is refreshed after its flag is cleared.
        /// </summary>
        public void ClearScanCompleteStatusForActiveTask()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                    new MethodInvoker(delegate
                                    {
                                        var colorBarControl = _colorBarScrollPanel.Controls
                                               .OfType<ColorBarSelectionControl>().Select(control => control)
                                               .ElementAt(SelectedSegment);
                                        colorBarControl.ScanComplete = false;
                                        colorBarControl.UpdateScanCompletedVisibility();
                                    })
                                    );
        }

        /// <summary>
        /// This marks the currently selected segment as scanned and refreshes its indicator, just
        /// as ClearScanCompleteStatusForActiveTask clears it.
        /// </summary>
        public void OnScanCompleteForSelectedSegment()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                    new MethodInvoker(delegate
                                    {
                                        var colorBarControl = _colorBarScrollPanel.Controls
                                               .OfType<ColorBarSelectionControl>().Select(control => control)
                                               .ElementAt(SelectedSegment);
                                        colorBarControl.ScanComplete = true;
                                        colorBarControl.UpdateScanCompletedVisibility();
                                    })
                                    );
        }

        #endregion Properties

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // The processor closes the dialog when the cancel goes ahead; a declined cancel keeps it.
            FireCancelRequest();
        }
    }
}
