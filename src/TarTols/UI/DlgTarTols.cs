/*
 * Windows Forms dialog that acts as the ITarTolsView for editing targets and tolerances. It shows
 * the press ink wells, a scrollable strip of colour-bar patches, a tabbed target/tolerance detail
 * panel, front and back wide-tolerance panels and a save button. It holds no editing logic: user
 * actions go out as events (ink well clicked, patch selected, close, save), and the listener
 * updates the display through the interface methods. LoadColorBar creates the selector shared by
 * the scroll buttons and the patch-selection handler, so those do nothing until a colour bar has
 * been loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSII.TarTols.Data;
using ATSII.TarTols.UI;
using ATSII.WideTolerance.UI;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Inks;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.UI;
using ATSIICore.WideTolerance;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.SeriesHolder;
using AlraLio.UI.SeriesHolder.UI;
using AlraLio.Utility;

namespace ATSII.TarTols.UI
{
    public class DlgTarTols : DlgTemplate, ITarTolsView
    {
        private SeriesHolderUserControl m_targetSelection;
        private BtnScrollLeft m_btnPrevious;
        private BtnScrollRight m_btnNext;
        private PnlPressInkWells m_pnlPressInkWells;
        private ScalableLabel m_lblColorNameLibrary;
        private ATSIICore.UI.TargetDetailPanels.PnlTarTolData m_pnlTarTolData;
        private ScalableLabel m_lblPatchType;
        private ATSII.WideTolerance.UI.PnlWideToleranceSmall m_pnlWideToleranceFront;
        private ATSII.WideTolerance.UI.PnlWideToleranceSmall m_pnlWideToleranceBack;
        private BtnKeyDoubleWidthGray m_btnSave;
        /// <summary>
        /// Tracks the scroll position of the patch strip; it is null until LoadColorBar and is
        /// replaced on each call, so every user of it checks for null first.
        /// </summary>
        private OneStepSelectorBusinessLogic m_selector;

		public event InkWellClickedDelegate eInkWellClicked;
		public event PatchSelected ePatchSelected;
        public event Action CloseButtonClicked;
        public event Action SaveButtonClicked;

        public DlgTarTols()
            : this(true)
        {
        }

        /// <summary>
        /// Passing false skips building every control and leaves the control fields null; only
        /// derived classes can do this, since this constructor is protected.
        /// </summary>
        protected DlgTarTols(bool bBuildUI)
        {
            if (bBuildUI)
            {
                InitializeComponent();
                m_targetSelection.SetDoubleBufferingOn(true);
                // This size replaces the 1240 x 860 set inside InitializeComponent and is applied
                // before the form is adjusted to the user's resolution.
                SizeOfDialog = new Size(1240, 890);
                AdjustFormToUsersResolution();
                TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("TARGETS AND TOLERANCES");
                HelpEvent helpEvent = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_Targets.htm");
                eOnHelpEvent += helpEvent.DisplayHelpDialog;
            }
        }

        #region ITarTolsView Members

        /// <summary>
        /// Returns the detail panel through its ITabbedControl interface; OnClosed uses this
        /// property to remove its tabs.
        /// </summary>
        public virtual ITabbedControl PnlTarTolData
        {
            get
            {
                return m_pnlTarTolData;
            }
        }

        public virtual bool TargetDetailsEnabled
        {
            get
            {
                return m_pnlTarTolData.Enabled;
            }
            set
            {
                m_pnlTarTolData.Enabled = value;
            }
        }

        public virtual IWideToleranceView GetWideToleranceViewFront ()
        {
            return m_pnlWideToleranceFront;
        }

        public virtual IWideToleranceView GetWideToleranceViewBack ()
        {
            return m_pnlWideToleranceBack;
        }

        public virtual void SetBackWideToleranceVisible (bool bIsVisible)
        {
            m_pnlWideToleranceBack.Visible = bIsVisible;
        }
        #endregion ITarTolsView Members

        private void InkWellClickedFired(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
        {
            // Copying the delegate to a local means a handler that unsubscribes between the null
            // check and the call cannot cause a null reference.
            InkWellClickedDelegate handler = eInkWellClicked;
            if (handler != null)
            {
                handler(iInkWellNumber, strColorName, strColorGroupName, bTop);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
			// The detail panel's tabs are removed before the base close handling runs.
			PnlTarTolData.RemoveAllTabs();
            base.OnClosed(e);
        }

        #region ITarTolsView Members

        public virtual void SelectInkWell(int iInkWellNumber, bool bTop)
        {
            m_pnlPressInkWells.SelectInkWell(iInkWellNumber, bTop, true);
        }

        public virtual void UnSelectAllInkWells()
        {
            m_pnlPressInkWells.UnSelectAllInkWells();
        }

        public virtual void LoadColorBar(ColorBar.ColorBarSegment CBSegment, InkWellsInterface inkWells, ColorData paperColor, EIllumObs illumOBS, EDensityStatus eDensityStatus, ECalSpaceType calSpaceType)
        {
            // The old patch selection is cleared before the strip is reinitialised with the new
            // segment.
            UnselectPatch();
            // A fresh selector sized to the segment's patch count replaces the old one, so scroll
            // state does not carry over between colour bars.
            m_selector = new OneStepSelectorBusinessLogic(CBSegment.Count, 1);
            m_targetSelection.InitializeMembers(CBSegment, new ColorBar.UI.PainterPatch(inkWells, paperColor, illumOBS, eDensityStatus, calSpaceType), new CustomSerieSelectorPainter(2, 2, Color.Red, 4), new TickPainterNone(), m_selector, 0, 8);
            // The scroll buttons are then enabled according to the new selector's position.
            UpdateButtons();
        }

        public virtual void SelectPatchInColorBar(int iIndex)
        {
            m_targetSelection.Select(iIndex);
        }

        public virtual void UnselectPatch()
        {
            m_targetSelection.Deselect();
        }
		
        public virtual void SetColorNameAndColorGroupName(string strColorNameGroupNameCombo)
        {
            m_lblColorNameLibrary.Text = strColorNameGroupNameCombo;
        }

        /// <summary>
        /// Loads both the top and bottom rows of ink wells; the overload below loads only the top
        /// row.
        /// </summary>
        public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom)
        {
            m_pnlPressInkWells.LoadInkWells (iStartInkWellTop, inkDescriptorsTop, iStartInkWellBottom, inkDescriptorsBottom);
        }

        public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop)
        {
            m_pnlPressInkWells.LoadInkWells (iStartInkWellTop, inkDescriptorsTop);
        }

        #endregion ITarTolsView Members

        #region Event Handling
        protected void OnCloseButtonClicked ()
        {
            if (CloseButtonClicked != null)
            {
                CloseButtonClicked();
            }
        }
        /// <summary>
        /// The base cancel handler is not called; cancel only raises CloseButtonClicked, so the
        /// listener decides whether to close, through ITarTolsView.Close.
        /// </summary>
        protected override void OnCancel(object sender, EventArgs e)
        {
            OnCloseButtonClicked ();
        }
        #endregion Event Handling
        #region TargetSelection Events
        private void ElementSelectedHandler()
        {
            // The selector's start selection is what gets reported, and nothing is raised before a
            // colour bar is loaded.
            PatchSelected handler = ePatchSelected;
            if ((handler != null) && (m_selector != null))
            {
                handler(m_selector.GetStartSelection());
            }
        }

        private void UpdateButtons()
        {
            // With no selector, the buttons keep whatever enabled state they already had.
            if (m_selector != null)
            {
                m_btnNext.Enabled = m_selector.CanShiftRight();
                m_btnPrevious.Enabled = m_selector.CanShiftLeft();
            }
        }
        /// <summary>
        /// Shifts the strip one step and then re-checks both buttons, because one shift can change
        /// whether either direction is still possible.
        /// </summary>
        private void NextButtonClicked(object sender, EventArgs e)
        {
            if (m_selector != null)
            {
                m_selector.ShiftRight();
            }
            UpdateButtons();
        }

        private void PreviousButtonClicked(object sender, EventArgs e)
        {
            if (m_selector != null)
            {
                m_selector.ShiftLeft();
            }
            UpdateButtons();
        }
        #endregion TargetSelection Events

        /// <summary>
        /// Each SetChildIndex(..., 0) at the end moves that control to the front of the z-order, so
        /// m_lblClose, moved last, ends up on top of the others.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgTarTols));
            this.m_pnlPressInkWells = new PnlPressInkWells();
            this.m_targetSelection = new SeriesHolderUserControl();
            this.m_btnPrevious = new BtnScrollLeft();
            this.m_btnNext = new BtnScrollRight();
            this.m_lblColorNameLibrary = new ScalableLabel();
            this.m_pnlTarTolData = new ATSIICore.UI.TargetDetailPanels.PnlTarTolData();
            this.m_lblPatchType = new ScalableLabel();
            this.m_pnlWideToleranceFront = new PnlWideToleranceSmall();
            this.m_pnlWideToleranceBack = new PnlWideToleranceSmall();
            this.m_btnSave = new BtnKeyDoubleWidthGray();
            this.SuspendLayout();
            // 
            // m_pnlPressInkWells
            // 
            resources.ApplyResources(this.m_pnlPressInkWells, "m_pnlPressInkWells");
            this.m_pnlPressInkWells.BackColor = Color.FromArgb(205, 205, 205);
            this.m_pnlPressInkWells.BackGroundImageSelected = null;
            this.m_pnlPressInkWells.BackGroundImageUnSelected = null;
            this.m_pnlPressInkWells.Name = "m_pnlPressInkWells";
            this.m_pnlPressInkWells.Selected = false;
            this.m_pnlPressInkWells.InkWellClicked += new PnlPressInkWells.InkWellClickedDelegate(InkWellClickedFired);
            // 
            // m_targetSelection
            // 
            resources.ApplyResources(this.m_targetSelection, "m_targetSelection");
            this.m_targetSelection.BackColor = Color.FromArgb(205, 205, 205);
            this.m_targetSelection.BackGroundImageSelected = null;
            this.m_targetSelection.BackGroundImageUnSelected = null;
            this.m_targetSelection.ForeColor = Color.FromArgb(205, 205, 205);
            this.m_targetSelection.Name = "m_targetSelection";
            this.m_targetSelection.Selected = false;
            this.m_targetSelection.eElementSelected += new SeriesHolderUserControl.ElementSelected(ElementSelectedHandler);
            // 
            // m_btnPrevious
            // 
            resources.ApplyResources(this.m_btnPrevious, "m_btnPrevious");
            this.m_btnPrevious.BackColor = Color.FromArgb(205, 205, 205);
            this.m_btnPrevious.Icon = null;
            this.m_btnPrevious.IconLocation = new Point(0, 0);
            this.m_btnPrevious.IconSize = new Size(0, 0);
            this.m_btnPrevious.InActive = false;
            this.m_btnPrevious.Name = "m_btnPrevious";
            this.m_btnPrevious.Selected = false;
            this.m_btnPrevious.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnPrevious.AlraLioFontSize = AlraLio.UI.EFontSize.TargetValue18;
            this.m_btnPrevious.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnPrevious.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
            this.m_btnPrevious.Click += new EventHandler(PreviousButtonClicked);
            // 
            // m_btnNext
            // 
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.BackColor = Color.FromArgb(205, 205, 205);
            this.m_btnNext.Icon = null;
            this.m_btnNext.IconLocation = new Point(0, 0);
            this.m_btnNext.IconSize = new Size(0, 0);
            this.m_btnNext.InActive = false;
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Selected = false;
            this.m_btnNext.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnNext.AlraLioFontSize = AlraLio.UI.EFontSize.TargetValue18;
            this.m_btnNext.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnNext.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
            this.m_btnNext.Click += new EventHandler(NextButtonClicked);
            // 
            // m_lblColorNameLibrary
            // 
            resources.ApplyResources(this.m_lblColorNameLibrary, "m_lblColorNameLibrary");
            this.m_lblColorNameLibrary.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblColorNameLibrary.BorderColor = Color.Red;
            this.m_lblColorNameLibrary.CausesValidation = false;
            this.m_lblColorNameLibrary.ForeColor = Color.Black;
            this.m_lblColorNameLibrary.Name = "m_lblColorNameLibrary";
            this.m_lblColorNameLibrary.PaintBorder = false;
            this.m_lblColorNameLibrary.AlraLioFontSize = AlraLio.UI.EFontSize.TargetValue20;
            this.m_lblColorNameLibrary.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
            // 
            // m_pnlTarTolData
            // 
            resources.ApplyResources(this.m_pnlTarTolData, "m_pnlTarTolData");
            this.m_pnlTarTolData.BackColor = Color.FromArgb(205, 205, 205);
            this.m_pnlTarTolData.BackGroundImageSelected = null;
            this.m_pnlTarTolData.BackGroundImageUnSelected = null;
            this.m_pnlTarTolData.Name = "m_pnlTarTolData";
            this.m_pnlTarTolData.Selected = false;
            // 
            // m_lblPatchType
            // 
            resources.ApplyResources(this.m_lblPatchType, "m_lblPatchType");
            this.m_lblPatchType.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblPatchType.BorderColor = Color.Red;
            this.m_lblPatchType.CausesValidation = false;
            this.m_lblPatchType.ForeColor = Color.Black;
            this.m_lblPatchType.Name = "m_lblPatchType";
            this.m_lblPatchType.PaintBorder = false;
            this.m_lblPatchType.AlraLioFontSize = AlraLio.UI.EFontSize.TargetValue20;
            this.m_lblPatchType.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
            // 
            // m_pnlWideToleranceFront
            // 
            resources.ApplyResources(this.m_pnlWideToleranceFront, "m_pnlWideToleranceFront");
            this.m_pnlWideToleranceFront.BackColor = Color.FromArgb(205, 205, 205);
            this.m_pnlWideToleranceFront.BackGroundImageSelected = null;
            this.m_pnlWideToleranceFront.BackGroundImageUnSelected = null;
            this.m_pnlWideToleranceFront.Name = "m_pnlWideToleranceFront";
            this.m_pnlWideToleranceFront.Selected = false;
            // 
            // m_pnlWideToleranceBack
            // 
            resources.ApplyResources(this.m_pnlWideToleranceBack, "m_pnlWideToleranceBack");
            this.m_pnlWideToleranceBack.BackColor = Color.FromArgb(205, 205, 205);
            this.m_pnlWideToleranceBack.BackGroundImageSelected = null;
            this.m_pnlWideToleranceBack.BackGroundImageUnSelected = null;
            this.m_pnlWideToleranceBack.Name = "m_pnlWideToleranceBack";
            this.m_pnlWideToleranceBack.Selected = false;
            // 
            // m_btnSave
            // 
            resources.ApplyResources(this.m_btnSave, "m_btnSave");
            this.m_btnSave.BackColor = Color.Transparent;
            this.m_btnSave.Icon = null;
            this.m_btnSave.IconLocation = new Point(0, 0);
            this.m_btnSave.IconSize = new Size(0, 0);
            this.m_btnSave.InActive = false;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Selected = false;
            this.m_btnSave.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.TargetValue28;
            this.m_btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnSave.AlraLioFontType = AlraLio.UI.EFontType.Tahoma;
            this.m_btnSave.Click += OnSaveButtonClicked;
            // 
            // DlgTarTols
            // 
            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_pnlWideToleranceBack);
            this.Controls.Add(this.m_pnlWideToleranceFront);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(m_lblPatchType);
            this.Controls.Add(this.m_btnNext);
            this.Controls.Add(this.m_btnPrevious);
            this.Controls.Add(this.m_targetSelection);
            this.Controls.Add(this.m_pnlTarTolData);
            this.Controls.Add(this.m_lblColorNameLibrary);
            this.Controls.Add(this.m_pnlPressInkWells);
            this.Name = "DlgTarTols";
            this.ShowHelpButton = true;
            this.SizeOfDialog = new Size(1240, 860);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_pnlPressInkWells, 0);
            this.Controls.SetChildIndex(this.m_lblColorNameLibrary, 0);
            this.Controls.SetChildIndex(this.m_pnlTarTolData, 0);
            this.Controls.SetChildIndex(this.m_targetSelection, 0);
            this.Controls.SetChildIndex(this.m_btnPrevious, 0);
            this.Controls.SetChildIndex(this.m_btnNext, 0);
            this.Controls.SetChildIndex(m_lblPatchType, 0);
            this.Controls.SetChildIndex(this.m_btnSave, 0);
            this.Controls.SetChildIndex(this.m_pnlWideToleranceFront, 0);
            this.Controls.SetChildIndex(this.m_pnlWideToleranceBack, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Selected is reset in finally so the save button goes back to unselected even if the
        /// handler throws; with no handler attached, it is left as it is.
        /// </summary>
        private void OnSaveButtonClicked(object sender, EventArgs e)
        {
            Action handler = SaveButtonClicked;
            if (handler != null)
            {
                try
                {
                    handler();
                }
                finally
                {
                    m_btnSave.Selected = false;
                }
            }
        }

        #region ITarTolsView

        /// <summary>
        /// Explicit implementation, so Close through the view interface goes straight to the form's
        /// own Close.
        /// </summary>
        void ITarTolsView.Close()
        {
            base.Close();
        }

        #endregion
    }
}
