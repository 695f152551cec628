/*
 * Shows one or two colorbars for a job setup, the front in the top tier and the back in the bottom
 * tier, each with a name label, a picture and a gripper/tail panel. A caller passes colorbar
 * definitions, inks, paper color, illumination and a slice range to a SetColorBars overload. That
 * overload runs Init, which hides both tiers and resets their sizes, then sizes the views for one
 * or two sides and loads each definition, showing a tier only when its definition is not null. All
 * sizing starts from a base size captured after InitializeComponent and rescaled by Scale. Clicks
 * on most child controls are raised again as ColorbarsClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.Localization;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility.Application;

using ATSIICore;
using ATSIICore.Jobs;

using Logger = AlraLio.Utility.Logger;
using EnumDescription = ATSII.Localization.EnumDescription;
using ColorBar;
using ColorBar.UI;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.View
{
    public class PnlJobSetupColorbars : ScalablePanel
    {
        private System.ComponentModel.IContainer components ;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblColorbarTop;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblHeader;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox _pctrbxTop;
        private AlraLio.UI.Scalable.Control.ScalablePictureBox _pctrbxBottom;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblColorbarBottom;
        private PnlJobSetupGripperTail _pnlGripperTailTop;
        private PnlJobSetupGripperTail _pnlGripperTailBottom;
        private ColorBarViewSelection _colorbarViewTop;
        private ColorBarViewSelection _colorbarViewBottom;

        /// <summary>
        /// Base width and height of one colorbar view when both sides are shown. It is read from
        /// the designer-sized top view in the constructor and multiplied by the screen scale
        /// factors in Scale.
        /// </summary>
        private Size _originalColorbarSize;

        /// <summary>
        /// Raised by OnClick, which is wired to the labels, the picture boxes, both colorbar views,
        /// the bottom gripper/tail panel and the panel itself, but not the top gripper/tail panel.
        /// </summary>
        public event Action ColorbarsClicked; 
        /// <summary>
        /// Constructor
        /// </summary>
        public PnlJobSetupColorbars()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // In Asian-character cultures the two colorbar name labels drop from the designer's
            // FontSize4 to FontSize5.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                _lblColorbarTop.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize5;
                _lblColorbarBottom.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize5;
            }
            // Must come after InitializeComponent, because the designer resources are what give
            // the top view its size.
            _originalColorbarSize = _colorbarViewTop.Size;

            ReinitColorbarItemsForZoneControl();
            // Both views have mouse-down turned off, so they only display colorbars.
            DisableColorBarSelection();
            // Starts with both tiers hidden and both views at the base size.
            Init();
        }

        /// <summary>
        /// Clear the Colorbar
        /// </summary>
        public void Clear()
        {
            // Passes bVisible false for the front tier and then the back tier, so the labels,
            // pictures, colorbar views and gripper/tail panels of both tiers end up hidden.
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                new MethodInvoker(() =>
                {
                    // hide the grip and tail
                    MakeTierVisible(true, false, false);

                    // hide the colorbar (top)
                    MakeTierVisible(true, false, false);

                    // hide the colorbar (bottom)
                    MakeTierVisible(false, false, false);

                    // hide the grip and tail (bottom)
                    MakeTierVisible(false, false, false);
                })
            );
        }

        /// <summary>
        /// put the colorbar on the form
        /// </summary>
        /// <param name="cbDefs">colorbar definition</param>
        /// <param name="inkWells">ink</param>
        /// <param name="eColorBarLocation">location</param>
        /// <param name="paperColor">paper color</param>
        /// <param name="illumOBS">illumination</param>
        /// <param name="iStartIndex">start slice</param>
        /// <param name="iEndIndex">end slice</param>
        /// <param name="isCapricorn">if its the Capricorn colorbar</param>
        public void SetColorBars(ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation, 
            ColorData paperColor, EIllumObs illumOBS, int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            // Single-sided case: bIsPerfecting is false, so the top view is drawn at double width
            // and the bottom tier stays hidden from Init.
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                new MethodInvoker(() =>
                {
                    SetFrontColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, false,
                        isCapricorn);
                })
            );
        }

        /// <summary>
        /// put the colorbar on the form
        /// </summary>
        /// <param name="cbDefs">colorbar definition</param>
        /// <param name="inkWells">ink</param>
        /// <param name="eColorBarLocation">location</param>
        /// <param name="paperColor">paper color</param>
        /// <param name="cbDefsBack">back colorbar definition</param>
        /// <param name="inkWellsBack">ink</param>
        /// <param name="eColorBarLocationBack">location</param>
        /// <param name="paperColorBack">paper color</param>
        /// <param name="illumOBS">illumination</param>
        /// <param name="iStartIndex">start slice</param>
        /// <param name="iEndIndex">end slice</param>
        /// <param name="isCapricorn">if its the Capricorn colorbar</param>
        public void SetColorBars(ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation,
                                    ColorData paperColor, ColorBarDefinition[] cbDefsBack, 
                                    InkWellsInterface inkWellsBack, EColorbarLocation eColorBarLocationBack,
                                    ColorData paperColorBack, EIllumObs illumOBS, 
                                    int iStartIndex, int iEndIndex, bool isCapricorn)
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                new MethodInvoker(() =>
                {
                    // The front is loaded with bIsPerfecting true, so both views keep the base
                    // width before the back colorbar goes into the bottom tier.
                    SetFrontColorBars(cbDefs, inkWells, eColorBarLocation, paperColor, illumOBS, iStartIndex, iEndIndex, true, isCapricorn);
                    
                    // Set the back colorbar info
                    _pnlGripperTailBottom.SetColorBarLocation(eColorBarLocationBack);
                    _pnlGripperTailTop.Visible = !isCapricorn && !IsZoneControl;
                    // Only the first back definition is used. An empty array throws
                    // IndexOutOfRangeException, and a null first element leaves the bottom tier
                    // hidden.
                    SetColorBar(_colorbarViewBottom, _lblColorbarBottom, cbDefsBack[0], inkWellsBack, paperColorBack, illumOBS, iStartIndex, iEndIndex, false, isCapricorn);
                })
            );
        }

        /// <summary>
        /// Scale
        /// </summary>
        public override void Scale()
        {
            base.Scale();
            // Each call multiplies the value already stored, so it compounds. For example, 300x40
            // with factors 1.5 and 1.25 becomes 450x50, and the int casts truncate any fraction.
            _originalColorbarSize = new Size((int)(_originalColorbarSize.Width * AlraLio.UI.Scalable.ScreenResolution.GetScaleFactorX()),
                                    (int)(_originalColorbarSize.Height * AlraLio.UI.Scalable.ScreenResolution.GetScaleFactorY()));
        }

        /// <summary>
        /// if we have 2 sets of colorbars, make each half the size
        /// </summary>
        /// <param name="bIsPerfecting">if its perfecting or not</param>
        protected virtual void SetSizeOfColorBars(bool bIsPerfecting)
        {
            // Both views are reset to the base size first, so a call always starts from a known
            // state and does not depend on the previous layout.
            _colorbarViewTop.Size = new Size(_originalColorbarSize.Width, _originalColorbarSize.Height);
            _colorbarViewBottom.Size = new Size(_originalColorbarSize.Width, _originalColorbarSize.Height);

            if (!bIsPerfecting)
            {
                // A single side gets the full width of both slots. For example, a base of 300x40
                // gives a top view of 600x40, while the bottom view stays 300x40.
                _colorbarViewTop.Size = new Size(_originalColorbarSize.Width * 2, _originalColorbarSize.Height);
            }
        }

        /// <summary>
        /// set the colorbar visible or not
        /// </summary>
        protected virtual void MakeTierVisible(bool bFront, bool bVisible, bool isCapricorn)
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                new MethodInvoker(() =>
                {
                    if (bFront)
                    {
                        // The gripper/tail indicator appears only when the tier is shown and the
                        // colorbar is neither Capricorn nor in a ZoneControl application.
                        _pnlGripperTailTop.Visible = bVisible && !isCapricorn && !IsZoneControl;
                        _pctrbxTop.Visible = bVisible;
                        _lblColorbarTop.Visible = bVisible;
                        _colorbarViewTop.Visible = bVisible;
                    }
                    else
                    {
                        _pnlGripperTailBottom.Visible = bVisible && !isCapricorn && !IsZoneControl;
                        _pctrbxBottom.Visible = bVisible;
                        _lblColorbarBottom.Visible = bVisible;
                        _colorbarViewBottom.Visible = bVisible;
                    }
                })
            );
        }

        /// <summary>
        /// put the colorbar on the form
        /// </summary>
        /// <param name="cbDefs">colorbar definition</param>
        /// <param name="inkWells">ink</param>
        /// <param name="eColorBarLocation">location</param>
        /// <param name="paperColor">paper color</param>
        /// <param name="illumOBS">illumination</param>
        /// <param name="iStartIndex">start slice</param>
        /// <param name="iEndIndex">end slice</param>
        /// <param name="bIsPerfecting">if its perfecting or not</param>
        /// <param name="isCapricorn">if its the Capricorn colorbar</param>
        private void SetFrontColorBars(ColorBarDefinition[] cbDefs, InkWellsInterface inkWells, EColorbarLocation eColorBarLocation,
                                        ColorData paperColor, EIllumObs illumOBS, int iStartIndex, int iEndIndex,
                                        bool bIsPerfecting, bool isCapricorn)
        {
            // Init hides both tiers before any loading. A tier becomes visible again only through
            // SetColorBar, so a null definition leaves it hidden.
            Init();
            SetSizeOfColorBars(bIsPerfecting);

            // Set the front colorbar info
            _pnlGripperTailTop.SetColorBarLocation(eColorBarLocation);
            _pnlGripperTailTop.Visible = !isCapricorn && !IsZoneControl;
            // Only the first front definition is used, and an empty array throws
            // IndexOutOfRangeException.
            SetColorBar(_colorbarViewTop, _lblColorbarTop, cbDefs[0], inkWells, paperColor, illumOBS, iStartIndex, iEndIndex, true, isCapricorn);
        }

        /// <summary>
        /// put the colorbar on the form
        /// </summary>
        /// <param name="cbView">cb view to add the cb to</param>
        /// <param name="cbLbl">label for the colorbar name</param>
        /// <param name="cbDef">colorbar definition</param>
        /// <param name="inkWells">ink</param>
        /// <param name="paperColor">paper color</param>
        /// <param name="illumOBS">illumination</param>
        /// <param name="iStartIndex">start slice</param>
        /// <param name="iEndIndex">end slice</param>
        /// <param name="bIsFront">if its front or not</param>
        /// <param name="isCapricorn">if its the Capricorn colorbar</param>
        private void SetColorBar(ColorBarViewSelection cbView, ScalableLabel cbLbl, ColorBarDefinition cbDef,
                                  InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumOBS, int iStartIndex, 
                                  int iEndIndex, bool bIsFront, bool isCapricorn)
        {
            // A null definition changes nothing, so the view keeps its previous patches and label
            // text, and it stays hidden after Init.
            if (cbDef != null)
            {
                // The patch count, paper color and illumination are set on the view before
                // LoadColorBar receives the segment, the inks and the start and end slice.
                cbView.NumberOfPatches = cbDef.PatchCount;
                cbView.SetPaperColor(paperColor);
                cbView.SetEIllumOBS(illumOBS);
                cbLbl.Text = cbDef.Name;
                cbView.LoadColorBar(cbDef.ColorBarSegment, inkWells, iStartIndex, iEndIndex);

                // The tier is shown only after its data is loaded.
                MakeTierVisible(bIsFront, true, isCapricorn);
            }
        }

        private void ReinitColorbarItemsForZoneControl()
        {
            if (IsZoneControl)
            {
            }
        }


        /// <summary>
        /// Disable the colorbar selection
        /// </summary>
        private void DisableColorBarSelection()
        {
            _colorbarViewTop.SetMouseDownEnabled(false);
            _colorbarViewBottom.SetMouseDownEnabled(false);
        }

        /// <summary>
        /// Clears the contorls and ensures the correct number of colorbars are visible
        /// </summary>
        private void Init()
        {
            Clear();
            // True keeps both views at the base width. SetFrontColorBars widens the top view
            // afterwards when only one side is shown.
            SetSizeOfColorBars(true);
        }

        /// <summary>
        /// Static and read again on every access, so it always reflects the current application
        /// type.
        /// </summary>
        private static bool IsZoneControl
        {
            get
            {
                return ApplicationOptions.ApplicationType == EApplicationType.ZoneControl;
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // The null check avoids a NullReferenceException when nothing has subscribed.
            if (ColorbarsClicked != null)
            {
                ColorbarsClicked();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. Controls added earlier sit in front in the z-order, so the colorbar
        /// views are drawn over the labels, pictures and gripper/tail panels wherever they overlap.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlJobSetupColorbars));
            this._lblColorbarTop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblHeader = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._pctrbxTop = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._pctrbxBottom = new AlraLio.UI.Scalable.Control.ScalablePictureBox();
            this._lblColorbarBottom = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._colorbarViewTop = new ColorBar.UI.ColorBarViewSelection();
            this._colorbarViewBottom = new ColorBar.UI.ColorBarViewSelection();
            this._pnlGripperTailBottom = new ATSII.View.PnlJobSetupGripperTail();
            this._pnlGripperTailTop = new ATSII.View.PnlJobSetupGripperTail();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblColorbarTop
            //
            resources.ApplyResources(this._lblColorbarTop, "_lblColorbarTop");
            this._lblColorbarTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._lblColorbarTop.BorderColor = System.Drawing.Color.Red;
            this._lblColorbarTop.CausesValidation = false;
            this._lblColorbarTop.Name = "_lblColorbarTop";
            this._lblColorbarTop.PaintBorder = false;
            this._lblColorbarTop.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize4;
            this._lblColorbarTop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblColorbarTop.AlraLioFontType = AlraLio.UI.EFontType.SegoeUI;
            this._lblColorbarTop.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblHeader
            //
            resources.ApplyResources(this._lblHeader, "_lblHeader");
            this._lblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._lblHeader.BorderColor = System.Drawing.Color.Red;
            this._lblHeader.CausesValidation = false;
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.PaintBorder = false;
            this._lblHeader.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize9;
            this._lblHeader.AlraLioFontType = AlraLio.UI.EFontType.SegoeUI;
            this._lblHeader.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxTop
            // 
            resources.ApplyResources(this._pctrbxTop, "_pctrbxTop");
            this._pctrbxTop.Name = "_pctrbxTop";
            this._pctrbxTop.TabStop = false;
            this._pctrbxTop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrbxTop.Click += new System.EventHandler(this.OnClick);
            // 
            // _pctrbxBottom
            // 
            resources.ApplyResources(this._pctrbxBottom, "_pctrbxBottom");
            this._pctrbxBottom.Name = "_pctrbxBottom";
            this._pctrbxBottom.TabStop = false;
            this._pctrbxBottom.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._pctrbxBottom.Click += new System.EventHandler(this.OnClick);
            // 
            // _lblColorbarBottom
            // 
            resources.ApplyResources(this._lblColorbarBottom, "_lblColorbarBottom");
            this._lblColorbarBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._lblColorbarBottom.BorderColor = System.Drawing.Color.Red;
            this._lblColorbarBottom.CausesValidation = false;
            this._lblColorbarBottom.Name = "_lblColorbarBottom";
            this._lblColorbarBottom.PaintBorder = false;
            this._lblColorbarBottom.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize4;
            this._lblColorbarBottom.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._lblColorbarBottom.AlraLioFontType = AlraLio.UI.EFontType.SegoeUI;
            this._lblColorbarBottom.Click += new System.EventHandler(this.OnClick);
            // 
            // _colorbarViewTop
            // 
            resources.ApplyResources(this._colorbarViewTop, "_colorbarViewTop");
            this._colorbarViewTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._colorbarViewTop.BackGroundImageSelected = null;
            this._colorbarViewTop.BackGroundImageUnSelected = null;
            this._colorbarViewTop.ForeColor = System.Drawing.Color.Black;
            this._colorbarViewTop.Name = "_colorbarViewTop";
            this._colorbarViewTop.NumberOfPatches = 9;
            this._colorbarViewTop.Selected = false;
            this._colorbarViewTop.Click += new System.EventHandler(this.OnClick);
            // 
            // _colorbarViewBottom
            // 
            resources.ApplyResources(this._colorbarViewBottom, "_colorbarViewBottom");
            this._colorbarViewBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._colorbarViewBottom.BackGroundImageSelected = null;
            this._colorbarViewBottom.BackGroundImageUnSelected = null;
            this._colorbarViewBottom.ForeColor = System.Drawing.Color.Black;
            this._colorbarViewBottom.Name = "_colorbarViewBottom";
            this._colorbarViewBottom.NumberOfPatches = 9;
            this._colorbarViewBottom.Selected = false;
            this._colorbarViewBottom.Click += new System.EventHandler(this.OnClick);
            // 
            // _pnlGripperTailBottom
            // 
            resources.ApplyResources(this._pnlGripperTailBottom, "_pnlGripperTailBottom");
            this._pnlGripperTailBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlGripperTailBottom.BackGroundImageSelected = null;
            this._pnlGripperTailBottom.BackGroundImageUnSelected = null;
            this._pnlGripperTailBottom.Name = "_pnlGripperTailBottom";
            this._pnlGripperTailBottom.Selected = false;
            this._pnlGripperTailBottom.Click += new System.EventHandler(this.OnClick);
            // 
            // _pnlGripperTailTop
            // 
            resources.ApplyResources(this._pnlGripperTailTop, "_pnlGripperTailTop");
            this._pnlGripperTailTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlGripperTailTop.BackGroundImageSelected = null;
            this._pnlGripperTailTop.BackGroundImageUnSelected = null;
            this._pnlGripperTailTop.Name = "_pnlGripperTailTop";
            this._pnlGripperTailTop.Selected = false;
            // 
            // PnlJobSetupColorbars
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this._colorbarViewBottom);
            this.Controls.Add(this._colorbarViewTop);
            this.Controls.Add(this._pnlGripperTailBottom);
            this.Controls.Add(this._pnlGripperTailTop);
            this.Controls.Add(this._lblColorbarBottom);
            this.Controls.Add(this._pctrbxTop);
            this.Controls.Add(this._pctrbxBottom);
            this.Controls.Add(this._lblColorbarTop);
            this.Controls.Add(this._lblHeader);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlJobSetupColorbars";
            resources.ApplyResources(this, "$this");
            this.Click += new System.EventHandler(this.OnClick);
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pctrbxBottom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
