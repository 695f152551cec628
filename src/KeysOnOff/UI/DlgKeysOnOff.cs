using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.UI.Keys;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI;
using AlraLio.UI.SeriesHolder;
using AlraLio.Help.UI;

namespace ATSII.KeysOnOff.UI
{
    public partial class DlgKeysOnOff : FrmTemplate
    {
        #region Delegates

        #region PnlKeys

        public delegate void KeySelectedDelegate();
        /// <summary>
        /// This event fires whenever one of the keys gets Selected (Mouse Down).
        /// </summary>
        public event KeySelectedDelegate KeySelected;

        public delegate void KeysScrollLeftClickedDelegate();
        /// <summary>
        /// This event fires whenever the user presses the key scroll left button.
        /// </summary>
        public event KeysScrollLeftClickedDelegate KeysScrollLeftClicked;

        public delegate void KeysScrollRightClickedDelegate();
        /// <summary>
        /// This event fires whenever the user presses the key scroll right button.
        /// </summary>
        public event KeysScrollRightClickedDelegate KeysScrollRightClicked;

        #endregion

        public delegate void CancelButtonClickedDelegate();
        public event CancelButtonClickedDelegate CancelButtonClicked;

        public delegate void DoneButtonClickedDelegate();
        public event DoneButtonClickedDelegate DoneButtonClicked;

        public delegate void TurnOnButtonClickedDelegate();
        public event TurnOnButtonClickedDelegate TurnOnButtonClicked;

        public delegate void TurnOffButtonClickedDelegate();
        public event TurnOffButtonClickedDelegate TurnOffButtonClicked;

        public delegate void TurnOnAllButtonClickedDelegate();
        public event TurnOnAllButtonClickedDelegate TurnOnAllButtonClicked;

        public delegate void ApplyChangesToFutureScansDelegate(bool ApplyChangesToFutureScans);
        public event ApplyChangesToFutureScansDelegate eApplyChangesToFutureScansDelegate;

        public delegate void ApplyChangesToExistingScansDelegate(bool ApplyChangesToExistingScans);
        public event ApplyChangesToExistingScansDelegate eApplyChangesToExistingScansDelegate;

        #endregion

        public DlgKeysOnOff()
        {
            InitializeComponent();
            // Must stay after InitializeComponent, because the controls it positions are created
            // there and ApplyResources would otherwise overwrite these bounds.
            FixJapaneseLayout();
            // Set some default property values.
            this.CenterPanelVisible = true;
            this.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = true;

            //Help
            var helpEvent = HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_ManageKeys.htm");
            // The help topic name must match a page that HelpHelper can resolve for this form's
            // type.
            this.HelpAction += helpEvent.DisplayHelpDialog;

            this.CloseAction += OnCloseClicked;

            // Runs after FixJapaneseLayout and the visibility flags, so it adjusts the final fixed
            // layout.
            this.AdjustFormToUsersResolution();
            // Setup events (currently three).
            this.m_pnlKeysViewDetailed.KeysScrollLeftClicked += OnKeysScrollLeftClicked;
            this.m_pnlKeysViewDetailed.KeysScrollRightClicked += OnKeysScrollRightClicked;
            this.m_pnlKeysViewDetailed.KeySelected += OnKeySelected;
            m_pnlKeysViewGlobal.KeySelected += OnKeySelected;
            // Done after the sizes were set in FixJapaneseLayout, so centring uses the final panel
            // bounds.
            m_pnlKeysViewDetailed.CenterComponents();
            m_pnlKeysViewGlobal.CenterComponents();
        }

