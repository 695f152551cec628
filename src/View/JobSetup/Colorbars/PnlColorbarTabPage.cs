/*
 * A WinForms panel for setting up a job's colour bars. It holds a list of colour bar names, a
 * press-side ink well strip, a patch viewer, gripper/tail location panels, a Y-position panel and
 * a bar height editor. Outside code pushes data in through methods that mostly marshal onto the
 * control's creating thread with SynchronizedInvokeHelper.ExecuteOnCreateThread. User actions on
 * the child controls come back out as this class's public events, and several of those are
 * swallowed while JobContainer reports the SCS job lock. ApplicationOptions.ApplicationType
 * decides which of three gripper/tail panels is visible and which one GripperTail returns.
 */
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Measurement;
using ATSIICore.UI.ColorBars;
using ColorBar;
using ColorBar.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlraLio;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio.ListBox;
using AlraLio.Utility;
using AlraLio.Utility.Application;

namespace ATSII.View.JobSetup.Colorbars
{
    public class PnlColorbarTabPage : ScalablePanel
    {
        /// <summary>
        /// Starts as EJobColorBar when the UI is built and is overwritten by LoadColorBar. UnSelect
        /// reads it, and for EPressCalibrationColorBar the requested patch range collapses to its
        /// start index.
        /// </summary>
        private ColorBar.EColorbarType _colorBarType;
        private System.ComponentModel.IContainer components;

        #region Events
        /// <summary>
        /// Raised with the Name of the clicked list box item.
        /// </summary>
        public event System.Action<string> ColorBarTypeSelected;

        public event System.Action ResetButtonClicked;

        public event System.Action FlopButtonClicked;

        public event System.Action GripperButtonClicked;

        public event System.Action TailButtonClicked;

        /// <summary>
        /// Forwards the ink well number, colour name and colour group name given by the ink well
        /// panel.
        /// </summary>
        public event System.Action<int, string, string> InkWellButtonClickedWithNoSelection;

        public event System.Action<int> PatchSelected;

        public event System.Action<ColorBarViewsControl.EBarDirection> BarShifted;

        public event System.Action<int, int> FullViewSelected;

        public event UseYPositionClickedDelegate eUseYPositionClicked;

        public event System.Action<bool> UseYPositionCheckChanged;

        /// <summary>
        /// Raised with the typed bar height after it is clamped to the editor's MinValue..MaxValue
        /// range and converted to float.
        /// </summary>
        public event System.Action<float> ePatchHeightSizeDelegate;
        #endregion

        #region Constructor
        /// <summary>
        /// Passes true, so the public constructor always builds the child controls.
        /// </summary>
        public PnlColorbarTabPage()
            : this(true)
        {
            
        }

        /// <summary>
        /// Maps each list box item instance to the name it was built from, so
        /// GetSelectedListBoxItem can turn the selected item back into a name. Keys are item
        /// instances, so two identical names still give two entries.
        /// </summary>
        readonly IDictionary<ListBoxItem, string> _availableColorBars = new Dictionary<ListBoxItem, string>();

        /// <summary>
        /// With bInit false, InitializeComponent is skipped and every child control field stays
        /// null. Any member that touches a child control therefore needs them created first.
        /// </summary>
        protected PnlColorbarTabPage(bool bInit)
        {
            if (bInit)
            {
                InitializeComponent();

                this._colorBarType = ColorBar.EColorbarType.EJobColorBar;
                // The Capricorn panel is wired here instead of in InitializeComponent. Its clicks
                // still end up in the same GripperButtonClicked and TailButtonClicked events as
                // the other two panels.
                _pnlGripperTailCapricorn.GripperButtonClicked += OnGripperButtonClicked;
                _pnlGripperTailCapricorn.TailButtonClicked += OnTailButtonClicked;
            }
        }
        #endregion

