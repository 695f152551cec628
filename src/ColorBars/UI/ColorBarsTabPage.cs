/*
 * Hosts the color bar tab: a list of color bar names, a patch view, press-side ink wells, a patch
 * height editor, a Y position panel, flop and reset buttons and three gripper/tail panels. Outer
 * code pushes data in through the Load and Set methods and reads nothing back but the selected
 * list item and the height value. Child control events are caught by the handler methods and
 * raised again as this page's own events, so outer code subscribes only to the page. The color bar
 * type stored by LoadColorBar is kept in a field and decides later UnSelect calls.
 * ApplicationOptions.ApplicationType chooses which gripper/tail panel is shown and returned, and
 * which height and Y position controls are visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.UI.ColorBars;
using ColorBar;
using ColorBar.UI;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.UI;
using AlraLio.UI.Enums;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Utility.Application;

namespace ATSII.ColorBars.UI
{
    public class ColorBarsTabPage : ScalablePanel
    {
        /// <summary>
        /// Signatures of the page's outward events; each matches the arguments handed on by the
        /// child control whose event it relays.
        /// </summary>
        public delegate void ColorBarTypeSelectedDelegate(string strColorBarTypeName);
        public delegate void ResetButtonClickedDelegate();
        public delegate void GripperButtonClickedDelegate();
        public delegate void TailButtonClickedDelegate();
        public delegate void InkWellButtonClickedWithNoSelectionDelegate(int iInkWellNumber, string strColorName, string strColorGroupName);
        public delegate void PatchSelectedDelegate(int patchNumber);
        public delegate void BarShiftedDelegate(ColorBarViewsControl.EBarDirection direction);
        public delegate void FullViewSelectedDelegate(int start, int end);
        public delegate void UseYPositionClickedDelegate(Object sender, EventArgs e);
        public delegate void PatchHeightSizeDelegate(float fvalue);

        public event ColorBarTypeSelectedDelegate ColorBarTypeSelected;
        public event ResetButtonClickedDelegate ResetButtonClicked;
        public event GenericEventHandler FlopButtonClicked;
        public event GripperButtonClickedDelegate GripperButtonClicked;
        public event TailButtonClickedDelegate TailButtonClicked;
        public event InkWellButtonClickedWithNoSelectionDelegate InkWellButtonClickedWithNoSelection;
        public event PatchSelectedDelegate PatchSelected;
        public event BarShiftedDelegate BarShifted;
        public event FullViewSelectedDelegate FullViewSelected;
        /// <summary>
        /// Raised with the sender and arguments exactly as the Y position panel passed them, not
        /// with this page as sender.
        /// </summary>
        public event UseYPositionClickedDelegate eUseYPositionClicked;
        /// <summary>
        /// Raised only from OnPatchHeightSizeClicked, after the value has been clamped to the
        /// editor's minimum and maximum.
        /// </summary>
        public event PatchHeightSizeDelegate ePatchHeightSizeDelegate;

        private PnlColorBarGripperTail m_pnlColorBarGripperTail;
        private ScalableLabel m_lblManagePatches;
        private BtnReset m_btnReset;
        private ScalableLabel m_lblReset;
        private PnlPressSideInkWells m_pnlPressSideInkWells;
        private PnlPerfectingSymbolTop m_pnlPerfectingSymbolTop;
        private CtrlScalableListBox m_ctrllbxColorBars;
        private ColorBarViewsControl m_colorBarViewsControl;
        private PnlColorBarYPosition m_pnlYPos;
        private ScalableLabel m_lblPatchHeight;
        private BtnNumericEditable m_btnColorBarHeight;
        private ScalableLabel m_lblmm;
        private BtnSwap m_btnFlop;
        private ScalableLabel m_lblFlop;
        private PnlGripperTailCapricorn m_pnlGripperTailCapricorn;
        private ScalableLabel m_lblColorBarLocation;
        private PnlGripperTailZoneControl _pnlGripperTailZoneControl;
        /// <summary>
        /// Set to ePATCH by the initializing constructor and then only by LoadColorBar; UnSelect
        /// reads it to decide whether to show one patch or a range.
        /// </summary>
        private EColorbarType m_colorBarType;


        public ColorBarsTabPage() : this(true) { }
        /// <summary>
        /// With bInit false neither InitializeComponent nor the gripper/tail subscriptions run, so
        /// every control field stays null and a derived class must create them before any member
        /// here is used.
        /// </summary>
        protected ColorBarsTabPage(bool bInit)
        {
            if (bInit)
            {
                InitializeComponent();
                m_ctrllbxColorBars.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("COLOR BARS");

                m_colorBarType = EColorbarType.ePATCH;
                // All three gripper/tail panels feed the same two handlers, so whichever panel is
                // visible for the application type, subscribers see one GripperButtonClicked and
                // one TailButtonClicked event.
                m_pnlColorBarGripperTail.GripperButtonClicked += new Action(OnGripperButtonClicked);
                m_pnlGripperTailCapricorn.GripperButtonClicked += new Action(OnGripperButtonClicked);
                _pnlGripperTailZoneControl.GripperButtonClicked += new Action(OnGripperButtonClicked);
                m_pnlColorBarGripperTail.TailButtonClicked += new Action(OnTailButtonClicked);
                m_pnlGripperTailCapricorn.TailButtonClicked += new Action(OnTailButtonClicked);
                _pnlGripperTailZoneControl.TailButtonClicked += new Action(OnTailButtonClicked);
            }
        }

        public bool ColorBarHeightVisible
        {
            // Write-only; the height button and both of its labels are always shown or hidden
            // together.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                    {
                        m_btnColorBarHeight.Visible = value;
                        m_lblPatchHeight.Visible = value;
                        m_lblmm.Visible = value;
                    });
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch and selects the matching name; with a repeated name the
        /// last match wins, e.g. names {"A","B","A"} with selected "A" gives index 2. If nothing
        /// matches, no item is selected.
        /// </summary>
        public virtual void SetColorBarTypes(string[] colorBarNames, string selectedColorBarName)
        {
            ClearAvailableColorBars();
            int colorBarIndex = -1;
            for (int i = 0; i < colorBarNames.Length; ++i)
            {
                if (selectedColorBarName == colorBarNames[i])
                {
                    colorBarIndex = i;
                }

                m_ctrllbxColorBars.AddItem(colorBarNames[i], EListBoxItemType.eCONTROLLERITEM);
            }
            if (colorBarIndex >= 0)
            {
                m_ctrllbxColorBars.SelectListBoxIndex(colorBarIndex);
            }
        }

        protected virtual void ClearAvailableColorBars()
        {
            m_ctrllbxColorBars.RemoveAllItems();
        }

        /// <param name="iStartIndex">Should be zero based</param>
        public virtual void LoadColorBar(ColorBarSegment cbSegment, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumObs, int iStartIndex, int iEndIndex, EColorbarType colorbarType)
        {
            // The type is stored first, so later UnSelect calls follow the same signature or patch
            // rule as this load.
            m_colorBarType = colorbarType;
            m_colorBarViewsControl.SetPaperColor(paperColor);
            m_colorBarViewsControl.SetEIllumOBS(illumObs);
            //For signature view - we only want to see one color here
            if (m_colorBarType == EColorbarType.eSIGNATURE)
            {
                m_colorBarViewsControl.NumberOfVisibleItems = 1;
                // Passing iStartIndex as both ends ignores iEndIndex; e.g. start 4, end 9 shows
                // only patch 4 with one visible item.
                m_colorBarViewsControl.UnSelect(cbSegment, inkWells, iStartIndex, iStartIndex);
                m_colorBarViewsControl.ShowSelection(1, iStartIndex, iStartIndex);
            }
            else
            {
                // In this branch the range runs from iStartIndex to iEndIndex with ten visible
                // items, and no ShowSelection call is made here.
                m_colorBarViewsControl.UnSelect(cbSegment, inkWells, iStartIndex, iEndIndex);
                m_colorBarViewsControl.NumberOfVisibleItems = 10;
            }
            m_colorBarViewsControl.Refresh();
        }
        public virtual void LoadInkWells(IColorContainer[] inkDescriptors, int iStartInkWellUnit)
        {
            // The third argument is always true for this page.
            m_pnlPressSideInkWells.LoadInkWells(inkDescriptors, iStartInkWellUnit, true);
        }
        public virtual void LoadColorBarYPos(bool bYPositionSet)
        {
            m_pnlYPos.YPosSet = bYPositionSet;
        }

        public ScalableListBoxItem GetSelectedListBoxItem()
        {
            // The cast throws InvalidCastException if the list holds an item of another type.
            return (ScalableListBoxItem)m_ctrllbxColorBars.GetSelectedItem();
        }

        public virtual void SelectInkWell(int iInkWellNumberSelected, bool bSelected)
        {
            m_pnlPressSideInkWells.SelectInkWell(iInkWellNumberSelected, bSelected);
        }

        public virtual void AllowInkWellsToBeSelected(bool bSelected)
        {
            m_pnlPressSideInkWells.AllowInkWellsToBeSelected(bSelected);
        }

        /// <summary>
        /// Uses the type from the most recent LoadColorBar; for eSIGNATURE the end is replaced by
        /// start, e.g. (3, 8) becomes (3, 3).
        /// </summary>
        public virtual void UnSelect(ColorBarSegment segment, InkWellsInterface inkWells, int start, int end)
        {
            if (m_colorBarType == EColorbarType.eSIGNATURE)
            {
                m_colorBarViewsControl.UnSelect(segment, inkWells, start, start);
            }
            else
            {
                m_colorBarViewsControl.UnSelect(segment, inkWells, start, end);
            }
        }

        public virtual void ShowSelection(int iNumPatches, int iStartIndex, int iEndIndex)
        {
            m_colorBarViewsControl.ShowSelection(iNumPatches, iStartIndex, iEndIndex);
        }
        public virtual void LoadColorBarLocation(EColorbarLocation colorBarLocation)
        {
            // GripperTail throws ApplicationException when the application type is not one of the
            // three it knows.
            GripperTail.SetColorbarLocation(colorBarLocation);

        }

        #region Property Methods

        /// <summary>
        /// Pass-through to the list box, exposed with designer attributes so the page can be laid
        /// out in the designer.
        /// </summary>
        [CategoryAttribute( "Layout" ),
         DescriptionAttribute( "The location of the Page Up/Down components." )]
        [RefreshProperties( RefreshProperties.Repaint )]
        public virtual Point PageComponentsLocation
        {
            get
            {
                return m_ctrllbxColorBars.PageComponentsLocation;
            }

            set
            {
                m_ctrllbxColorBars.PageComponentsLocation = value;
            }
        }

        [CategoryAttribute( "Layout" ),
         DescriptionAttribute( "The title of the List Box." )]
        [RefreshProperties( RefreshProperties.Repaint )]
        public virtual String ListBoxTitle
        {
            get
            {
                return m_ctrllbxColorBars.ListBoxTitle;
            }

            set
            {
                m_ctrllbxColorBars.ListBoxTitle = value;
            }
        }

        #endregion

        #region Private Event Methods and Handlers
        public virtual void OnColorBarTypeSelected(Object sender, EventArgs e)
        {
            // Provide event handling for when a new color bar is selected.
            if (this.ColorBarTypeSelected != null)
            {
                // Hands on the selected item's text, not the sender or event arguments of the list
                // box.
                this.ColorBarTypeSelected(m_ctrllbxColorBars.GetSelectedItem().ToString());
            }
        }

        public virtual void OnResetButtonClicked(Object sender, EventArgs e)
        {
            if (this.ResetButtonClicked != null)
            {
                this.ResetButtonClicked();
            }
        }

        public virtual void OnFlopButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                // The finally block clears the button's selected state even if a subscriber
                // throws.
                GenericEventHandlerHelper.FireEvent(FlopButtonClicked);
            }
            finally
            {
                m_btnFlop.Selected = false;
            }
        }

        public virtual void OnGripperButtonClicked()
        {

            // With no subscribers the click is dropped.
            if (GripperButtonClicked != null)
                GripperButtonClicked();
        }

        public virtual void OnTailButtonClicked()
        {

            if (TailButtonClicked != null)
                TailButtonClicked();
        }

        public virtual void OnInkWellClickedWithNoSelection(int iInkWellNumber, string strColorName, string strColorGroupName)
        {

            if (this.InkWellButtonClickedWithNoSelection != null)
            {
                this.InkWellButtonClickedWithNoSelection(iInkWellNumber, strColorName, strColorGroupName);
            }
        }

        public virtual void OnPatchSelected(int patchNumber)
        {

            if (this.PatchSelected != null)
            {
                this.PatchSelected(patchNumber);
            }
        }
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
        private void OnPnlYPosUseYPositionClicked(Object sender, EventArgs e)
        {
            if (this.eUseYPositionClicked != null)
            {
                this.eUseYPositionClicked(sender, e);
            }
        }
        private void OnPatchHeightSizeClicked(float fValue)
        {
            //although more than likely this is not needed the UI can be changed so this is here for safety
            if (fValue > m_btnColorBarHeight.GetMaxValue())
                fValue = m_btnColorBarHeight.GetMaxValue();
            if (fValue < m_btnColorBarHeight.GetMinValue())
                fValue = m_btnColorBarHeight.GetMinValue();

            if (this.ePatchHeightSizeDelegate != null)
            {
                this.ePatchHeightSizeDelegate(fValue);
            }
        }

        #endregion
        #region Initialization

        /// <summary>
        /// Designer-style setup: ApplyResources supplies positions, sizes and texts from the page's
        /// resources, the child event subscriptions are made here, and the order of Controls.Add
        /// sets the stacking order of the children.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorBarsTabPage));
            this.m_btnReset = new AlraLio.UI.Scalable.Control.BtnReset();
            this.m_lblColorBarLocation = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblReset = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblManagePatches = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlPerfectingSymbolTop = new AlraLio.UI.Scalable.Control.PnlPerfectingSymbolTop();
            this.m_ctrllbxColorBars = new AlraLio.UI.Scalable.Control.CtrlScalableListBox();
            this.m_btnColorBarHeight = new AlraLio.UI.Scalable.Control.BtnNumericEditable();
            this.m_lblPatchHeight = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblmm = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnFlop = new AlraLio.UI.Scalable.Control.BtnSwap();
            this.m_lblFlop = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlYPos = new ATSIICore.UI.ColorBars.PnlColorBarYPosition();
            this.m_colorBarViewsControl = new ColorBar.UI.ColorBarViewsControl();
            this.m_pnlPressSideInkWells = new ATSIICore.PnlPressSideInkWells();
            this.m_pnlGripperTailCapricorn = new ATSIICore.UI.ColorBars.PnlGripperTailCapricorn();
            this.m_pnlColorBarGripperTail = new ATSIICore.UI.ColorBars.PnlColorBarGripperTail();
            this._pnlGripperTailZoneControl = new ATSIICore.UI.ColorBars.PnlGripperTailZoneControl();
            this.SuspendLayout();
            // 
            // m_btnReset
            // 
            resources.ApplyResources(this.m_btnReset, "m_btnReset");
            this.m_btnReset.BackColor = System.Drawing.Color.Transparent;
            this.m_btnReset.Icon = null;
            this.m_btnReset.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnReset.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnReset.InActive = false;
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Selected = false;
            this.m_btnReset.TextVerticalCentered = true;
            this.m_btnReset.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnReset.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.m_btnReset.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnReset.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            this.m_btnReset.Click += new System.EventHandler(this.OnResetButtonClicked);
            // 
            // m_lblColorBarLocation
            // 
            this.m_lblColorBarLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblColorBarLocation.BorderColor = System.Drawing.Color.Red;
            this.m_lblColorBarLocation.CausesValidation = false;
            resources.ApplyResources(this.m_lblColorBarLocation, "m_lblColorBarLocation");
            this.m_lblColorBarLocation.ForeColor = System.Drawing.Color.Black;
            this.m_lblColorBarLocation.Name = "m_lblColorBarLocation";
            this.m_lblColorBarLocation.PaintBorder = false;
            this.m_lblColorBarLocation.AlraLioFontSize = AlraLio.UI.EFontSize.Title;
            this.m_lblColorBarLocation.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_lblReset
            // 
            this.m_lblReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblReset.BorderColor = System.Drawing.Color.Red;
            this.m_lblReset.CausesValidation = false;
            resources.ApplyResources(this.m_lblReset, "m_lblReset");
            this.m_lblReset.ForeColor = System.Drawing.Color.Black;
            this.m_lblReset.Name = "m_lblReset";
            this.m_lblReset.PaintBorder = false;
            this.m_lblReset.AlraLioFontSize = AlraLio.UI.EFontSize.Title;
            this.m_lblReset.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_lblManagePatches
            // 
            this.m_lblManagePatches.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblManagePatches.BorderColor = System.Drawing.Color.Red;
            this.m_lblManagePatches.CausesValidation = false;
            resources.ApplyResources(this.m_lblManagePatches, "m_lblManagePatches");
            this.m_lblManagePatches.ForeColor = System.Drawing.Color.Black;
            this.m_lblManagePatches.Name = "m_lblManagePatches";
            this.m_lblManagePatches.PaintBorder = false;
            this.m_lblManagePatches.AlraLioFontSize = AlraLio.UI.EFontSize.Title;
            this.m_lblManagePatches.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_pnlPerfectingSymbolTop
            // 
            this.m_pnlPerfectingSymbolTop.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlPerfectingSymbolTop.BackGroundImageSelected = null;
            this.m_pnlPerfectingSymbolTop.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlPerfectingSymbolTop, "m_pnlPerfectingSymbolTop");
            this.m_pnlPerfectingSymbolTop.Name = "m_pnlPerfectingSymbolTop";
            this.m_pnlPerfectingSymbolTop.Selected = false;
            // 
            // m_ctrllbxColorBars
            // 
            resources.ApplyResources(this.m_ctrllbxColorBars, "m_ctrllbxColorBars");
            this.m_ctrllbxColorBars.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_ctrllbxColorBars.BackGroundImageSelected = null;
            this.m_ctrllbxColorBars.BackGroundImageUnSelected = null;
            this.m_ctrllbxColorBars.FindComponentsLocation = new System.Drawing.Point(352, 32);
            this.m_ctrllbxColorBars.ListBoxTitle = "LISTBOX TITLE";
            this.m_ctrllbxColorBars.Name = "m_ctrllbxColorBars";
            this.m_ctrllbxColorBars.PageComponentsLocation = new System.Drawing.Point(352, 55);
            this.m_ctrllbxColorBars.Selected = false;
            this.m_ctrllbxColorBars.UseFindButton = false;
            this.m_ctrllbxColorBars.VisibleItems = 3;
            this.m_ctrllbxColorBars.ListBoxItemSelected += new AlraLio.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnColorBarTypeSelected);
            // 
            // m_btnColorBarHeight
            // 
            resources.ApplyResources(this.m_btnColorBarHeight, "m_btnColorBarHeight");
            this.m_btnColorBarHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_btnColorBarHeight.BorderColor = System.Drawing.Color.Red;
            this.m_btnColorBarHeight.DisplayValueAsInteger = false;
            this.m_btnColorBarHeight.Editable = true;
            this.m_btnColorBarHeight.ForeColor = System.Drawing.Color.Black;
            this.m_btnColorBarHeight.Icon = null;
            this.m_btnColorBarHeight.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnColorBarHeight.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnColorBarHeight.InActive = false;
            this.m_btnColorBarHeight.Name = "m_btnColorBarHeight";
            this.m_btnColorBarHeight.NegativeMode = false;
            this.m_btnColorBarHeight.PaintBorder = false;
            this.m_btnColorBarHeight.Selected = false;
            this.m_btnColorBarHeight.TextVerticalCentered = true;
            this.m_btnColorBarHeight.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnColorBarHeight.AlraLioFontSize = AlraLio.UI.EFontSize.Title;
            this.m_btnColorBarHeight.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnColorBarHeight.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            this.m_btnColorBarHeight.eValueChanged += new AlraLio.UI.Scalable.Control.BtnNumericEditable.ValueChangedDelegate(this.OnPatchHeightSizeClicked);
            // 
            // m_lblPatchHeight
            // 
            this.m_lblPatchHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblPatchHeight.BorderColor = System.Drawing.Color.Red;
            this.m_lblPatchHeight.CausesValidation = false;
            resources.ApplyResources(this.m_lblPatchHeight, "m_lblPatchHeight");
            this.m_lblPatchHeight.ForeColor = System.Drawing.Color.Black;
            this.m_lblPatchHeight.Name = "m_lblPatchHeight";
            this.m_lblPatchHeight.PaintBorder = false;
            this.m_lblPatchHeight.AlraLioFontSize = AlraLio.UI.EFontSize.Header;
            this.m_lblPatchHeight.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_lblmm
            // 
            this.m_lblmm.BackColor = System.Drawing.Color.Transparent;
            this.m_lblmm.BorderColor = System.Drawing.Color.Red;
            this.m_lblmm.CausesValidation = false;
            resources.ApplyResources(this.m_lblmm, "m_lblmm");
            this.m_lblmm.ForeColor = System.Drawing.Color.Black;
            this.m_lblmm.Name = "m_lblmm";
            this.m_lblmm.PaintBorder = false;
            this.m_lblmm.AlraLioFontSize = AlraLio.UI.EFontSize.Header;
            this.m_lblmm.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_btnFlop
            // 
            resources.ApplyResources(this.m_btnFlop, "m_btnFlop");
            this.m_btnFlop.BackColor = System.Drawing.Color.Transparent;
            this.m_btnFlop.Icon = null;
            this.m_btnFlop.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnFlop.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnFlop.InActive = false;
            this.m_btnFlop.Name = "m_btnFlop";
            this.m_btnFlop.Selected = false;
            this.m_btnFlop.TextVerticalCentered = true;
            this.m_btnFlop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnFlop.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
            this.m_btnFlop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnFlop.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            this.m_btnFlop.Click += new System.EventHandler(this.OnFlopButtonClicked);
            // 
            // m_lblFlop
            // 
            this.m_lblFlop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblFlop.BorderColor = System.Drawing.Color.Red;
            this.m_lblFlop.CausesValidation = false;
            resources.ApplyResources(this.m_lblFlop, "m_lblFlop");
            this.m_lblFlop.ForeColor = System.Drawing.Color.Black;
            this.m_lblFlop.Name = "m_lblFlop";
            this.m_lblFlop.PaintBorder = false;
            this.m_lblFlop.AlraLioFontSize = AlraLio.UI.EFontSize.Title;
            this.m_lblFlop.AlraLioFontType = AlraLio.UI.EFontType.BaseFont;
            // 
            // m_pnlYPos
            // 
            resources.ApplyResources(this.m_pnlYPos, "m_pnlYPos");
            this.m_pnlYPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlYPos.BackGroundImageSelected = null;
            this.m_pnlYPos.BackGroundImageUnSelected = null;
            this.m_pnlYPos.ForeColor = System.Drawing.Color.Black;
            this.m_pnlYPos.Name = "m_pnlYPos";
            this.m_pnlYPos.Selected = false;
            this.m_pnlYPos.YPosSet = false;
            this.m_pnlYPos.eUseYPositionClicked += new ATSIICore.UI.ColorBars.PnlColorBarYPosition.UseYPositionClickedDelegate(this.OnPnlYPosUseYPositionClicked);
            // 
            // m_colorBarViewsControl
            // 
            this.m_colorBarViewsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_colorBarViewsControl.BackGroundImageSelected = null;
            this.m_colorBarViewsControl.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_colorBarViewsControl, "m_colorBarViewsControl");
            this.m_colorBarViewsControl.Name = "m_colorBarViewsControl";
            this.m_colorBarViewsControl.Selected = false;
            this.m_colorBarViewsControl.ViewSelectionVisible = true;
            this.m_colorBarViewsControl.ePatchSelectedEventHandler += new ColorBar.UI.ColorBarViewsControl.PatchSelectedEventHandler(this.OnPatchSelected);
            this.m_colorBarViewsControl.eBarShiftedEventHandler += new ColorBar.UI.ColorBarViewsControl.BarShiftedEventHandheld(this.OnColorBarShifted);
            this.m_colorBarViewsControl.eFullViewSelectedEventHandler += new ColorBar.UI.ColorBarViewsControl.FullViewSelectedEventHandler(this.OnFullViewSelected);
            // 
            // m_pnlPressSideInkWells
            // 
            this.m_pnlPressSideInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlPressSideInkWells.BackGroundImageSelected = null;
            this.m_pnlPressSideInkWells.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlPressSideInkWells, "m_pnlPressSideInkWells");
            this.m_pnlPressSideInkWells.Name = "m_pnlPressSideInkWells";
            this.m_pnlPressSideInkWells.Selected = false;
            this.m_pnlPressSideInkWells.InkWellClickedWithNoSelection += new ATSIICore.PnlPressSideInkWells.InkWellClickedWithNoSelectionDelegate(this.OnInkWellClickedWithNoSelection);
            // 
            // m_pnlGripperTailCapricorn
            // 
            this.m_pnlGripperTailCapricorn.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlGripperTailCapricorn.BackGroundImageSelected = null;
            this.m_pnlGripperTailCapricorn.BackGroundImageUnSelected = null;
            this.m_pnlGripperTailCapricorn.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_pnlGripperTailCapricorn, "m_pnlGripperTailCapricorn");
            this.m_pnlGripperTailCapricorn.MaximumKey = "30";
            this.m_pnlGripperTailCapricorn.Name = "m_pnlGripperTailCapricorn";
            this.m_pnlGripperTailCapricorn.Selected = false;
            // 
            // m_pnlColorBarGripperTail
            // 
            this.m_pnlColorBarGripperTail.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlColorBarGripperTail.BackGroundImageSelected = null;
            this.m_pnlColorBarGripperTail.BackGroundImageUnSelected = null;
            resources.ApplyResources(this.m_pnlColorBarGripperTail, "m_pnlColorBarGripperTail");
            this.m_pnlColorBarGripperTail.Name = "m_pnlColorBarGripperTail";
            this.m_pnlColorBarGripperTail.Selected = false;
            // 
            // _pnlGripperTailZoneControl
            // 
            this._pnlGripperTailZoneControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this._pnlGripperTailZoneControl.BackGroundImageSelected = null;
            this._pnlGripperTailZoneControl.BackGroundImageUnSelected = null;
            this._pnlGripperTailZoneControl.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this._pnlGripperTailZoneControl, "_pnlGripperTailZoneControl");
            this._pnlGripperTailZoneControl.MaximumKey = "30";
            this._pnlGripperTailZoneControl.Name = "_pnlGripperTailZoneControl";
            this._pnlGripperTailZoneControl.Selected = false;
            // 
            // ColorBarsTabPage
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.m_lblFlop);
            this.Controls.Add(this.m_btnFlop);
            this.Controls.Add(this.m_lblmm);
            this.Controls.Add(this.m_lblPatchHeight);
            this.Controls.Add(this.m_btnColorBarHeight);
            this.Controls.Add(this.m_pnlYPos);
            this.Controls.Add(this.m_colorBarViewsControl);
            this.Controls.Add(this.m_ctrllbxColorBars);
            this.Controls.Add(this.m_pnlPerfectingSymbolTop);
            this.Controls.Add(this.m_pnlPressSideInkWells);
            this.Controls.Add(this.m_lblManagePatches);
            this.Controls.Add(this.m_lblReset);
            this.Controls.Add(this.m_btnReset);
            this.Controls.Add(this.m_lblColorBarLocation);
            this.Controls.Add(this.m_pnlColorBarGripperTail);
            this.Controls.Add(this.m_pnlGripperTailCapricorn);
            this.Controls.Add(this._pnlGripperTailZoneControl);
            this.Name = "ColorBarsTabPage";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ColorBarsTabPage_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Methods / Properties
        #region Manage Patches

        /// <summary>
        /// The getter returns the editor's value and the setter narrows the double to float, so
        /// precision beyond float is lost on the way in.
        /// </summary>
        public virtual double ColorBarHeightSize
        {
            get
            {
                return m_btnColorBarHeight.GetValue();
            }
            set
            {
                m_btnColorBarHeight.SetValue((float)value);
            }
        }

        /// <summary>
        /// Both limits are narrowed to float; OnPatchHeightSizeClicked reads them back to clamp
        /// edited values.
        /// </summary>
        public virtual void SetColorBarHeightMaxAndMin(double dMaxPatchSize, double dMinPatchSize)
        {
            m_btnColorBarHeight.SetMaxValue((float)dMaxPatchSize);
            m_btnColorBarHeight.SetMinValue((float)dMinPatchSize);
        }

        #endregion

        #endregion

        /// <summary>
        /// For each known type exactly one gripper/tail panel ends up visible, the same one
        /// GripperTail returns; any other type leaves all visibility as it was. The work runs
        /// through ExecuteOnCreateThread on this page.
        /// </summary>
        public void SetupForSpecificAppType()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                switch (ApplicationOptions.ApplicationType)
                {
                    case EApplicationType.eDISPLAY:
                        ColorBarHeightVisible = true;
                        m_lblColorBarLocation.Visible = true;
                        m_pnlColorBarGripperTail.Visible = true;
                        m_pnlGripperTailCapricorn.Visible = false;
                        _pnlGripperTailZoneControl.Visible = false;
                        break;

                    case EApplicationType.ePRESSFEED:
                        // ePRESSFEED and eSLURRY both hide the X/Y position part and the height
                        // controls; they differ only in which gripper/tail panel is shown.
                        m_pnlYPos.HideXYPos();
                        ColorBarHeightVisible = false;
                        m_lblColorBarLocation.Visible = false;
                        m_pnlColorBarGripperTail.Visible = false;
                        m_pnlGripperTailCapricorn.Visible = true;
                        _pnlGripperTailZoneControl.Visible = false;
                        break;
                    case EApplicationType.eSLURRY:
                        m_pnlYPos.HideXYPos();
                        ColorBarHeightVisible = false;
                        m_lblColorBarLocation.Visible = false;
                        m_pnlColorBarGripperTail.Visible = false;
                        m_pnlGripperTailCapricorn.Visible = false;
                        _pnlGripperTailZoneControl.Visible = true;
                        break;
                }
            }
            );
        }

        /// <summary>
        /// Picks the panel by the current application type at each call, so it follows any change
        /// in ApplicationOptions rather than the visibility set earlier.
        /// </summary>
        public IGripperTailView GripperTail
        {
            get
            {
                switch (ApplicationOptions.ApplicationType)
                {
                    case EApplicationType.eDISPLAY:
                        return m_pnlColorBarGripperTail;
                    case EApplicationType.ePRESSFEED:
                        return m_pnlGripperTailCapricorn;
                    case EApplicationType.eSLURRY:
                        return _pnlGripperTailZoneControl;
                    default:
                        throw new ApplicationException(string.Format("The Application Type [{0}] is not supported", ApplicationOptions.ApplicationType));
                }
            }

        }

        public virtual void SetMaximumKeyZone(string maxKeyOnPress)
        {
            // Inherits GripperTail's ApplicationException for an unsupported application type.
            GripperTail.MaximumKey = maxKeyOnPress;
        }


        /// <summary>
        /// Runs when the page's Load event fires and sets these four controls from the type alone:
        /// hidden for eSLURRY, visible otherwise. Whichever of this and SetupForSpecificAppType
        /// runs last decides the height controls; e.g. for ePRESSFEED, a Load after Setup shows
        /// them again.
        /// </summary>
        private void ColorBarsTabPage_Load(object sender, EventArgs e)
        {
            m_lblPatchHeight.Visible = !(ApplicationOptions.ApplicationType == EApplicationType.eSLURRY);
            m_btnColorBarHeight.Visible = !(ApplicationOptions.ApplicationType == EApplicationType.eSLURRY);
            m_lblmm.Visible = !(ApplicationOptions.ApplicationType == EApplicationType.eSLURRY);
            m_pnlYPos.Visible = !(ApplicationOptions.ApplicationType == EApplicationType.eSLURRY);
        }
    }
}
