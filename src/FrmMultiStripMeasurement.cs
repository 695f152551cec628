/*
 * Dialog that stacks one ColorStripZoneControl row per segment of the first color bar definition
 * in a scrolling panel, so the user can enter a starting zone and a rotated flag for each strip.
 * SetColorBarSegments builds the rows, seeds them from the supplied lists and wires each row's
 * change event back to the form. The Accept button is enabled only while every row's starting zone
 * is at least 1. Clicking it raises AcceptChangesEvent and then closes the form, after which the
 * two getters return one value per row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlraLio.Utility;

namespace ATSII
{
    namespace Measurement
    {
        public class FrmMultiStripMeasurement : AlraLio.UI.TigerStudio.FrmTemplate
        {
            /// <summary>
            /// Upper bound in pixels for a row's color bar width; SetColorBarSegments shows the
            /// per-patch formula.
            /// </summary>
            private const int MaxColorbarWidth = 555;
            private System.ComponentModel.IContainer components;
            private AlraLio.UI.Scalable.Control.ScalableLabel _lblInstructions;
            private AlraLio.UI.Scalable.Control.ScalableLabel _lblInstructions2;
            private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnAcceptMeasurement;
            private AlraLio.UI.Scalable.Control.ScalablePanelScroll _colorBarScrollPanel;
            private AlraLio.UI.Scalable.Control.ScalableLabel _startingZoneLabel;
            private AlraLio.UI.Scalable.Control.ScalableLabel _lblRotated;
            public event Action AcceptChangesEvent;

            public FrmMultiStripMeasurement()
            {
                InitializeComponent();

                this.CenterPanelVisible = true;
                this.CloseVisible = true;
                this.InfoVisible = false;
                this.HelpVisible = false;

                this.AdjustFormToUsersResolution();
            }

            /// <summary>
            /// Returns a new list with one float per row, in Controls order, which is the order
            /// SetColorBarSegments added the rows.
            /// </summary>
            public System.Collections.Generic.IList<float> GetStartingZones()
            {
                return (from control in this._colorBarScrollPanel.Controls.OfType<ColorStripZoneControl>()
                        select control).Select((colorBarBox) => colorBarBox.StartingZone).ToList();
            }

            public System.Collections.Generic.IList<bool> GetRotatedColorStripsList()
            {
                return (from control in this._colorBarScrollPanel.Controls.OfType<ColorStripZoneControl>()
                        select control).Select((colorBarBox) => colorBarBox.VerticalAlignment).ToList();
            }

            public void SetColorBarSegments(ColorBar.ColorBarDefinition[] cbDefs, ATSIICore.Inks.InkWellsInterface inkWells, ATSIICore.ColorData paperColor,
                AlraLio.ColorEnumerations.EIllumObs illumObs, double pressWidth, System.Collections.Generic.IList<float> startingZones, System.Collections.Generic.IList<bool> rotatedColorStrips)
            {
                // Only cbDefs[0] is read, so an empty array throws and any further definitions are
                // not used here.
                System.Collections.Generic.IList<ColorBar.ColorBarSegment> cbSegments = cbDefs[0].ColorBarSegment.GetColorBarSegments();
                int i = 0;
                foreach (ColorBar.ColorBarSegment segment in cbSegments)
                {
                    ColorStripZoneControl zoneControl = new ColorStripZoneControl()
                    {
                        PaperColor = paperColor,
                        IllumObs = illumObs,
                        NumberOfPatches = segment.Count,
                        PressWidth = pressWidth
                    };
                    zoneControl.StartingZoneChangedEvent += OnStartingZoneChanged;

                    // Missing or short lists fall back row by row: with 3 segments and
                    // startingZones {4.5}, the rows get 4.5, 0 and 0. Rotation defaults to false
                    // in the same way.
                    zoneControl.StartingZone = (startingZones != null && i < startingZones.Count) ? startingZones[i] : 0.0f;
                    zoneControl.VerticalAlignment = ((rotatedColorStrips != null) && i < rotatedColorStrips.Count && rotatedColorStrips[i]);

                    //in case all the colors on the double bar are the same - or there are a few patches in the strip - the thin line width is diminished
                    if (segment.Count * 10 + 5 < MaxColorbarWidth)
                    {
                        // Ten pixels per patch plus five: 9 patches give 95, while 55 or more
                        // patches reach 555 or more and get MaxColorbarWidth.
                        zoneControl.ColorBarWidth = segment.Count * 10 + 5;
                    }
                    else
                    {
                        zoneControl.ColorBarWidth = MaxColorbarWidth;
                    }
                    // Rows stack downward with a 5-pixel gap; with the row height of 68 from
                    // ColorStripZoneControl, the row at index 2 starts at 146.
                    zoneControl.Top = i * (zoneControl.Height + 5);
                    segment.DontDrawTheSelectionRectangle = true;
                    zoneControl.LoadColorBar(segment, inkWells);
                    // Called after Top is set, so the saved location includes the stacked
                    // position.
                    zoneControl.SaveCurrentLocationAsOriginal();
                    this._colorBarScrollPanel.Controls.Add(zoneControl);

                    ++i;
                }

                // Runs only after every row has been added, and it also covers any row already in
                // the panel from an earlier call.
                foreach (ColorStripZoneControl colorBarZoneControl in from control in this._colorBarScrollPanel.Controls.OfType<ColorStripZoneControl>()
                        select control)
                {
                    colorBarZoneControl.Scale();
                }

                // Sets the Accept button's first state from the seeded zones; for example, it is
                // disabled when a list was missing and rows defaulted to 0.
                UpdateAcceptButtonEnabledStateAndAccept();
            }

            private void UpdateAcceptButtonEnabledStateAndAccept()
            {
                // A panel with no rows enables the button, because All returns true on an empty
                // sequence.
                this._btnAcceptMeasurement.Enabled = (from control in this._colorBarScrollPanel.Controls.OfType<ColorStripZoneControl>()
                                        select control).All((colorBarBox) => !(colorBarBox.StartingZone < 1.0f));
            }

            public void OnStartingZoneChanged()
            {
                UpdateAcceptButtonEnabledStateAndAccept();
            }

            public void CloseDialog()
            {
                // Used by OnAcceptClicked once the accept event has been raised.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(this.Close));
            }

            private void OnAcceptClicked(object sender, EventArgs e)
            {
                // The event fires before the form closes, so handlers see the rows' values while
                // the form is still open.
                AcceptChangesEvent?.Invoke();
                this.CloseDialog();
            }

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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMultiStripMeasurement));
                this._lblInstructions = new AlraLio.UI.Scalable.Control.ScalableLabel();
                this._lblInstructions2 = new AlraLio.UI.Scalable.Control.ScalableLabel();
                this._btnAcceptMeasurement = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
                this._colorBarScrollPanel = new AlraLio.UI.Scalable.Control.ScalablePanelScroll();
                this._startingZoneLabel = new AlraLio.UI.Scalable.Control.ScalableLabel();
                this._lblRotated = new AlraLio.UI.Scalable.Control.ScalableLabel();
                this.SuspendLayout();
                // 
                // _lblInstructions
                // 
                resources.ApplyResources(this._lblInstructions, "_lblInstructions");
                this._lblInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._lblInstructions.BorderColor = System.Drawing.Color.Red;
                this._lblInstructions.CausesValidation = false;
                this._lblInstructions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
                this._lblInstructions.Name = "_lblInstructions";
                this._lblInstructions.PaintBorder = false;
                this._lblInstructions.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
                this._lblInstructions.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
                this._lblInstructions.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
                // 
                // _lblInstructions2
                // 
                resources.ApplyResources(this._lblInstructions2, "_lblInstructions2");
                this._lblInstructions2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._lblInstructions2.BorderColor = System.Drawing.Color.Red;
                this._lblInstructions2.CausesValidation = false;
                this._lblInstructions2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
                this._lblInstructions2.Name = "_lblInstructions2";
                this._lblInstructions2.PaintBorder = false;
                this._lblInstructions2.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
                this._lblInstructions2.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
                this._lblInstructions2.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
                // 
                // _btnAcceptMeasurement
                // 
                resources.ApplyResources(this._btnAcceptMeasurement, "_btnAcceptMeasurement");
                this._btnAcceptMeasurement.BackColor = System.Drawing.Color.White;
                this._btnAcceptMeasurement.ForeColor = System.Drawing.Color.White;
                this._btnAcceptMeasurement.Icon = null;
                this._btnAcceptMeasurement.IconLocation = new System.Drawing.Point(0, 0);
                this._btnAcceptMeasurement.IconSize = new System.Drawing.Size(0, 0);
                this._btnAcceptMeasurement.InActive = false;
                this._btnAcceptMeasurement.Name = "_btnAcceptMeasurement";
                this._btnAcceptMeasurement.Selected = false;
                this._btnAcceptMeasurement.TextVerticalCentered = true;
                this._btnAcceptMeasurement.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                this._btnAcceptMeasurement.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
                this._btnAcceptMeasurement.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
                this._btnAcceptMeasurement.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
                this._btnAcceptMeasurement.Click += OnAcceptClicked;
                // 
                // _colorBarScrollPanel
                // 
                resources.ApplyResources(this._colorBarScrollPanel, "_colorBarScrollPanel");
                this._colorBarScrollPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._colorBarScrollPanel.BackGroundImageSelected = null;
                this._colorBarScrollPanel.BackGroundImageUnSelected = null;
                this._colorBarScrollPanel.Name = "_colorBarScrollPanel";
                this._colorBarScrollPanel.Selected = false;
                // 
                // _startingZoneLabel
                // 
                resources.ApplyResources(this._startingZoneLabel, "_startingZoneLabel");
                this._startingZoneLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._startingZoneLabel.BorderColor = System.Drawing.Color.Red;
                this._startingZoneLabel.CausesValidation = false;
                this._startingZoneLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
                this._startingZoneLabel.Name = "_startingZoneLabel";
                this._startingZoneLabel.PaintBorder = false;
                this._startingZoneLabel.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
                this._startingZoneLabel.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
                // 
                // _lblRotated
                // 
                resources.ApplyResources(this._lblRotated, "_lblRotated");
                this._lblRotated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
                this._lblRotated.BorderColor = System.Drawing.Color.Red;
                this._lblRotated.CausesValidation = false;
                this._lblRotated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
                this._lblRotated.Name = "_lblRotated";
                this._lblRotated.PaintBorder = false;
                this._lblRotated.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
                this._lblRotated.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
                // 
                // FrmMultiStripMeasurement
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.CenterPanelVisible = true;
                resources.ApplyResources(this, "$this");
                this.CloseVisible = true;
                this.Controls.Add(this._lblRotated);
                this.Controls.Add(this._startingZoneLabel);
                this.Controls.Add(this._colorBarScrollPanel);
                this.Controls.Add(this._btnAcceptMeasurement);
                this.Controls.Add(this._lblInstructions2);
                this.Controls.Add(this._lblInstructions);
                this.Name = "FrmMultiStripMeasurement";
                this.ShowIcon = false;
                this.Controls.SetChildIndex(this._lblInstructions, 0);
                this.Controls.SetChildIndex(this._lblInstructions2, 0);
                this.Controls.SetChildIndex(this._btnAcceptMeasurement, 0);
                this.Controls.SetChildIndex(this._colorBarScrollPanel, 0);
                this.Controls.SetChildIndex(this._startingZoneLabel, 0);
                this.Controls.SetChildIndex(this._lblRotated, 0);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
