/*
 * A two-button radio panel that lets the user choose centered or non-centered for sheet info. Both
 * buttons' Click goes to the base class's OnControlClicked, and the OnControlClickedImpl override
 * maps m_iSelectedIndex back to a button and raises CenteredButtonClicked or
 * NonCenteredButtonClicked. The owner sets each button's Selected state separately through two
 * public setters. All other appearance and layout comes from the resource file in
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII.SheetInfo.UI
{
    //--------------------------------------------------------------------------------
    ///<summary>Centered / none centered radio button panel</summary>
    //--------------------------------------------------------------------------------
    public class PnlSheetInfoCentered : ScalableRadioButtonPanel
    {
        #region Member variables

        //Controls
        private BtnCentered m_btnCentered;
        private BtnNonCentered m_btnNonCentered;

        #endregion Member variables

        #region Delegate and Events

        /// <summary>
        /// A delegate is defined in order to handle events raised by this clas.
        /// Used to handle Centered button selected.
        /// </summary>
        public delegate void CenteredButtonClickedDelegate();

        /// <summary>
        /// Handle when the centered button is clicked.
        /// </summary>
        public event CenteredButtonClickedDelegate CenteredButtonClicked;

        /// <summary>
        /// A delegate is defined in order to handle events raised by this clas.
        /// Used to handle Non Centered button selected.
        /// </summary>
        public delegate void NonCenteredButtonClickedDelegate();

        /// <summary>
        /// Handle when the None Centered button is clicked.
        /// </summary>
        public event NonCenteredButtonClickedDelegate NonCenteredButtonClicked;

        #endregion Delegates and Events

        #region Constructors

        /// <summary>
        /// Builds both buttons and applies their resource-file properties; no event is raised until
        /// one is clicked.
        /// </summary>
        public PnlSheetInfoCentered()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Set the centered button with the selected flag
        /// </summary>
        public void SetCenteredButtonAsSelected(bool bSelected)
        {
            // Only this button's flag changes; the non-centered button is left as it is, so a
            // caller that wants the two to be exclusive must set both.
            m_btnCentered.Selected = bSelected;
        }

        /// <summary>
        /// Set the none centered button with the selected flag
        /// </summary>
        public void SetNonCenteredButtonAsSelected(bool bSelected)
        {
            m_btnNonCentered.Selected = bSelected;
        }

        #endregion Public Methods

        #region protected overrides

        /// <summary>
        /// when a button is clicked.
        /// </summary>
        protected override void OnControlClickedImpl()
        {
            // m_iSelectedIndex is used as an index into Controls. NonCentered is added first and
            // Centered second, so index 0 maps to non-centered and index 1 to centered; any other
            // control at that index throws an ApplicationException with a localized message.
            if (Controls[m_iSelectedIndex] == m_btnCentered)
            {
                // user pressed on the centered button
                OnCenteredButtonClicked();
            }
            else if (Controls[m_iSelectedIndex] == m_btnNonCentered)
            {
                // user pressed on the non centered button
                OnNonCenteredButtonClicked();
            }
            else
            {
                // Not supported button
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("An invalid Button was selected"));
            }
        }
        #endregion protected overrides

        #region Private Event Handlers

        /// <summary>
        /// Fires CenteredButtonClicked event.
        /// </summary>
        private void OnCenteredButtonClicked()
        {
            // With no subscriber, a click on centered does nothing further; the non-centered
            // handler below behaves the same.
            if (CenteredButtonClicked != null)
            {
                CenteredButtonClicked();
            }
        }

        /// <summary>
        /// Fires NonCenteredButtonClicked event.
        /// </summary>
        private void OnNonCenteredButtonClicked()
        {
            if (NonCenteredButtonClicked != null)
            {
                NonCenteredButtonClicked();
            }
        }

        #endregion Private Event Handlers

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(PnlSheetInfoCentered));
            this.m_btnCentered = new BtnCentered();
            this.m_btnNonCentered = new BtnNonCentered();
            this.SuspendLayout();
            // 
            // m_btnCentered
            // 
            this.m_btnCentered.AccessibleDescription = resources.GetString("m_btnCentered.AccessibleDescription");
            this.m_btnCentered.AccessibleName = resources.GetString("m_btnCentered.AccessibleName");
            this.m_btnCentered.Anchor = ((AnchorStyles)(resources.GetObject("m_btnCentered.Anchor")));
            this.m_btnCentered.BackColor = Color.Transparent;
            this.m_btnCentered.BackgroundImage = ((Image)(resources.GetObject("m_btnCentered.BackgroundImage")));
            this.m_btnCentered.Dock = ((DockStyle)(resources.GetObject("m_btnCentered.Dock")));
            this.m_btnCentered.Enabled = ((bool)(resources.GetObject("m_btnCentered.Enabled")));
            this.m_btnCentered.Font = ((Font)(resources.GetObject("m_btnCentered.Font")));
            this.m_btnCentered.ForeColor = System.Drawing.Color.Black;
            this.m_btnCentered.ImeMode = ((ImeMode)(resources.GetObject("m_btnCentered.ImeMode")));
            this.m_btnCentered.InActive = false;
            this.m_btnCentered.Location = ((Point)(resources.GetObject("m_btnCentered.Location")));
            this.m_btnCentered.Name = "m_btnCentered";
            this.m_btnCentered.RightToLeft = ((RightToLeft)(resources.GetObject("m_btnCentered.RightToLeft")));
            this.m_btnCentered.Selected = false;
            this.m_btnCentered.Size = ((Size)(resources.GetObject("m_btnCentered.Size")));
            this.m_btnCentered.TabIndex = ((int)(resources.GetObject("m_btnCentered.TabIndex")));
            this.m_btnCentered.Text = resources.GetString("m_btnCentered.Text");
            this.m_btnCentered.TextCentered = ((bool)(resources.GetObject("m_btnCentered.TextCentered")));
            this.m_btnCentered.TextXOffset = ((int)(resources.GetObject("m_btnCentered.TextXOffset")));
            this.m_btnCentered.Visible = ((bool)(resources.GetObject("m_btnCentered.Visible")));
            this.m_btnCentered.AlraLioFontSize = AlraLio.UI.EFontSize.MediumInches;
            this.m_btnCentered.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnCentered.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
            this.m_btnCentered.Click += new System.EventHandler(this.OnControlClicked);
            // 
            // m_btnNonCentered
            // 
            this.m_btnNonCentered.AccessibleDescription = resources.GetString("m_btnNonCentered.AccessibleDescription");
            this.m_btnNonCentered.AccessibleName = resources.GetString("m_btnNonCentered.AccessibleName");
            this.m_btnNonCentered.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnNonCentered.Anchor")));
            this.m_btnNonCentered.BackColor = System.Drawing.Color.Transparent;
            this.m_btnNonCentered.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnNonCentered.BackgroundImage")));
            this.m_btnNonCentered.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnNonCentered.Dock")));
            this.m_btnNonCentered.Enabled = ((bool)(resources.GetObject("m_btnNonCentered.Enabled")));
            this.m_btnNonCentered.Font = ((System.Drawing.Font)(resources.GetObject("m_btnNonCentered.Font")));
            this.m_btnNonCentered.ForeColor = System.Drawing.Color.Black;
            this.m_btnNonCentered.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnNonCentered.ImeMode")));
            this.m_btnNonCentered.InActive = false;
            this.m_btnNonCentered.Location = ((System.Drawing.Point)(resources.GetObject("m_btnNonCentered.Location")));
            this.m_btnNonCentered.Name = "m_btnNonCentered";
            this.m_btnNonCentered.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnNonCentered.RightToLeft")));
            this.m_btnNonCentered.Selected = false;
            this.m_btnNonCentered.Size = ((System.Drawing.Size)(resources.GetObject("m_btnNonCentered.Size")));
            this.m_btnNonCentered.TabIndex = ((int)(resources.GetObject("m_btnNonCentered.TabIndex")));
            this.m_btnNonCentered.Text = resources.GetString("m_btnNonCentered.Text");
            this.m_btnNonCentered.TextCentered = ((bool)(resources.GetObject("m_btnNonCentered.TextCentered")));
            this.m_btnNonCentered.TextXOffset = ((int)(resources.GetObject("m_btnNonCentered.TextXOffset")));
            this.m_btnNonCentered.Visible = ((bool)(resources.GetObject("m_btnNonCentered.Visible")));
            this.m_btnNonCentered.AlraLioFontSize = AlraLio.UI.EFontSize.MediumInches;
            this.m_btnNonCentered.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this.m_btnNonCentered.AlraLioFontType = AlraLio.UI.EFontType.Calibri;
            this.m_btnNonCentered.Click += new System.EventHandler(this.OnControlClicked);
            // 
            // PnlSheetInfoCentered
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_btnNonCentered);
            this.Controls.Add(this.m_btnCentered);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlSheetInfoCentered";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

    }
}
