/*
 * Implements a WinForms dialog that shows a press's ink wells next to a library list and an ink
 * list. It is a passive view. A caller fills the lists and the ink-well panel through the Load,
 * Set and Enable methods, and the dialog reports each user action outward as an event without
 * changing any data itself. Choosing a library raises LibrarySelected with the selected item's
 * text, then SelectedLibraryChanged. Clicking a well raises InkWellClicked, then
 * InkWellSelectionChanged. The public constructor builds and wires every control through
 * InitializeComponent before the other members can be used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI;
using AlraLio.UI.Enums;
using ATSIICore;
using ATSIICore.Help;
using AlraLio.Help.UI;
using AlraLio.Utility;

namespace ATSII
{
    #region Event Delegates

    /// <summary>
    /// Implements ISaveTargetToLibraryView and ILibrariesView. The members under the ILibrariesView
    /// region let library code refresh and select libraries without touching the list box directly.
    /// </summary>
    public class DlgInkWells : DlgTemplate, SaveToLibrary.ISaveTargetToLibraryView, Libraries.ILibrariesView
    {
        private CtrlScalableListBox m_ctrllstbxLibrary;
        private BtnMoveLeft m_btnMoveLeft;
        private BtnMoveRight m_btnMoveRight;
        private BtnDelete m_btnDelete;
        private BtnSwap m_btnSwap;
        private BtnReset m_btnReset;
        private ScalableLabel m_lblMove;
        private ScalableLabel m_lblSwap;
        private ScalableLabel m_lblDelete;
        private ScalableLabel m_lblReset;
        private CtrlScalableListBox m_ctrllstbxColor;
        private PnlPressInkWells m_pnlPressInkWells;
        private ScalableLabel m_lblInks;
        private ScalableLabel m_lblColorNameLibrary;
        private ScalableLabel m_lblPress;
        private ScalableLabel m_lblNameOfPressLabel;
        private BtnSaveTargetToLibrary m_btnSaveTargetToLibrary;
        private ScalableLabel scalableLabel1;
        private BtnKeyDoubleWidthGray m_btnDone;

        public delegate void                MoveLeftButtonClickedDelegate();
        public event MoveLeftButtonClickedDelegate MoveLeftButtonClicked;

        public delegate void                MoveRightButtonClickedDelegate();
        public event MoveRightButtonClickedDelegate MoveRightButtonClicked;

        public delegate void                SwapButtonClickedDelegate();
        public event SwapButtonClickedDelegate SwapButtonClicked;

        public delegate void                DeleteButtonClickedDelegate();
        public event DeleteButtonClickedDelegate DeleteButtonClicked;

        public delegate void                ResetButtonClickedDelegate();
        public event ResetButtonClickedDelegate ResetButtonClicked;

        public delegate void                LibrarySelectedDelegate(string strLibraryName);
        public event LibrarySelectedDelegate LibrarySelected;
       
        public delegate void                ColorSelectedDelegate(string strColorName);
        public event ColorSelectedDelegate  ColorSelected;

        /// <summary>
        /// bTop tells which of the panel's two rows was clicked, matching the Top and Bottom arrays
        /// passed to LoadInkWells.
        /// </summary>
        public delegate void                InkWellClickedDelegate(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop);
        public event InkWellClickedDelegate InkWellClicked;

        public delegate void                CancelButtonClickedDelegate();
        public event CancelButtonClickedDelegate CancelButtonClicked;

        public delegate void                DoneButtonClickedDelegate();
        public event DoneButtonClickedDelegate DoneButtonClicked;

        public event Action                 SaveTargetToLibraryButtonClicked;
        public event Action                 SelectedLibraryChanged;

        public string SelectedLibrary
        {
            // Reads the list box's current selection on each call rather than a cached value.
            get { return m_ctrllstbxLibrary.GetSelectedItem().ToString(); }
        }
        #endregion

        public IWin32Window ParentWindow
        {
            // Returns the dialog itself, so a caller can use it as the owner of windows it opens.
            get { return this; }
        }

        public bool SaveTargetAvailability
        {
            // Write-only: it only toggles whether the save button can be clicked.
            set { m_btnSaveTargetToLibrary.Enabled = value; }
        }

        #region Constructors and destructors

        public DlgInkWells()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this 1240x890 size replaces the 1240x860 the
            // designer code sets. The two list titles below likewise replace the designer's
            // literal titles with the resource bundle strings.
            SizeOfDialog				= new Size(1240, 890);
			m_ctrllstbxLibrary.ListBoxTitle = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("LIBRARY");
			m_ctrllstbxColor.ListBoxTitle   = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("INK");
            TitleText  = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PRESS AND INKS");

            // Called only after the size and texts are in place.
            AdjustFormToUsersResolution();

            // Help for this screen is bound to the named page and shown when the base class raises
            // eOnHelpEvent.
            AlraLio.Help.UI.HelpEvent he = ATSIICore.Help.HelpHelper.CreateHelpEvent(GetType(), this, "PT_ScreenHelp_PressInks.htm");
            eOnHelpEvent += new OnHelpEvent(he.DisplayHelpDialog);
        }

        /// <summary>
        /// Skips InitializeComponent, so every control field stays null and none of the event
        /// wiring is done.
        /// </summary>
        protected DlgInkWells(bool bDoNothing)
        {}

        #endregion

        public virtual void SetPressName(string strPressName)
        {
			m_lblNameOfPressLabel.Text = "";
			m_lblNameOfPressLabel.Text = strPressName;
        }

        public virtual void SelectLibraryIndex(int iIndex)
        {
            m_ctrllstbxLibrary.SelectListBoxIndex(iIndex);
        }

        public virtual void LoadAvailableLibraries(string[] strLibraries)
        {
            // Clearing first makes each call replace the list, not append to it. Items keep the
            // array's order, and an empty array leaves the list empty.
            ClearAvailableLibraries();
            for (int iLibraryNumber = 0; iLibraryNumber < strLibraries.Length; iLibraryNumber++)
            {
                m_ctrllstbxLibrary.AddItem(strLibraries[iLibraryNumber],EListBoxItemType.TEXT);
            }
        }

        /// <summary>
        /// Adds the IColorContainer objects themselves rather than their names. OnColorSelected
        /// later casts the selected item back to ScalableListBoxItem.
        /// </summary>
        public virtual void LoadAvailableColors(IColorContainer[] iColors)
        {
            ClearAvailableColors();

            for (int iColorIndex = 0; iColorIndex < iColors.Length; ++iColorIndex)
            {
                m_ctrllstbxColor.AddItem(iColors[iColorIndex]);
            }
        }

        public virtual void SetEnabledInkWells(bool bIsTop, bool bIsEnabled)
        {
            m_pnlPressInkWells.SetEnabledInkWells(bIsTop, bIsEnabled);
        }

        public virtual void EnableMoveLeft(bool bEnable)
        {
            m_btnMoveLeft.Enabled = bEnable;
        }

        public virtual void EnableMoveRight(bool bEnable)
        {
            m_btnMoveRight.Enabled = bEnable;
        }

        public virtual void EnableSwap(bool bEnable)
        {
            m_btnSwap.Enabled = bEnable;
        }

        public virtual void EnableDelete(bool bEnable)
        {
            m_btnDelete.Enabled = bEnable;
        }

        public virtual void EnableReset(bool bEnable)
        {
            m_btnReset.Enabled = bEnable;
        }

        /// <summary>
        /// Write-only; it sets the button's highlighted state, unlike EnableSwap, which sets
        /// whether it can be clicked.
        /// </summary>
        public virtual bool SwapSelected
        {
            set { m_btnSwap.Selected = value; }
        }

        public virtual bool DeleteSelected
        {
            set { m_btnDelete.Selected = value; }
        }
        public event GenericEventHandler InkWellSelectionChanged;

        public InkWellInfo[] Selection
        {
            // Comes straight from the panel, so it reflects whatever the panel currently has
            // selected.
            get { return m_pnlPressInkWells.SelectedInkWells;  }
        }

        public virtual void LoadInkWells(int iStartInkWellTop, IColorContainer[] inkDescriptorsTop, int iStartInkWellBottom, IColorContainer[] inkDescriptorsBottom)
        {
            // The panel's selection is cleared after every full reload. No InkWellSelectionChanged
            // is raised for that.
            m_pnlPressInkWells.LoadInkWells(iStartInkWellTop, inkDescriptorsTop, iStartInkWellBottom, inkDescriptorsBottom);
            m_pnlPressInkWells.UnSelectAllInkWells();
        }

        public virtual void LoadInkWells(int iStartInkWell, IColorContainer[] inkDescriptors)
        {
            // Loads only the top row; the bottom row gets start 0 and a null array.
            LoadInkWells(iStartInkWell, inkDescriptors, 0, null);
        }

        /// <summary>
        /// Unlike LoadInkWells, this changes one well and leaves the current selection as it is.
        /// </summary>
        public virtual void LoadInkWell(int iInkWellNumber, bool bTop, IColorContainer inkDescriptor)
        {
            m_pnlPressInkWells.LoadInkWell(iInkWellNumber, bTop, inkDescriptor);
        }

        public virtual void SelectInkWell(int iInkwellNum, bool bTop, bool bSelect)
        {
            m_pnlPressInkWells.SelectInkWell(iInkwellNum, bTop, bSelect);
        }

        public virtual void UnSelectAllItemsInColorLibraryListBox()
        {
            m_ctrllstbxLibrary.SetAllListBoxItemsAsUnSelected();
        }

        public virtual bool SelectColorLibraryInListBox(string strLibraryName)
        {
            try
            {
                // Any exception from the search is swallowed and reported as false, the same
                // result as a name that was not found.
                return m_ctrllstbxLibrary.SearchAndDisplayBasedOn(strLibraryName, false, false, true);
            }
            catch
            {
                return false;
            }
        }

        public bool SelectColorInListBox(string strColorName)
        {
            try
            {
                // Same pattern as SelectColorLibraryInListBox, but on the ink list.
                return m_ctrllstbxColor.SearchAndDisplayBasedOn(strColorName, false, false, true);
            }
            catch
            {}

            return false;
        }

        public virtual void SetColorGroupNameAndColorName(string strColorGroupAndColorName)
        {
            m_lblColorNameLibrary.Text = strColorGroupAndColorName;
        }

        protected void ClearAvailableLibraries()
        {
            m_ctrllstbxLibrary.RemoveAllItems();
        }

        public virtual void ClearAvailableColors()
        {
            m_ctrllstbxColor.RemoveAllItems();
        }

        private void OnMoveLeftButtonClicked(object sender, System.EventArgs e)
        {
            // Copying the event to a local before the null check means a subscriber removed
            // between the check and the call cannot leave a null delegate to invoke. Every handler
            // below uses the same pattern.
            MoveLeftButtonClickedDelegate theDelegate = MoveLeftButtonClicked;
            if (theDelegate != null)
            {
               theDelegate();                  
            }
        }

        private void OnMoveRightButtonClicked(object sender, System.EventArgs e)
        {
            MoveRightButtonClickedDelegate theDelegate = MoveRightButtonClicked;
            if (theDelegate != null)
            {
                theDelegate();
            }
        }

        private void OnSwapButtonClicked(object sender, System.EventArgs e)
        {
            SwapButtonClickedDelegate theDelegate = SwapButtonClicked;
            if (theDelegate != null)
            {
                theDelegate();
            }
        }

        private void OnDeleteButtonClicked(object sender, System.EventArgs e)
        {
            DeleteButtonClickedDelegate theDelegate = DeleteButtonClicked;
            if (theDelegate != null)
            {
                theDelegate();
            }
        }

        private void OnResetButtonClicked(object sender, System.EventArgs e)
        {
            ResetButtonClickedDelegate theDelegate = ResetButtonClicked;
            if (theDelegate != null)
            {
                theDelegate();
            }
        }

        /// <summary>
        /// Called both by the list box and by the LibrarySelection setter, which passes null
        /// arguments; neither argument is used.
        /// </summary>
        private void OnLibrarySelected(object sender, System.EventArgs e)
        {
            LibrarySelectedDelegate theDelegate = LibrarySelected;
            if (theDelegate != null)
            {
                theDelegate(m_ctrllstbxLibrary.GetSelectedItem().ToString());
            }
            // Raised whether or not LibrarySelected has subscribers, and always after it.
            SelectedLibraryChanged?.Invoke();
        }

        private void OnColorSelected(object sender, System.EventArgs e)
        {
            ColorSelectedDelegate theDelegate = ColorSelected;
            if (theDelegate != null)
            {
                // Throws InvalidCastException if the selected item is not a ScalableListBoxItem.
                theDelegate(((ScalableListBoxItem) m_ctrllstbxColor.GetSelectedItem()).ToString());
            }
        }

        /// <summary>
        /// Wired to the panel's InkWellClicked. InkWellSelectionChanged is raised after the click
        /// subscribers have run, even when there are none, so its listeners can read Selection
        /// after those subscribers have finished.
        /// </summary>
        protected void OnInkWellClicked(int iInkWellNumber, string strColorName, string strColorGroupName, bool bTop)
        {
            InkWellClickedDelegate theDelegate = InkWellClicked;
            if (theDelegate != null)
            {
                theDelegate(iInkWellNumber, strColorName, strColorGroupName, bTop);
            }
            GenericEventHandlerHelper.FireEvent(InkWellSelectionChanged);
            return;
        }

        private void OnCancelButtonClicked()
        {
            CancelButtonClickedDelegate theDelegate = CancelButtonClicked;
            if (theDelegate != null)
            {
                theDelegate();
            }
        }

        /// <summary>
        /// Routes the template's cancel action to CancelButtonClicked only; base.OnCancel is not
        /// called.
        /// </summary>
        protected override void OnCancel(object sender, EventArgs e)
        {
            OnCancelButtonClicked();
        }

        /// <summary>
        /// The button's Selected state is reset in finally, so it clears even if a subscriber
        /// throws. With no subscriber, Selected is not touched.
        /// </summary>
        private void OnDoneButtonClicked(object sender, System.EventArgs e)
        {
            DoneButtonClickedDelegate theDelegate = DoneButtonClicked;
            if (theDelegate != null)
            {            
                try
                {
                    theDelegate();
                }
                finally
                {
                    m_btnDone.Selected = false;
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code: it creates the controls, applies layout resources and attaches each click
        /// or selection handler. The final SetChildIndex calls each move a control to index 0, so
        /// the last one moved ends up in front.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgInkWells));
            this.m_ctrllstbxLibrary = new CtrlScalableListBox();
            this.m_btnMoveLeft = new BtnMoveLeft();
            this.m_btnMoveRight = new BtnMoveRight();
            this.m_btnDelete = new BtnDelete();
            this.m_btnSwap = new BtnSwap();
            this.m_btnReset = new BtnReset();
            this.m_lblMove = new ScalableLabel();
            this.m_lblSwap = new ScalableLabel();
            this.m_lblDelete = new ScalableLabel();
            this.m_lblReset = new ScalableLabel();
            this.m_ctrllstbxColor = new CtrlScalableListBox();
            this.m_pnlPressInkWells = new PnlPressInkWells();
            this.m_lblInks = new ScalableLabel();
            this.m_lblColorNameLibrary = new ScalableLabel();
            this.m_btnDone = new BtnKeyDoubleWidthGray();
            this.m_lblPress = new ScalableLabel();
            this.m_lblNameOfPressLabel = new ScalableLabel();
            this.m_btnSaveTargetToLibrary = new BtnSaveTargetToLibrary();
            this.scalableLabel1 = new ScalableLabel();
            this.SuspendLayout();
            // 
            // m_ctrllstbxLibrary
            // 
            resources.ApplyResources(this.m_ctrllstbxLibrary, "m_ctrllstbxLibrary");
            this.m_ctrllstbxLibrary.BackColor = Color.FromArgb(205, 205, 205);
            this.m_ctrllstbxLibrary.BackGroundImageSelected = null;
            this.m_ctrllstbxLibrary.BackGroundImageUnSelected = null;
            this.m_ctrllstbxLibrary.FindComponentsLocation = new Point(352, 14);
            this.m_ctrllstbxLibrary.ForeColor = Color.Black;
            this.m_ctrllstbxLibrary.ListBoxTitle = "LIBRARY";
            this.m_ctrllstbxLibrary.Name = "m_ctrllstbxLibrary";
            this.m_ctrllstbxLibrary.PageComponentsLocation = new Point(352, 125);
            this.m_ctrllstbxLibrary.Selected = false;
            this.m_ctrllstbxLibrary.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnLibrarySelected);
            // 
            // m_btnMoveLeft
            // 
            resources.ApplyResources(this.m_btnMoveLeft, "m_btnMoveLeft");
            this.m_btnMoveLeft.BackColor = Color.Transparent;
            this.m_btnMoveLeft.Icon = null;
            this.m_btnMoveLeft.IconLocation = new Point(0, 0);
            this.m_btnMoveLeft.IconSize = new Size(0, 0);
            this.m_btnMoveLeft.InActive = false;
            this.m_btnMoveLeft.Name = "m_btnMoveLeft";
            this.m_btnMoveLeft.Selected = false;
            this.m_btnMoveLeft.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnMoveLeft.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnMoveLeft.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnMoveLeft.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnMoveLeft.Click += new EventHandler(this.OnMoveLeftButtonClicked);
            // 
            // m_btnMoveRight
            // 
            resources.ApplyResources(this.m_btnMoveRight, "m_btnMoveRight");
            this.m_btnMoveRight.BackColor = Color.Transparent;
            this.m_btnMoveRight.Icon = null;
            this.m_btnMoveRight.IconLocation = new Point(0, 0);
            this.m_btnMoveRight.IconSize = new Size(0, 0);
            this.m_btnMoveRight.InActive = false;
            this.m_btnMoveRight.Name = "m_btnMoveRight";
            this.m_btnMoveRight.Selected = false;
            this.m_btnMoveRight.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnMoveRight.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnMoveRight.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnMoveRight.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnMoveRight.Click += new EventHandler(this.OnMoveRightButtonClicked);
            // 
            // m_btnDelete
            // 
            resources.ApplyResources(this.m_btnDelete, "m_btnDelete");
            this.m_btnDelete.BackColor = Color.Transparent;
            this.m_btnDelete.Icon = null;
            this.m_btnDelete.IconLocation = new Point(0, 0);
            this.m_btnDelete.IconSize = new Size(0, 0);
            this.m_btnDelete.InActive = false;
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Selected = false;
            this.m_btnDelete.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnDelete.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnDelete.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnDelete.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnDelete.Click += new EventHandler(this.OnDeleteButtonClicked);
            // 
            // m_btnSwap
            // 
            resources.ApplyResources(this.m_btnSwap, "m_btnSwap");
            this.m_btnSwap.BackColor = Color.Transparent;
            this.m_btnSwap.Icon = null;
            this.m_btnSwap.IconLocation = new Point(0, 0);
            this.m_btnSwap.IconSize = new Size(0, 0);
            this.m_btnSwap.InActive = false;
            this.m_btnSwap.Name = "m_btnSwap";
            this.m_btnSwap.Selected = false;
            this.m_btnSwap.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnSwap.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnSwap.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnSwap.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnSwap.Click += new EventHandler(this.OnSwapButtonClicked);
            // 
            // m_btnReset
            // 
            resources.ApplyResources(this.m_btnReset, "m_btnReset");
            this.m_btnReset.BackColor = Color.Transparent;
            this.m_btnReset.Icon = null;
            this.m_btnReset.IconLocation = new Point(0, 0);
            this.m_btnReset.IconSize = new Size(0, 0);
            this.m_btnReset.InActive = false;
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Selected = false;
            this.m_btnReset.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnReset.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnReset.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnReset.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnReset.Click += new EventHandler(this.OnResetButtonClicked);
            // 
            // m_lblMove
            // 
            resources.ApplyResources(this.m_lblMove, "m_lblMove");
            this.m_lblMove.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblMove.BorderColor = Color.Red;
            this.m_lblMove.CausesValidation = false;
            this.m_lblMove.ForeColor = Color.Black;
            this.m_lblMove.Name = "m_lblMove";
            this.m_lblMove.PaintBorder = false;
            this.m_lblMove.AlraLioFontSize = EFontSize.SMALL;
            this.m_lblMove.AlraLioFontStyle = EFontStyle.BOLD;
            this.m_lblMove.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_lblSwap
            // 
            resources.ApplyResources(this.m_lblSwap, "m_lblSwap");
            this.m_lblSwap.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblSwap.BorderColor = Color.Red;
            this.m_lblSwap.CausesValidation = false;
            this.m_lblSwap.ForeColor = Color.Black;
            this.m_lblSwap.Name = "m_lblSwap";
            this.m_lblSwap.PaintBorder = false;
            this.m_lblSwap.AlraLioFontSize = EFontSize.SMALL;
            this.m_lblSwap.AlraLioFontStyle = EFontStyle.BOLD;
            this.m_lblSwap.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_lblDelete
            // 
            resources.ApplyResources(this.m_lblDelete, "m_lblDelete");
            this.m_lblDelete.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblDelete.BorderColor = Color.Red;
            this.m_lblDelete.CausesValidation = false;
            this.m_lblDelete.ForeColor = Color.Black;
            this.m_lblDelete.Name = "m_lblDelete";
            this.m_lblDelete.PaintBorder = false;
            this.m_lblDelete.AlraLioFontSize = EFontSize.SMALL;
            this.m_lblDelete.AlraLioFontStyle = EFontStyle.BOLD;
            this.m_lblDelete.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_lblReset
            // 
            resources.ApplyResources(this.m_lblReset, "m_lblReset");
            this.m_lblReset.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblReset.BorderColor = Color.Red;
            this.m_lblReset.CausesValidation = false;
            this.m_lblReset.ForeColor = Color.Black;
            this.m_lblReset.Name = "m_lblReset";
            this.m_lblReset.PaintBorder = false;
            this.m_lblReset.AlraLioFontSize = EFontSize.SMALL;
            this.m_lblReset.AlraLioFontStyle = EFontStyle.BOLD;
            this.m_lblReset.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_ctrllstbxColor
            // 
            resources.ApplyResources(this.m_ctrllstbxColor, "m_ctrllstbxColor");
            this.m_ctrllstbxColor.BackColor = Color.FromArgb(205, 205, 205);
            this.m_ctrllstbxColor.BackGroundImageSelected = null;
            this.m_ctrllstbxColor.BackGroundImageUnSelected = null;
            this.m_ctrllstbxColor.FindComponentsLocation = new Point(352, 14);
            this.m_ctrllstbxColor.ForeColor = Color.Black;
            this.m_ctrllstbxColor.ListBoxTitle = "INK";
            this.m_ctrllstbxColor.Name = "m_ctrllstbxColor";
            this.m_ctrllstbxColor.PageComponentsLocation = new Point(352, 124);
            this.m_ctrllstbxColor.Selected = false;
            this.m_ctrllstbxColor.ListBoxItemSelected += new CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnColorSelected);
            // 
            // m_pnlPressInkWells
            // 
            resources.ApplyResources(this.m_pnlPressInkWells, "m_pnlPressInkWells");
            this.m_pnlPressInkWells.BackColor = Color.FromArgb(205, 205, 205);
            this.m_pnlPressInkWells.BackGroundImageSelected = null;
            this.m_pnlPressInkWells.BackGroundImageUnSelected = null;
            this.m_pnlPressInkWells.Name = "m_pnlPressInkWells";
            this.m_pnlPressInkWells.Selected = false;
            this.m_pnlPressInkWells.InkWellClicked += new PnlPressInkWells.InkWellClickedDelegate(this.OnInkWellClicked);
            // 
            // m_lblInks
            // 
            resources.ApplyResources(this.m_lblInks, "m_lblInks");
            this.m_lblInks.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblInks.BorderColor = Color.Red;
            this.m_lblInks.CausesValidation = false;
            this.m_lblInks.ForeColor = Color.Black;
            this.m_lblInks.Name = "m_lblInks";
            this.m_lblInks.PaintBorder = false;
            this.m_lblInks.AlraLioFontSize = EFontSize.EXTRA_LARGE;
            this.m_lblInks.AlraLioFontType = EFontType.DEFAULT;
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
            this.m_lblColorNameLibrary.AlraLioFontSize = EFontSize.MEDIUM;
            this.m_lblColorNameLibrary.AlraLioFontStyle = EFontStyle.BOLD;
            this.m_lblColorNameLibrary.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_btnDone
            // 
            resources.ApplyResources(this.m_btnDone, "m_btnDone");
            this.m_btnDone.BackColor = Color.Transparent;
            this.m_btnDone.Icon = null;
            this.m_btnDone.IconLocation = new Point(0, 0);
            this.m_btnDone.IconSize = new Size(0, 0);
            this.m_btnDone.InActive = false;
            this.m_btnDone.Name = "m_btnDone";
            this.m_btnDone.Selected = false;
            this.m_btnDone.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnDone.AlraLioFontSize = EFontSize.LARGE;
            this.m_btnDone.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnDone.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnDone.Click += new EventHandler(this.OnDoneButtonClicked);
            // 
            // m_lblPress
            // 
            resources.ApplyResources(this.m_lblPress, "m_lblPress");
            this.m_lblPress.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblPress.BorderColor = Color.Red;
            this.m_lblPress.CausesValidation = false;
            this.m_lblPress.ForeColor = Color.Black;
            this.m_lblPress.Name = "m_lblPress";
            this.m_lblPress.PaintBorder = false;
            this.m_lblPress.AlraLioFontSize = EFontSize.EXTRA_LARGE;
            this.m_lblPress.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_lblNameOfPressLabel
            // 
            resources.ApplyResources(this.m_lblNameOfPressLabel, "m_lblNameOfPressLabel");
            this.m_lblNameOfPressLabel.BackColor = Color.FromArgb(205, 205, 205);
            this.m_lblNameOfPressLabel.BorderColor = Color.Red;
            this.m_lblNameOfPressLabel.CausesValidation = false;
            this.m_lblNameOfPressLabel.ForeColor = Color.Black;
            this.m_lblNameOfPressLabel.Name = "m_lblNameOfPressLabel";
            this.m_lblNameOfPressLabel.PaintBorder = false;
            this.m_lblNameOfPressLabel.AlraLioFontSize = EFontSize.EXTRA_LARGE;
            this.m_lblNameOfPressLabel.AlraLioFontType = EFontType.DEFAULT;
            // 
            // m_btnSaveTargetToLibrary
            // 
            resources.ApplyResources(this.m_btnSaveTargetToLibrary, "m_btnSaveTargetToLibrary");
            this.m_btnSaveTargetToLibrary.BackColor = Color.Transparent;
            this.m_btnSaveTargetToLibrary.Icon = null;
            this.m_btnSaveTargetToLibrary.IconLocation = new Point(0, 0);
            this.m_btnSaveTargetToLibrary.IconSize = new Size(0, 0);
            this.m_btnSaveTargetToLibrary.InActive = false;
            this.m_btnSaveTargetToLibrary.Name = "m_btnSaveTargetToLibrary";
            this.m_btnSaveTargetToLibrary.Selected = false;
            this.m_btnSaveTargetToLibrary.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnSaveTargetToLibrary.AlraLioFontSize = EFontSize.DEFAULT;
            this.m_btnSaveTargetToLibrary.AlraLioFontStyle = EFontStyle.REGULAR;
            this.m_btnSaveTargetToLibrary.AlraLioFontType = EFontType.DEFAULT;
            this.m_btnSaveTargetToLibrary.Click += new EventHandler(this.m_btnSaveTargetToLibrary_Click);
            // 
            // scalableLabel1
            // 
            resources.ApplyResources(this.scalableLabel1, "scalableLabel1");
            this.scalableLabel1.BackColor = Color.FromArgb(205, 205, 205);
            this.scalableLabel1.BorderColor = Color.Red;
            this.scalableLabel1.CausesValidation = false;
            this.scalableLabel1.ForeColor = Color.Black;
            this.scalableLabel1.Name = "scalableLabel1";
            this.scalableLabel1.PaintBorder = false;
            this.scalableLabel1.AlraLioFontSize = EFontSize.SMALL;
            this.scalableLabel1.AlraLioFontStyle = EFontStyle.BOLD;
            this.scalableLabel1.AlraLioFontType = EFontType.DEFAULT;
            // 
            // DlgInkWells
            // 
            this.CancelMode = true;
            resources.ApplyResources(this, "$this");
            this.CloseMode = false;
            this.Controls.Add(this.scalableLabel1);
            this.Controls.Add(this.m_btnSaveTargetToLibrary);
            this.Controls.Add(this.m_lblNameOfPressLabel);
            this.Controls.Add(this.m_btnDone);
            this.Controls.Add(this.m_lblColorNameLibrary);
            this.Controls.Add(this.m_lblInks);
            this.Controls.Add(this.m_pnlPressInkWells);
            this.Controls.Add(this.m_ctrllstbxColor);
            this.Controls.Add(this.m_lblReset);
            this.Controls.Add(this.m_lblMove);
            this.Controls.Add(this.m_btnReset);
            this.Controls.Add(this.m_btnSwap);
            this.Controls.Add(this.m_btnDelete);
            this.Controls.Add(this.m_btnMoveRight);
            this.Controls.Add(this.m_btnMoveLeft);
            this.Controls.Add(this.m_ctrllstbxLibrary);
            this.Controls.Add(this.m_lblSwap);
            this.Controls.Add(this.m_lblDelete);
            this.Controls.Add(this.m_lblPress);
            this.Name = "DlgInkWells";
            this.ShowHelpButton = true;
            this.SizeOfDialog = new Size(1240, 860);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_lblCancel, 0);
            this.Controls.SetChildIndex(this.m_lblPress, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_lblDelete, 0);
            this.Controls.SetChildIndex(this.m_lblSwap, 0);
            this.Controls.SetChildIndex(this.m_ctrllstbxLibrary, 0);
            this.Controls.SetChildIndex(this.m_btnMoveLeft, 0);
            this.Controls.SetChildIndex(this.m_btnMoveRight, 0);
            this.Controls.SetChildIndex(this.m_btnDelete, 0);
            this.Controls.SetChildIndex(this.m_btnSwap, 0);
            this.Controls.SetChildIndex(this.m_btnReset, 0);
            this.Controls.SetChildIndex(this.m_lblMove, 0);
            this.Controls.SetChildIndex(this.m_lblReset, 0);
            this.Controls.SetChildIndex(this.m_ctrllstbxColor, 0);
            this.Controls.SetChildIndex(this.m_pnlPressInkWells, 0);
            this.Controls.SetChildIndex(this.m_lblInks, 0);
            this.Controls.SetChildIndex(this.m_lblColorNameLibrary, 0);
            this.Controls.SetChildIndex(this.m_btnDone, 0);
            this.Controls.SetChildIndex(this.m_lblNameOfPressLabel, 0);
            this.Controls.SetChildIndex(this.m_btnSaveTargetToLibrary, 0);
            this.Controls.SetChildIndex(this.scalableLabel1, 0);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Unlike Done, this clears Selected whether or not anyone subscribes, and also when a
        /// subscriber throws.
        /// </summary>
        private void m_btnSaveTargetToLibrary_Click(object sender, EventArgs e)
        {
            try
            {
                SaveTargetToLibraryButtonClicked?.Invoke();
            }
            finally
            {
                m_btnSaveTargetToLibrary.Selected = false;               
            }
        }
        #region ILibrariesView Members

        public void UpdateLibraries(string[] libraries)
        {
            // Replaces the whole list with the given names.
            LoadAvailableLibraries(libraries);
        }

        public string LibrarySelection
        {
            set 
            { 
                m_ctrllstbxLibrary.SelectListBoxObject(value);
                // Calling the handler directly gives listeners the same LibrarySelected and
                // SelectedLibraryChanged events they would get from a user's choice.
                OnLibrarySelected(null, null);
            }
        }

        #endregion
    }
}