        /// <summary>
        /// Runs right after InitializeComponent, so these fixed positions and sizes override
        /// whatever the resource file applied for every language. Both key views are 1141 wide and
        /// stacked: the global view spans y 292 to 414, and the detailed view starts exactly at
        /// 414. Move one and the other must follow.
        /// </summary>
        private void FixJapaneseLayout()
        {
            //All Languages
            this.Size = new System.Drawing.Size(1192, 760);
            //*** First Block of Key Thumbs
            m_pnlKeysViewGlobal.Location = new System.Drawing.Point(26, 292);
            m_pnlKeysViewGlobal.Size = new System.Drawing.Size(1141, 122);
            m_pnlKeysViewDetailed.Location = new System.Drawing.Point(26, 414);
            m_pnlKeysViewDetailed.Size = new System.Drawing.Size(1141, 131);

            //** Moved to the right so JA will fit
            this.m_lblApplyChangesToFutureScans.Location = new System.Drawing.Point(79, 544);
            this.m_lblApplyChangesToFutureScans.Size = new System.Drawing.Size(437, 50);
            this._ckbxApplyChangesToFutureScans.Location = new System.Drawing.Point(522, 560);
            this._ckbxApplyChangesToFutureScans.Size = new System.Drawing.Size(44, 44);
            this.m_lblApplyChangesToExistingScans.Location = new System.Drawing.Point(577, 544);
            this.m_lblApplyChangesToExistingScans.Size = new System.Drawing.Size(486, 50);
            this._ckbxApplyChangesToExistingScans.Location = new System.Drawing.Point(1069, 560);
            this._ckbxApplyChangesToExistingScans.Size = new System.Drawing.Size(44, 44);
            this.m_lblApplyChangesToExistingScansWarning.Location = new System.Drawing.Point(581, 600);
            this.m_lblApplyChangesToExistingScansWarning.Size = new System.Drawing.Size(482, 44);
            

            //* Moved to the right so they will fit JA
            this.m_btnTurnOn.Location = new System.Drawing.Point(384, 704);
            this.m_btnTurnOn.Size = new System.Drawing.Size(186, 44);
            this.m_btnTurnOff.Location = new System.Drawing.Point(576, 704);
            this.m_btnTurnOff.Size = new System.Drawing.Size(186, 44);
            this.m_btnTurnOnAll.Location = new System.Drawing.Point(768, 704);
            this.m_btnTurnOnAll.Size = new System.Drawing.Size(186, 44);
            this.m_btnOK.Location = new System.Drawing.Point(994, 704);
            this.m_btnOK.Size = new System.Drawing.Size(186, 44);
        }

        public virtual PnlKeysView GlobalKeysView
        {
            get { return m_pnlKeysViewGlobal; }
        }

        public virtual PnlKeysView DetailedKeysView
        {
            get { return m_pnlKeysViewDetailed; }
        }

        /// <summary>
        /// Gets the PnlPressSideInkWells
        /// </summary>
        public PnlPressSideInkWells PnlPressSideInkWells
        {
            get { return m_pnlPressSideInkWells; }
        }

        /// <summary>
        /// Only the detailed view receives the business logic; the global view is left unplugged.
        /// </summary>
        public void Plug(OneStepSelectorBusinessLogic selectorBusinessLogic)
        {
            m_pnlKeysViewDetailed.Plug(selectorBusinessLogic);
        }

        /// <summary>
        /// This is the correct way to update the status of this form after Sets are known,
        /// this routine updates the PnlKeysView's control states so that they are all in sync 
        /// with one another.
        /// </summary>
        public virtual void UpdateStatus()
        {
            m_pnlKeysViewDetailed.UpdateStatus();
        }

        /// <summary>
        /// Select or unselect all Ink Wells
        /// </summary>
        /// <param name="bSelect">True - select all Ink Wells, False - unselect all Ink Wells</param>
        public virtual void SelectAllInkWells(bool bSelect)
        {
            m_pnlPressSideInkWells.SelectAllInkWells(bSelect);
        }

        /// <summary>
        /// Unselect the specified ink well
        /// </summary>
        /// <param name="iInkWellNumberSelected">The ink well number to change the select status</param>
        public virtual void UnSelectUnusedInkWell(int iInkWellNumberSelected)
        {
            m_pnlPressSideInkWells.SelectInkWell(iInkWellNumberSelected, false);
        }

