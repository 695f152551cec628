/*
 * Shows one color strip segment as a row with a color bar view, a numeric box for the strip's
 * starting zone and a checkbox for vertical alignment. The write-only properties and LoadColorBar
 * pass their values straight to the color bar view. StartingZone and VerticalAlignment read and
 * write the two input controls. When ATSIIAppsHelper.IsAutoScan() is true, both inputs are hidden
 * and no change handler is attached, so StartingZoneChangedEvent is never raised. Otherwise every
 * value change in the numeric box raises it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AlraLio.ColorEnumerations;
using ATSIICore;
using AlraLio.UI.TigerStudio;

namespace ATSII
{
    namespace Measurement
    {
        public class ColorStripZoneControl : AlraLio.UI.Scalable.Control.ScalablePanel
        {
            private System.ComponentModel.IContainer components;
            private AlraLio.UI.TigerStudio.NumericEditBox _startingZoneNumericBtn;
            private AlraLio.UI.TigerStudio.Checkbox _verticalAlignmentBtn;
            private ColorBar.UI.ColorBarViewSelection _colorBarSegment;

            /// <summary>
            /// Raised with no arguments after the starting zone box reports a new value, so
            /// listeners must read the new value back through StartingZone.
            /// </summary>
            public event Action StartingZoneChangedEvent;

            public ColorStripZoneControl()
            {
                InitializeComponent();

                if (ATSIIAppsHelper.IsAutoScan())
                {
                    this._verticalAlignmentBtn.Visible = false;
                    this._startingZoneNumericBtn.Visible = false;
                }
                else
                {
                    this._startingZoneNumericBtn.NumericValueChanged += ZoneChanged;
                    // Set to false here as well as in InitializeComponent, so the value is not
                    // shown as an integer.
                    this._startingZoneNumericBtn.DisplayValueAsInteger = false;
                }
            }

            public int ColorBarWidth
            {
                set
                {
                    this._colorBarSegment.Width = value;
                }
            }

            public ColorData PaperColor
            {
                set
                {
                    this._colorBarSegment.SetPaperColor(value);
                }
            }

            public EIllumObs IllumObs
            {
                set
                {
                    this._colorBarSegment.SetEIllumOBS(value);
                }
            }

            public int NumberOfPatches
            {
                set
                {
                    this._colorBarSegment.NumberOfPatches = value;
                }
            }

            public void LoadColorBar(ColorBar.ColorBarSegment segment, ATSIICore.Inks.InkWellsInterface inkWells)
            {
                this._colorBarSegment.LoadColorBar(segment, inkWells);
            }

            public float StartingZone
            {
                // Cast to float because the form that owns the rows collects zones as float lists.
                get { return (float)this._startingZoneNumericBtn.GetValue(); }
                set { this._startingZoneNumericBtn.SetValue(value); }
            }

            public bool VerticalAlignment
            {
                get { return this._verticalAlignmentBtn.IsChecked; }
                set { this._verticalAlignmentBtn.IsChecked = value; }
            }

            public double PressWidth
            {
                set
                {
                    // Press width becomes the upper limit of the starting zone box and replaces
                    // the 20000 default from InitializeComponent. The lower limit stays at
                    // -999.99.
                    this._startingZoneNumericBtn.MaxValue = value;
                }
            }

            /// <summary>
            /// The double argument is ignored, because listeners read StartingZone instead.
            /// </summary>
            private void ZoneChanged(double obj)
            {
                StartingZoneChangedEvent?.Invoke();
            }

            /// <summary>
            /// Releases the designer component container, if there is one, before the base panel is
            /// disposed.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this._startingZoneNumericBtn = new AlraLio.UI.TigerStudio.NumericEditBox();
                this._verticalAlignmentBtn = new AlraLio.UI.TigerStudio.Checkbox();
                this._colorBarSegment = new ColorBar.UI.ColorBarViewSelection();
                this.SuspendLayout();
                // 
                // _startingZoneNumericBtn
                // 
                this._startingZoneNumericBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
                this._startingZoneNumericBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._startingZoneNumericBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
                this._startingZoneNumericBtn.BorderWidth = 1F;
                this._startingZoneNumericBtn.DisplayValueAsInteger = false;
                this._startingZoneNumericBtn.Location = new System.Drawing.Point(560, 16);
                this._startingZoneNumericBtn.MaxValue = 20000;
                this._startingZoneNumericBtn.MinValue = -999.99F;
                this._startingZoneNumericBtn.Name = "_startingZoneNumericBtn";
                this._startingZoneNumericBtn.NumericTextValue = "0.00";
                this._startingZoneNumericBtn.RoundCorners = 10;
                this._startingZoneNumericBtn.Size = new System.Drawing.Size(72, 36);
                this._startingZoneNumericBtn.Suffix = "";
                this._startingZoneNumericBtn.TabIndex = 122;
                // 
                // _verticalAlignmentBtn
                // 
                this._verticalAlignmentBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
                this._verticalAlignmentBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._verticalAlignmentBtn.BackGroundImageSelected = null;
                this._verticalAlignmentBtn.BackGroundImageUnSelected = null;
                this._verticalAlignmentBtn.IsChecked = false;
                this._verticalAlignmentBtn.IsEnabled = true;
                this._verticalAlignmentBtn.Location = new System.Drawing.Point(672, 12);
                this._verticalAlignmentBtn.Name = "_verticalAlignmentBtn";
                this._verticalAlignmentBtn.Selected = false;
                this._verticalAlignmentBtn.Size = new System.Drawing.Size(44, 44);
                this._verticalAlignmentBtn.TabIndex = 121;
                // 
                // _colorBarSegment
                // 
                this._colorBarSegment.Anchor = System.Windows.Forms.AnchorStyles.None;
                this._colorBarSegment.BackColor = System.Drawing.Color.White;
                this._colorBarSegment.BackGroundImageSelected = null;
                this._colorBarSegment.BackGroundImageUnSelected = null;
                this._colorBarSegment.ForeColor = System.Drawing.Color.Black;
                this._colorBarSegment.Location = new System.Drawing.Point(6, 16);
                this._colorBarSegment.Name = "_colorBarSegment";
                this._colorBarSegment.NumberOfPatches = 9;
                this._colorBarSegment.Selected = false;
                this._colorBarSegment.Size = new System.Drawing.Size(650, 36);
                this._colorBarSegment.TabIndex = 120;
                // 
                // ColorStripZoneControl
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.Controls.Add(this._startingZoneNumericBtn);
                this.Controls.Add(this._verticalAlignmentBtn);
                this.Controls.Add(this._colorBarSegment);
                this.Name = "ColorStripZoneControl";
                this.Size = new System.Drawing.Size(756, 68);
                this.ResumeLayout(false);
            }
        }
    }
}
