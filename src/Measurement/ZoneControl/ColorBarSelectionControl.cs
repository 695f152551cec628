using System;
using System.Windows.Forms;
using ATSIICore;
using ColorBar;
using ColorBar.UI;
using AlraLio.ColorEnumerations;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.UI.TigerStudio;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// User interface for color bar selection.
    /// </summary>
    public partial class ColorBarSelectionControl : ScalablePanel
    {
        /// <summary>
        /// Creates new instance
        /// </summary>
        public ColorBarSelectionControl()
        {
            InitializeComponent();

            // In AutoScan the zone and alignment controls are hidden and no handlers are attached,
            // so StartingZoneChangedEvent and ColorBarClickedEvent never fire there.
            if (ATSIIAppsHelper.IsAutoScan())
            {
                _verticalAlignmentBtn.Visible = false;
                _startingZoneNumericBtn.Visible = false;
            }
            else
            {
                _startingZoneNumericBtn.NumericValueChanged += TheValueChanged;

                // Clicking the zone box, the bar, or the panel all select this color bar.
                _startingZoneNumericBtn.Click += OnColorBarSegmentClicked;
                // This overrides the designer's non-integer display; the designer's minimum of
                // -999.99 still allows fractional and negative values.
                _startingZoneNumericBtn.DisplayValueAsInteger = true;
                _colorBarSegment.Click += OnColorBarSegmentClicked;
                Click += OnColorBarSegmentClicked;
            }
            _scanCompleteCheck.Visible = false;

        }
        public event Action StartingZoneChangedEvent;

        private void TheValueChanged(double val)
        {
            if(StartingZoneChangedEvent != null)
                StartingZoneChangedEvent.Invoke();
        }

        public event Action ScanCompletedEvent;

        public void UpdateScanCompletedVisibility()
        {
            // The visibility change is marshalled to the control's creating thread, but the event
            // below is raised on the caller's thread, possibly before the icon updates.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                () => _scanCompleteCheck.Visible = ScanComplete);
            if(ScanCompletedEvent != null)
                ScanCompletedEvent.Invoke();
        }

        /// <summary>
        /// Indicates whether the current scan is complete
        /// </summary>
        public bool ScanComplete { get; set; }

        /// <summary>
        /// Write-only property for the width of the color bar.
        /// <param name="value">the new ColorBarSegment width.</param>
        /// </summary>
        public int ColorBarWidth { set { _colorBarSegment.Width = value; } }

        /// <summary>
        /// Property to set the paper color
        /// </summary>
        public ColorData PaperColor { set { _colorBarSegment.SetPaperColor(value); } }

        /// <summary>
        /// Property to set the illuminant and observer
        /// </summary>
        public EIllumObs IllumObs { set { _colorBarSegment.SetEIllumOBS(value); } }

        /// <summary>
        /// Number of patches in view
        /// </summary>
        public int NumberOfPatches { set { _colorBarSegment.NumberOfPatches = value; } }

        /// <summary>
        /// This method is a wrapper for the method LoadColorBar.
        /// See the description of that method for details on the parameters.
        /// </summary>
        /// <param name="segment"> </param>
        /// <param name="inkWells"></param>
        public void LoadColorBar(ColorBarSegment segment, ATSIICore.Inks.InkWellsInterface inkWells)
        {
            _colorBarSegment.LoadColorBar(segment, inkWells);
        }

        /// <summary>
        /// returns the starting Zone or sets the starting zone.
        /// </summary>
        public float StartingZone
        {
            get
            {
                // GetValue's result is narrowed to float, so very precise values lose digits.
                return Convert.ToSingle(_startingZoneNumericBtn.GetValue());
            }
            set { _startingZoneNumericBtn.SetValue(value); }
        }


        /// <summary>
        /// returns the VerticalAlignment flag or sets the VerticalAlignment flag.
        /// </summary>
        public bool VerticalAlignment
        {
            get
            {
                return _verticalAlignmentBtn.IsChecked;
            }
            set
            {
                _verticalAlignmentBtn.IsChecked = value;
            }
        }

        /// <summary>
        /// Sets the maximum value of the starting zone.
        /// </summary>
        public double ZoneCount
        {
            set
            {
                // Only the maximum follows the zone count; the minimum stays at the designer's
                // -999.99.
                _startingZoneNumericBtn.MaxValue = value;
            }
        }

        /// <summary>
        /// Fires when the color bar or color bar zone is clicked.
        /// </summary>
        public event Action<ColorBarSelectionControl> ColorBarClickedEvent;


        private void OnColorBarSegmentClicked(object sender, EventArgs e)
        {
            if (ColorBarClickedEvent != null)
                ColorBarClickedEvent.Invoke(this);
        }

    }
}