        /// <summary>
        /// Select or unselect the specified ink well
        /// </summary>
        /// <param name="iInkWellNumberSelected">The ink well number to change the select status</param>
        /// <param name="bSelected">True - select rhe InkWell, False - unselect the InkWell</param>
        public virtual void SelectInkWell(int iInkWellNumberSelected, bool bSelected)
        {
            // Clears every ink well first, so at most one well stays selected after this call.
            // Passing false therefore leaves no well selected at all.
            m_pnlPressSideInkWells.UnSelectAllInkWells();
            m_pnlPressSideInkWells.SelectInkWell(iInkWellNumberSelected, bSelected);
        }

        /// <summary>
        /// This routine offects the showing of the Keys shown in the Detailed Key.
        /// </summary>
        /// <param name="iStartIndex">Specifies the start key to show.</param>
        /// <param name="iEndIndex">Specifies the end key to show.</param>
        public virtual void MoveKeysSelection(int iStartIndex, int iEndIndex)
        {
            m_pnlKeysViewDetailed.MoveKeysSelection(iStartIndex, iEndIndex);
        }

        /// <summary>
        /// Enable or disable the Detailed Keys Selection Thumbs
        /// </summary>
        /// <param name="bEnable">True - Enable Detailed Keys Selection Thumbs, False - Disable Detailed Keys Selection Thumbs</param>
        public virtual void EnableKeysSelector(bool bEnable)
        {
            m_pnlKeysViewDetailed.EnableKeysSelector(bEnable);
        }

        /// <summary>
        /// Enable or disable the Scroll Left Button in the Detailed Keys Selection Space
        /// </summary>
        /// <param name="bEnable">True - Enable Scroll Left Button, False - Disable Scroll Left Button</param>
        public virtual void EnableKeysScrollLeft(bool bEnable)
        {
            m_pnlKeysViewDetailed.EnableKeysScrollLeft(bEnable);
        }

        /// <summary>
        /// Enable or disable the Scroll Right Button in the Detailed Keys Selection Space
        /// </summary>
        /// <param name="bEnable">True - Enable Scroll Right Button, False - Disable Scroll Right Button</param>
        public virtual void EnableKeysScrollRight(bool bEnable)
        {
            m_pnlKeysViewDetailed.EnableKeysScrollRight(bEnable);
        }

        /// <summary>
        /// Enable or disable the Turn On Button
        /// </summary>
        /// <param name="bEnable">True - Enable Turn On Button, False - Disable Turn On Button</param>
        public virtual void EnableTurnOn(bool bEnable)
        {
            m_btnTurnOn.Enabled = bEnable;
        }

        /// <summary>
        /// Enable or disable the Turn Off Button
        /// </summary>
        /// <param name="bEnable">True - Enable Turn Off Button, False - Disable Turn Off Button</param>
        public virtual void EnableTurnOff(bool bEnable)
        {
            m_btnTurnOff.Enabled = bEnable;
        }

        /// <summary>
        /// Enable or disable the Turn On All Button
        /// </summary>
        /// <param name="bEnable">True - Enable Turn On All Button, False - Disable Turn On All Button</param>
        public virtual void EnableTurnOnAll(bool bEnable)
        {
            m_btnTurnOnAll.Enabled = bEnable;
        }

        /// <summary>
        /// Despite the name, this sets the checked state of the future-scans box, not whether it is
        /// enabled. It is write-only.
        /// </summary>
        public virtual bool ApplyChangesToFutureScansEnable
        {
            set { _ckbxApplyChangesToFutureScans.IsChecked = value; }
        }
        /// <summary>
        /// Hides or shows the checkbox together with its label so the two never get out of step.
        /// The existing-scans warning label is not affected.
        /// </summary>
        public virtual bool ApplyChangesToFutureScansVisible
        {
            set
            {
                _ckbxApplyChangesToFutureScans.Visible = value;
                m_lblApplyChangesToFutureScans.Visible = value;
            }
        }