        #region Methods
        #region Slots
        public virtual void OnGripperButtonClicked()
        {
            // While the job is SCS-locked the click is dropped and no event is raised.
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.GripperButtonClicked != null)
            {
                this.GripperButtonClicked();
            }
        }

        public virtual void OnTailButtonClicked()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.TailButtonClicked != null)
            {
                this.TailButtonClicked();
            }
        }
        #endregion

        #region Updaters
        public bool ColorBarHeightVisible
        {
            set
            {
                // The setter is marshalled, so it may be called from any thread; there is no
                // getter.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => 
                {
                    _edtbxCBHeight.Visible = value;
                    _lblColorbarHeight.Visible = value;
                });
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Rebuilds the list from scratch and marks every item whose name equals
        /// selectedColorBarName. If no name matches, nothing is selected. Equals is called on
        /// selectedColorBarName, so it must not be null.
        /// </summary>
        public virtual void SetColorBarTypes(string[] colorBarNames, string selectedColorBarName)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                // Clearing first keeps repeated calls from piling up duplicate items in both the
                // dictionary and the list box.
                ClearAvailableColorBars();

                foreach (string colorBarName in colorBarNames)
                {
                    ListBoxItem newListBoxItem = new ListBoxItem(colorBarName);
                    _availableColorBars.Add(newListBoxItem, colorBarName);
                    _lstbxColorbars.AddItem(newListBoxItem);
                    if (selectedColorBarName.Equals(colorBarName))
                    {
                        newListBoxItem.Selected = true;
                    }
                }
            });
        }
      
        public virtual void LoadInkWells(IColorContainer[] inkDescriptors, int iStartInkWellUnit)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
              {
                  _pnlPressSideInkWells.LoadInkWells(inkDescriptors, iStartInkWellUnit, true);
              });
        }

        /// <summary>
        /// Stores the bar type, then applies the paper colour and illuminant/observer before
        /// choosing a layout. A calibration bar shows one patch: with start 5 and end 12, only
        /// patch 5 is unselected and shown as a one-patch selection. Any other type unselects 5..12
        /// and shows 10 visible items. Refresh then repaints the viewer.
        /// </summary>
        public virtual void LoadColorBar(ColorBarSegment cbSegment, InkWellsInterface inkWells, ColorData paperColor, AlraLio.ColorEnumerations.EIllumObs illumObs, int iStartIndex, int iEndIndex, ColorBar.EColorbarType colorbarType)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
              {
                  this._colorBarType = colorbarType;
                  _colorBarViewsControl.SetPaperColor(paperColor);
                  _colorBarViewsControl.SetEIllumOBS(illumObs);

                  // In this branch NumberOfVisibleItems is set before UnSelect; in the other
                  // branch it is set after.
                  if (_colorBarType == ColorBar.EColorbarType.EPressCalibrationColorBar)
                  {
                      _colorBarViewsControl.NumberOfVisibleItems = 1;
                      _colorBarViewsControl.UnSelect(cbSegment, inkWells, iStartIndex, iStartIndex);
                      _colorBarViewsControl.ShowSelection(1, iStartIndex, iStartIndex);
                  }
                  else
                  {
                      _colorBarViewsControl.UnSelect(cbSegment, inkWells, iStartIndex, iEndIndex);
                      _colorBarViewsControl.NumberOfVisibleItems = 10;
                  }
                  _colorBarViewsControl.Refresh();
              });
        }


        /// <summary>
        /// Unlike most members here this does not marshal, so the caller must already be on the
        /// control's thread.
        /// </summary>
        public void DisableAllEditableControls()
        {
            _edtbxCBHeight.Enabled = false;
            _pnlGripperTail.Enabled = false;
            _btnFlop.Enabled = false;
            _btnReset.Enabled = false;
        }

        public virtual void LoadColorBarYPos(bool bYPositionSet)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _pnlYPos.YPosSet = bYPositionSet;
            });
        }

        /// <summary>
        /// Returns the name of the first selected item in dictionary enumeration order. It returns
        /// null when the list is empty or nothing is selected.
        /// </summary>
        public string GetSelectedListBoxItem()
        {
            return _availableColorBars.Where(availableColorBar => availableColorBar.Key.Selected).Select(availableColorBar => availableColorBar.Value).FirstOrDefault();
        }

        public virtual void SelectInkWell(int iInkWellNumberSelected, bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _pnlPressSideInkWells.SelectInkWell(iInkWellNumberSelected, bSelected);
            });
        }

        public virtual void AllowInkWellsToBeSelected(bool bSelected)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _pnlPressSideInkWells.AllowInkWellsToBeSelected(bSelected);
            });
        }

        public virtual void UnSelect(ColorBar.ColorBarSegment segment, InkWellsInterface inkWells, int start, int end)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                // Keeps the same rule as LoadColorBar: for a calibration bar the end argument is
                // ignored.
                if (_colorBarType == ColorBar.EColorbarType.EPressCalibrationColorBar)
                {
                    _colorBarViewsControl.UnSelect(segment, inkWells, start, start);
                }
                else
                {
                    _colorBarViewsControl.UnSelect(segment, inkWells, start, end);
                }
            });
        }

        public virtual void ShowSelection(int iNumPatches, int iStartIndex, int iEndIndex)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _colorBarViewsControl.ShowSelection(iNumPatches, iStartIndex, iEndIndex);
            });
          
        }

        public virtual void LoadColorBarLocation(ATSIICore.Jobs.EColorbarLocation colorBarLocation)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                // Goes through GripperTail, so an unsupported application type throws
                // ApplicationException here, on the UI thread.
                GripperTail.SetColorbarLocation(colorBarLocation);
            }
);
        }

        public virtual double ColorBarHeightSize
        {
            get
            {
                // The getter reads the editor directly without marshalling; only the setter is
                // marshalled.
                return _edtbxCBHeight.GetValue();
            }

            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
                {
                    _edtbxCBHeight.SetValue(value);
                });
            }
        }

        public virtual void SetColorBarHeightMaxAndMin(double dMaxPatchSize, double dMinPatchSize)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                _edtbxCBHeight.MaxValue = dMaxPatchSize;
                _edtbxCBHeight.MinValue = dMinPatchSize;
            });
        }


        /// <summary>
        /// Shows exactly one gripper/tail panel for each of the three known application types.
        /// FlexiPress also shows the height editor and the location label, while Capricorn and
        /// ZoneControl hide the height editor and the X/Y position. Any other type leaves
        /// visibility unchanged.
        /// </summary>
        public void SetupForSpecificAppType()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                switch (ApplicationOptions.ApplicationType)
                {
                    case EApplicationType.FlexiPress:
                        {
                            this.ColorBarHeightVisible = true;
                            _lblLocation.Visible = true;
                            _pnlGripperTail.Visible = true;
                            _pnlGripperTailCapricorn.Visible = false;
                            _pnlGripperTailZoneControl.Visible = false;
                        }
                        break;
                    case EApplicationType.Capricorn:
                        {
                            _pnlYPos.HideXYPos();
                            this.ColorBarHeightVisible = false;
                            _pnlGripperTail.Visible = false;
                            _pnlGripperTailCapricorn.Visible = true;
                            _pnlGripperTailZoneControl.Visible = false;
                        }
                        break;
                    case EApplicationType.ZoneControl:
                        {
                            _pnlYPos.HideXYPos();
                            this.ColorBarHeightVisible = false;
                            _pnlGripperTail.Visible = false;
                            _pnlGripperTailCapricorn.Visible = false;
                            _pnlGripperTailZoneControl.Visible = true;
                        }
                        break;
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Uses the same type-to-panel mapping as SetupForSpecificAppType, so callers get whichever
        /// panel the user can see. Any other application type throws ApplicationException.
        /// </summary>
        public ATSIICore.UI.ColorBars.IGripperTailView GripperTail
        {
            get
            {
                switch (ApplicationOptions.ApplicationType)
                {
                    case EApplicationType.FlexiPress:
                        {
                            return _pnlGripperTail;
                        }

                    case EApplicationType.Capricorn:
                        {
                            return _pnlGripperTailCapricorn;
                        }

                    case EApplicationType.ZoneControl:
                        {
                            return _pnlGripperTailZoneControl;
                        }
                    default:
                        {
                            throw new ApplicationException(string.Format("The Application Type [{0}] is not supported", ApplicationOptions.ApplicationType));
                        }
                }
            }
        }

        /// <summary>
        /// The designer starts the Capricorn and ZoneControl panels at "30" and the FlexiPress
        /// panel at null, so this call overrides whichever default the active panel has.
        /// </summary>
        public virtual void SetMaximumKeyZone(string maxKeyOnPress)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () =>
            {
                GripperTail.MaximumKey = maxKeyOnPress;
            });
        }

        /// <summary>
        /// The dictionary and the list box must be cleared together, otherwise
        /// GetSelectedListBoxItem could return names of items no longer shown.
        /// </summary>
        protected virtual void ClearAvailableColorBars()
        {
            _availableColorBars.Clear();
            _lstbxColorbars.ClearItems();
        }


        #endregion

        #region Events
        /// <summary>
        /// Fed by the editor's NumericValueChanged. With MaxValue 10 and MinValue 2, an input of
        /// 12.5 becomes 10 and an input of 1 becomes 2 before ePatchHeightSizeDelegate is raised.
        /// Under the SCS lock nothing is raised, whatever the value.
        /// </summary>
        private void OnPatchHeightSizeClicked(double fValue)
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (fValue > _edtbxCBHeight.MaxValue)
            {
                fValue = _edtbxCBHeight.MaxValue;
            }

            if (fValue < _edtbxCBHeight.MinValue)
            {
                fValue = _edtbxCBHeight.MinValue;
            }

            if (ePatchHeightSizeDelegate != null)
                ePatchHeightSizeDelegate((float)fValue);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when present, then lets the base panel
            // dispose its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlColorbarTabPage));
            this._lstbxColorbars = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
            this._lblManagePatches = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblLocation = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblColorbarHeight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._edtbxCBHeight = new AlraLio.UI.TigerStudio.NumericEditBox();
            this._lblFlop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblReset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnReset = new ATSII.View.JobSetup.Colorbars.BtnReset();
            this._btnFlop = new ATSII.View.JobSetup.Colorbars.BtnFlop();
            this._pnlGripperTail = new ATSIICore.UI.ColorBars.PnlGripperTail();
            this._pnlGripperTailZoneControl = new ATSIICore.UI.ColorBars.PnlGripperTailZoneControl();
            this._pnlYPos = new ATSIICore.UI.ColorBars.PnlColorBarYPosition();
            this._colorBarViewsControl = new ColorBar.UI.ColorBarViewsControl();
            this._pnlPressSideInkWells = new ATSIICore.PnlPressSideInkWells();
            this._pnlGripperTailCapricorn = new ATSIICore.UI.ColorBars.PnlGripperTailCapricorn();
            this.SuspendLayout();
            // 
            // _lstbxColorbars
            // 
            resources.ApplyResources(this._lstbxColorbars, "_lstbxColorbars");
            this._lstbxColorbars.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._lstbxColorbars.BackGroundImageSelected = null;
            this._lstbxColorbars.BackGroundImageUnSelected = null;
            this._lstbxColorbars.Name = "_lstbxColorbars";
            this._lstbxColorbars.Selected = false;
            this._lstbxColorbars.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnColorBarTypeSelected);
            // 
            // _lblManagePatches
            // 
            resources.ApplyResources(this._lblManagePatches, "_lblManagePatches");
            this._lblManagePatches.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblManagePatches.BorderColor = System.Drawing.Color.Red;
            this._lblManagePatches.CausesValidation = false;
            this._lblManagePatches.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblManagePatches.Name = "_lblManagePatches";
            this._lblManagePatches.PaintBorder = false;
            this._lblManagePatches.AlraLioFontSize = AlraLio.UI.EFontSize.ExtremelySmall;
            this._lblManagePatches.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            // 
            // _lblLocation
            // 
            resources.ApplyResources(this._lblLocation, "_lblLocation");
            this._lblLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblLocation.BorderColor = System.Drawing.Color.Red;
            this._lblLocation.CausesValidation = false;
            this._lblLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblLocation.Name = "_lblLocation";
            this._lblLocation.PaintBorder = false;
            this._lblLocation.AlraLioFontSize = AlraLio.UI.EFontSize.ExtremelySmall;
            this._lblLocation.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            // 
            // _lblColorbarHeight
            // 
            resources.ApplyResources(this._lblColorbarHeight, "_lblColorbarHeight");
            this._lblColorbarHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblColorbarHeight.BorderColor = System.Drawing.Color.Red;
            this._lblColorbarHeight.CausesValidation = false;
            this._lblColorbarHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblColorbarHeight.Name = "_lblColorbarHeight";
            this._lblColorbarHeight.PaintBorder = false;
            this._lblColorbarHeight.AlraLioFontSize = AlraLio.UI.EFontSize.ExtremelySmall;
            this._lblColorbarHeight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
            this._lblColorbarHeight.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            // 
            // _edtbxCBHeight
            // 
            resources.ApplyResources(this._edtbxCBHeight, "_edtbxCBHeight");
            this._edtbxCBHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._edtbxCBHeight.DisplayValueAsInteger = false;
            this._edtbxCBHeight.Name = "_edtbxCBHeight";
            this._edtbxCBHeight.RoundCorners = 10;
            this._edtbxCBHeight.Suffix = "mm";
            this._edtbxCBHeight.NumericValueChanged += new System.Action<double>(this.OnPatchHeightSizeClicked);
            // 
            // _lblFlop
            // 
            resources.ApplyResources(this._lblFlop, "_lblFlop");
            this._lblFlop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblFlop.BorderColor = System.Drawing.Color.Red;
            this._lblFlop.CausesValidation = false;
            this._lblFlop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblFlop.Name = "_lblFlop";
            this._lblFlop.PaintBorder = false;
            this._lblFlop.AlraLioFontSize = AlraLio.UI.EFontSize.ExtremelySmall;
            this._lblFlop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
            this._lblFlop.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            // 
            // _lblReset
            // 
            resources.ApplyResources(this._lblReset, "_lblReset");
            this._lblReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._lblReset.BorderColor = System.Drawing.Color.Red;
            this._lblReset.CausesValidation = false;
            this._lblReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblReset.Name = "_lblReset";
            this._lblReset.PaintBorder = false;
            this._lblReset.AlraLioFontSize = AlraLio.UI.EFontSize.ExtremelySmall;
            this._lblReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Underline;
            this._lblReset.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnReset.Icon = null;
            this._btnReset.IconLocation = new System.Drawing.Point(0, 0);
            this._btnReset.IconSize = new System.Drawing.Size(0, 0);
            this._btnReset.InActive = false;
            this._btnReset.Name = "_btnReset";
            this._btnReset.Selected = false;
            this._btnReset.TextVerticalCentered = true;
            this._btnReset.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnReset.AlraLioFontSize = AlraLio.UI.EFontSize.TINY;
            this._btnReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnReset.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            this._btnReset.Click += new System.EventHandler(this.OnResetClicked);
            // 
            // _btnFlop
            // 
            resources.ApplyResources(this._btnFlop, "_btnFlop");
            this._btnFlop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnFlop.Icon = null;
            this._btnFlop.IconLocation = new System.Drawing.Point(0, 0);
            this._btnFlop.IconSize = new System.Drawing.Size(0, 0);
            this._btnFlop.InActive = false;
            this._btnFlop.Name = "_btnFlop";
            this._btnFlop.Selected = false;
            this._btnFlop.TextVerticalCentered = true;
            this._btnFlop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnFlop.AlraLioFontSize = AlraLio.UI.EFontSize.TINY;
            this._btnFlop.AlraLioFontStyle = AlraLio.UI.EFontStyle.REGULAR;
            this._btnFlop.AlraLioFontType = AlraLio.UI.EFontType.RegularFont;
            this._btnFlop.Click += new System.EventHandler(this.OnFlopClicked);
            // 
            // _pnlGripperTail
            // 
            resources.ApplyResources(this._pnlGripperTail, "_pnlGripperTail");
            this._pnlGripperTail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlGripperTail.BackGroundImageSelected = null;
            this._pnlGripperTail.BackGroundImageUnSelected = null;
            this._pnlGripperTail.MaximumKey = null;
            this._pnlGripperTail.Name = "_pnlGripperTail";
            this._pnlGripperTail.Selected = false;
            this._pnlGripperTail.GripperButtonClicked += new System.Action(this.OnGripperSelected);
            this._pnlGripperTail.TailButtonClicked += new System.Action(this.OnTailSelected);
            // 
            // _pnlGripperTailZoneControl
            // 
            this._pnlGripperTailZoneControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlGripperTailZoneControl.BackGroundImageSelected = null;
            this._pnlGripperTailZoneControl.BackGroundImageUnSelected = null;
            this._pnlGripperTailZoneControl.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this._pnlGripperTailZoneControl, "_pnlGripperTailZoneControl");
            this._pnlGripperTailZoneControl.MaximumKey = "30";
            this._pnlGripperTailZoneControl.Name = "_pnlGripperTailZoneControl";
            this._pnlGripperTailZoneControl.Selected = false;
            this._pnlGripperTailZoneControl.GripperButtonClicked += new System.Action(this.OnZoneControlGripper);
            this._pnlGripperTailZoneControl.TailButtonClicked += new System.Action(this.OnZoneControlTail);
            // 
            // _pnlYPos
            // 
            resources.ApplyResources(this._pnlYPos, "_pnlYPos");
            this._pnlYPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlYPos.BackGroundImageSelected = null;
            this._pnlYPos.BackGroundImageUnSelected = null;
            this._pnlYPos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._pnlYPos.Name = "_pnlYPos";
            this._pnlYPos.Selected = false;
            this._pnlYPos.YPosSet = false;
            this._pnlYPos.eUseYPositionClicked += new ATSIICore.UI.ColorBars.PnlColorBarYPosition.UseYPositionClickedDelegate(this.OnPnlYPosUseYPositionClicked);
            this._pnlYPos.YPositionCheckChanged += new System.Action<bool>(this.OnYPosCheckChanged);
            // 
            // _colorBarViewsControl
            // 
            resources.ApplyResources(this._colorBarViewsControl, "_colorBarViewsControl");
            this._colorBarViewsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._colorBarViewsControl.BackGroundImageSelected = null;
            this._colorBarViewsControl.BackGroundImageUnSelected = null;
            this._colorBarViewsControl.Name = "_colorBarViewsControl";
            this._colorBarViewsControl.Selected = false;
            this._colorBarViewsControl.ViewSelectionVisible = true;
            this._colorBarViewsControl.ePatchSelectedEventHandler += new ColorBar.UI.ColorBarViewsControl.PatchSelectedEventHandler(this.OnPatchSelected);
            this._colorBarViewsControl.eBarShiftedEventHandler += new ColorBar.UI.ColorBarViewsControl.BarShiftedEventHandheld(this.OnColorBarShifted);
            this._colorBarViewsControl.eFullViewSelectedEventHandler += new ColorBar.UI.ColorBarViewsControl.FullViewSelectedEventHandler(this.OnFullViewSelected);
            // 
            // _pnlPressSideInkWells
            // 
            resources.ApplyResources(this._pnlPressSideInkWells, "_pnlPressSideInkWells");
            this._pnlPressSideInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlPressSideInkWells.BackGroundImageSelected = null;
            this._pnlPressSideInkWells.BackGroundImageUnSelected = null;
            this._pnlPressSideInkWells.Name = "_pnlPressSideInkWells";
            this._pnlPressSideInkWells.Selected = false;
            this._pnlPressSideInkWells.InkWellClickedWithNoSelection += new ATSIICore.PnlPressSideInkWells.InkWellClickedWithNoSelectionDelegate(this.OnInkWellClickedWithNoSelection);
            // 
            // _pnlGripperTailCapricorn
            // 
            this._pnlGripperTailCapricorn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._pnlGripperTailCapricorn.BackGroundImageSelected = null;
            this._pnlGripperTailCapricorn.BackGroundImageUnSelected = null;
            this._pnlGripperTailCapricorn.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this._pnlGripperTailCapricorn, "_pnlGripperTailCapricorn");
            this._pnlGripperTailCapricorn.MaximumKey = "30";
            this._pnlGripperTailCapricorn.Name = "_pnlGripperTailCapricorn";
            this._pnlGripperTailCapricorn.Selected = false;
            // 
            // PnlColorbarTabPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.Controls.Add(this._lblReset);
            this.Controls.Add(this._btnReset);
            this.Controls.Add(this._lblFlop);
            this.Controls.Add(this._btnFlop);
            this.Controls.Add(this._edtbxCBHeight);
            this.Controls.Add(this._lblColorbarHeight);
            this.Controls.Add(this._pnlGripperTail);
            this.Controls.Add(this._lblLocation);
            this.Controls.Add(this._pnlGripperTailZoneControl);
            this.Controls.Add(this._pnlYPos);
            this.Controls.Add(this._colorBarViewsControl);
            this.Controls.Add(this._pnlPressSideInkWells);
            this.Controls.Add(this._lblManagePatches);
            this.Controls.Add(this._lstbxColorbars);
            this.Controls.Add(this._pnlGripperTailCapricorn);
            this.DoubleBuffered = true;
            this.Name = "PnlColorbarTabPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private ScalableListBox _lstbxColorbars;
        private ATSIICore.PnlPressSideInkWells _pnlPressSideInkWells;
        private ScalableLabel _lblManagePatches;
        private ColorBarViewsControl _colorBarViewsControl;
        private PnlColorBarYPosition _pnlYPos;

        /// <summary>
        /// These three gripper/tail panels are alternatives, one for each application type, and
        /// SetupForSpecificAppType keeps only one visible.
        /// </summary>
        private PnlGripperTailZoneControl _pnlGripperTailZoneControl;
        private PnlGripperTailCapricorn _pnlGripperTailCapricorn;
        private ScalableLabel _lblLocation;
        private PnlGripperTail _pnlGripperTail;
        private ScalableLabel _lblColorbarHeight;
        private AlraLio.UI.TigerStudio.NumericEditBox _edtbxCBHeight;
        private BtnFlop _btnFlop;
        private ScalableLabel _lblFlop;
        private BtnReset _btnReset;
        private ScalableLabel _lblReset;
        /// <summary>
        /// ZoneControl hides the height label, the height editor and the whole Y-position panel;
        /// every other type shows them. Because this runs on Load, it sets these flags again after
        /// any earlier SetupForSpecificAppType call. For Capricorn, that makes the height controls
        /// visible again.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _lblColorbarHeight.Visible = ApplicationOptions.ApplicationType != EApplicationType.ZoneControl;
            _edtbxCBHeight.Visible = ApplicationOptions.ApplicationType != EApplicationType.ZoneControl;
            _pnlYPos.Visible = ApplicationOptions.ApplicationType != EApplicationType.ZoneControl;
        }

        private void OnResetClicked(object sender, EventArgs e)
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.ResetButtonClicked != null)
            {
                this.ResetButtonClicked();
            }
        }

        private void OnFlopClicked(object sender, EventArgs e)
        {
            // Unlike the other locked handlers, this one also disables the Flop button before
            // returning.
            if (JobContainer.GetInstance().GetSCSLockJob())
            {
                _btnFlop.Enabled = false;
                return;
            }

            if (this.FlopButtonClicked != null)
            {
                this.FlopButtonClicked();
            }
        }

        /// <summary>
        /// Clicks from the FlexiPress panel raise the same public event as the Capricorn and
        /// ZoneControl panels, so subscribers need not know which panel is active.
        /// </summary>
        private void OnGripperSelected()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.GripperButtonClicked != null)
            {
                this.GripperButtonClicked();
            }
        }

        private void OnTailSelected()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.TailButtonClicked != null)
            {
                this.TailButtonClicked();
            }
        }

        private void OnZoneControlGripper()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.GripperButtonClicked != null)
            {
                this.GripperButtonClicked();
            }
        }

        private void OnZoneControlTail()
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.TailButtonClicked != null)
            {
                this.TailButtonClicked();
            }
        }

        /// <summary>
        /// Has no lock check, so the bar type can still be chosen while the job is locked.
        /// </summary>
        public virtual void OnColorBarTypeSelected(ListBoxItem obj)
        {
            if (this.ColorBarTypeSelected != null)
            {
                this.ColorBarTypeSelected(obj.Name);
            }
        }

        /// <summary>
        /// Passes the Y-position panel's sender and arguments through unchanged.
        /// </summary>
        private void OnPnlYPosUseYPositionClicked(object sender, EventArgs e)
        {
            if(this.eUseYPositionClicked != null)
            {
                eUseYPositionClicked(sender, e);
            }
        }

        private void OnYPosCheckChanged(bool isChecked)
        {
            if (this.UseYPositionCheckChanged != null)
            {
                this.UseYPositionCheckChanged.Invoke(isChecked);
            }
        }

        /// <summary>
        /// Has no lock check and forwards the ink well panel's three values as they are.
        /// </summary>
        public virtual void OnInkWellClickedWithNoSelection(int iInkWellNumber, string strColorName, string strColorGroupName)
        {
            if (this.InkWellButtonClickedWithNoSelection != null)
            {
                this.InkWellButtonClickedWithNoSelection(iInkWellNumber, strColorName, strColorGroupName);
            }
        }

        /// <summary>
        /// Bar shifting and the full view selection below both skip the lock check, so the view can
        /// still be browsed on a locked job.
        /// </summary>
        public virtual void OnColorBarShifted(ColorBarViewsControl.EBarDirection direction)
        {
            if (this.BarShifted != null)
            {
                this.BarShifted(direction);
            }
        }

        public virtual void OnFullViewSelected(int start, int end)
        {
            if (this.FullViewSelected != null)
            {
                this.FullViewSelected(start, end);
            }
        }

        /// <summary>
        /// Patch selection is blocked under the SCS lock, unlike shifting or full view.
        /// </summary>
        public virtual void OnPatchSelected(int patchNumber)
        {
            if (JobContainer.GetInstance().GetSCSLockJob())
                return;

            if (this.PatchSelected != null)
            {
                this.PatchSelected.Invoke(patchNumber);
            }
        }
        #endregion

        /// <summary>
        /// Delegate for eUseYPositionClicked; it has the same shape as EventHandler, so the panel's
        /// arguments pass through unchanged.
        /// </summary>
        public delegate void UseYPositionClickedDelegate(object sender, EventArgs e);
    }
}
