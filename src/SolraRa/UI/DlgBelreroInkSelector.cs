/*
 * Dialog that shows a colour library control and a label explaining which ink-well entry was
 * invalid. Callers reach the library through GetColorLibraryUserControl. SetInvalidParameterInfo
 * stores the bad library, colour and well number and rewrites the label at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;

namespace SolraRa.UI
{
    public class DlgBelreroInkSelector : DlgTemplate
    {
        private ScalableLabel m_slErrorString;
        private ColorLibrary.UI.ColorLibraryUserControl m_colorLibraryUserControl;
        private string m_strInvalidColorName;
        private string m_strInvalidColorLibrary;
        private int m_iInvalidInkWellNumber;

        #region "Private Methods"
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgBelreroInkSelector));
            this.m_colorLibraryUserControl = new ColorLibrary.UI.ColorLibraryUserControl();
            this.m_slErrorString = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            this.m_lblClose.Location = ((System.Drawing.Point)(resources.GetObject("m_lblClose.Location")));
            this.m_lblClose.Name = "m_lblClose";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_colorLibraryUserControl
            // 
            this.m_colorLibraryUserControl.AccessibleDescription = resources.GetString("m_colorLibraryUserControl.AccessibleDescription");
            this.m_colorLibraryUserControl.AccessibleName = resources.GetString("m_colorLibraryUserControl.AccessibleName");
            this.m_colorLibraryUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_colorLibraryUserControl.Anchor")));
            this.m_colorLibraryUserControl.AutoScroll = ((bool)(resources.GetObject("m_colorLibraryUserControl.AutoScroll")));
            this.m_colorLibraryUserControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_colorLibraryUserControl.AutoScrollMargin")));
            this.m_colorLibraryUserControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_colorLibraryUserControl.AutoScrollMinSize")));
            this.m_colorLibraryUserControl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_colorLibraryUserControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorLibraryUserControl.BackgroundImage")));
            this.m_colorLibraryUserControl.BackGroundImageSelected = null;
            this.m_colorLibraryUserControl.BackGroundImageUnSelected = null;
            this.m_colorLibraryUserControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_colorLibraryUserControl.Dock")));
            this.m_colorLibraryUserControl.Enabled = ((bool)(resources.GetObject("m_colorLibraryUserControl.Enabled")));
            this.m_colorLibraryUserControl.Font = ((System.Drawing.Font)(resources.GetObject("m_colorLibraryUserControl.Font")));
            this.m_colorLibraryUserControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_colorLibraryUserControl.ImeMode")));
            this.m_colorLibraryUserControl.Location = ((System.Drawing.Point)(resources.GetObject("m_colorLibraryUserControl.Location")));
            this.m_colorLibraryUserControl.Name = "m_colorLibraryUserControl";
            this.m_colorLibraryUserControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_colorLibraryUserControl.RightToLeft")));
            this.m_colorLibraryUserControl.Selected = false;
            this.m_colorLibraryUserControl.Size = ((System.Drawing.Size)(resources.GetObject("m_colorLibraryUserControl.Size")));
            this.m_colorLibraryUserControl.TabIndex = ((int)(resources.GetObject("m_colorLibraryUserControl.TabIndex")));
            this.m_colorLibraryUserControl.Visible = ((bool)(resources.GetObject("m_colorLibraryUserControl.Visible")));
            // 
            // m_slErrorString
            // 
            this.m_slErrorString.AccessibleDescription = resources.GetString("m_slErrorString.AccessibleDescription");
            this.m_slErrorString.AccessibleName = resources.GetString("m_slErrorString.AccessibleName");
            this.m_slErrorString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_slErrorString.Anchor")));
            this.m_slErrorString.AutoSize = ((bool)(resources.GetObject("m_slErrorString.AutoSize")));
            this.m_slErrorString.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(205)), ((System.Byte)(205)), ((System.Byte)(205)));
            this.m_slErrorString.BorderColor = System.Drawing.Color.Red;
            this.m_slErrorString.CausesValidation = false;
            this.m_slErrorString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_slErrorString.Dock")));
            this.m_slErrorString.Enabled = ((bool)(resources.GetObject("m_slErrorString.Enabled")));
            this.m_slErrorString.Font = ((System.Drawing.Font)(resources.GetObject("m_slErrorString.Font")));
            this.m_slErrorString.ForeColor = System.Drawing.Color.Black;
            this.m_slErrorString.Image = ((System.Drawing.Image)(resources.GetObject("m_slErrorString.Image")));
            this.m_slErrorString.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_slErrorString.ImageAlign")));
            this.m_slErrorString.ImageIndex = ((int)(resources.GetObject("m_slErrorString.ImageIndex")));
            this.m_slErrorString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_slErrorString.ImeMode")));
            this.m_slErrorString.Location = ((System.Drawing.Point)(resources.GetObject("m_slErrorString.Location")));
            this.m_slErrorString.Name = "m_slErrorString";
            this.m_slErrorString.PaintBorder = false;
            this.m_slErrorString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_slErrorString.RightToLeft")));
            this.m_slErrorString.Size = ((System.Drawing.Size)(resources.GetObject("m_slErrorString.Size")));
            this.m_slErrorString.TabIndex = ((int)(resources.GetObject("m_slErrorString.TabIndex")));
            this.m_slErrorString.Text = resources.GetString("m_slErrorString.Text");
            this.m_slErrorString.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_slErrorString.TextAlign")));
            this.m_slErrorString.Visible = ((bool)(resources.GetObject("m_slErrorString.Visible")));
            this.m_slErrorString.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
            this.m_slErrorString.AlraLioFontType = ((AlraLio.UI.EFontType)(0));
            // 
            // DlgBelreroInkSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelMode = true;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.CloseMode = false;
            this.Controls.Add(this.m_slErrorString);
            this.Controls.Add(this.m_colorLibraryUserControl);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DlgBelreroInkSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeOfDialog = new System.Drawing.Size(472, 830);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TitleText = "INK SELECTOR";
            this.Controls.SetChildIndex(this.m_colorLibraryUserControl, 0);
            this.Controls.SetChildIndex(this.m_slErrorString, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.ResumeLayout(false);
        }
        #endregion

        #region "Constructor"
        public DlgBelreroInkSelector()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, so it acts on the controls and sizes already loaded
            // from resources.
            AdjustFormToUsersResolution();
        }
        #endregion

        #region "Overriden Methods"
        /// <summary>
        /// Replaces the fixed title set in InitializeComponent with the localized one before the
        /// base load runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //Internationalize
            this.TitleText = ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("INK SELECTOR");
            base.OnLoad(e);
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Returns the dialog's own control instance, so changes a caller makes to it show in the
        /// dialog.
        /// </summary>
        public ColorLibrary.UI.ColorLibraryUserControl GetColorLibraryUserControl()
        {
            return m_colorLibraryUserControl;
        }

        public void SetInvalidParameterInfo(string strColorLibrary, string strColorName, int iNumber)
        {
            m_strInvalidColorLibrary = strColorLibrary;
            m_strInvalidColorName = strColorName;
            m_iInvalidInkWellNumber = iNumber;
			UpdateInvalidEntryLabel();
        }
        #endregion

        #region "Update"         
        private void UpdateInvalidEntryLabel()
        {
			// The localized format fills {0} with the colour name, {1} with the library and {2}
			// with the well number. For example, a colour X in library L for well 3 fills in as
			// [X], [L] and 3.
			m_slErrorString.Text = string.Format(ATSII.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid color [{0}] in library [{1}] for ink well {2}.  Please select a new color."), m_strInvalidColorName, m_strInvalidColorLibrary, m_iInvalidInkWellNumber);
        }
        #endregion
    }
}