        /// <summary>
        /// Write-only setter for the existing-scans checkbox state. Nothing here hides that
        /// checkbox or its warning label.
        /// </summary>
        public virtual bool ApplyChangesToExistingScans
        {
            set { _ckbxApplyChangesToExistingScans.IsChecked = value; }
        }

        #region PnlKeys events

        /// <summary>
        /// Fires a KeySelected event whenever one of the keys is selected.
        /// </summary>
        private void OnKeySelected()
        {
            // The null check skips raising the event when nobody has subscribed, so the call is a
            // no-op in that case.
            if (KeySelected != null)
            {
                KeySelected();
            }
        }

        /// <summary>
        /// Fires a ScrollLeftClicked event whenever the user clicks on the ScrollLeft Btn.
        /// </summary>
        private void OnKeysScrollLeftClicked()
        {
            if (KeysScrollLeftClicked != null)
            {
                KeysScrollLeftClicked();
            }
        }

        /// <summary>
        /// Fires a ScrollRightClicked event whenever the user clicks on the ScrollRight Btn.
        /// </summary>
        private void OnKeysScrollRightClicked()
        {
            if (KeysScrollRightClicked != null)
            {
                KeysScrollRightClicked();
            }
        }

        #endregion

        /// <summary>
        /// Each press flips the button's Selected state before the event is raised, so it acts as a
        /// toggle. The cast assumes the sender is a ScalableButton, and any other sender throws.
        /// </summary>
        private void OnTurnOnButtonClicked(object sender, EventArgs e)
        {
            ((ScalableButton)(sender)).Selected = !((ScalableButton)(sender)).Selected;
            if (TurnOnButtonClicked != null)
            {
                TurnOnButtonClicked();
            }
        }

        private void OnTurnOffButtonClicked(object sender, EventArgs e)
        {
            ((ScalableButton)(sender)).Selected = !((ScalableButton)(sender)).Selected;
            if (TurnOffButtonClicked != null)
            {
                TurnOffButtonClicked();
            }
        }

        /// <summary>
        /// Wired to the Turn On All button in the designer. It toggles Selected the same way as the
        /// Turn On and Turn Off handlers.
        /// </summary>
        private void OnTurnOnAllInksButtonClicked(object sender, EventArgs e)
        {
            ((ScalableButton)(sender)).Selected = !((ScalableButton)(sender)).Selected;

            if (TurnOnAllButtonClicked != null)
            {
                TurnOnAllButtonClicked();
            }
        }

        /// <summary>
        /// DialogResult is set before subscribers run, so a DoneButtonClicked handler already sees
        /// OK. With a modal dialog, this assignment is also what closes the form.
        /// </summary>
        private void OnOKButtonClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            if (DoneButtonClicked != null)
            {
                DoneButtonClicked();
            }
        }

        /// <summary>
        /// Hooked to CloseAction in the constructor; the designer wires no Cancel button. It sets
        /// Cancel before CancelButtonClicked, mirroring the OK path.
        /// </summary>
        private void OnCloseClicked()
        {           
            this.DialogResult = DialogResult.Cancel;
            if (CancelButtonClicked != null)
            {
                CancelButtonClicked();
            }            
        }

        /// <summary>
        /// Forwards the checkbox value unchanged. This handler is attached in the designer to
        /// CheckBoxCheckedChanged.
        /// </summary>
        void OnApplyChangesToFutureScans_CheckedChanged(bool isChecked)
        {
            if (eApplyChangesToFutureScansDelegate != null)
            {
                eApplyChangesToFutureScansDelegate(isChecked);
            }
        }

        void OnApplyChangesToExistingScans_CheckedChanged(bool isChecked)
        {
            if (eApplyChangesToExistingScansDelegate != null)
            {
                eApplyChangesToExistingScansDelegate(isChecked);
            }
        }
    }
}
