/*
 * Hosts the XY position panel in a modal dialog and exposes it through the view interface. Every
 * value property forwards to the panel, so the dialog keeps no positions of its own. The Save
 * button raises eSaveFired and the template close action raises eCancelFired. Whoever subscribes,
 * such as the presenter, decides whether to set a result and close.
 */
using PressToolMessaging;
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using System.ComponentModel;


namespace ATSII.XYPosition.UI
{
    /// <summary>
    /// A Generic dialog containing XYPosition.
    /// </summary>
    public class DlgXYPosition : FrmTemplate, IXYPositionView //$CSPIN ($CSPIN_Subclass) Encapsulation
    {
        #region private type members
        private BtnActionHighlighted m_btnSave;
        private PnlXYPosition m_pnlXYPosition;
        #endregion

        #region construction/destruction
        /// <summary>
        /// The title, the visibility flags and the close handler are set after InitializeComponent,
        /// so they take precedence over anything it assigned, such as CloseVisible.
        /// </summary>
        public DlgXYPosition()
        {
            InitializeComponent();
            CloseVisible = true;
            HelpVisible = false;
            CenterPanelVisible = true;
            InfoVisible = false;
            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("COLOR BAR XY POSITION");
            // The template's close action does not end the dialog here. It goes to
            // OnCancelClicked, which only raises eCancelFired.
            CloseAction += new Action(OnCancelClicked);
            AdjustFormToUsersResolution();
        }
        #endregion

        #region form construction
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgXYPosition));
			this.m_pnlXYPosition = new PnlXYPosition();
            this.m_btnSave = new BtnActionHighlighted();

            this.SuspendLayout();

            resources.ApplyResources(this.m_pnlXYPosition, "m_pnlXYPosition");
            this.m_pnlXYPosition.BackColor = Color.FromArgb(196, 204, 210);
            this.m_pnlXYPosition.BackGroundImageSelected = null;
            this.m_pnlXYPosition.BackGroundImageUnSelected = null;
            this.m_pnlXYPosition.ColorBarGap = 0D;
            this.m_pnlXYPosition.Name = "m_pnlXYPosition";
            this.m_pnlXYPosition.Selected = false;
            this.m_pnlXYPosition.X1Position = 0D;
            this.m_pnlXYPosition.X2Position = 0D;
            this.m_pnlXYPosition.Y1Position = 0D;
            this.m_pnlXYPosition.Y2Position = 0D;

            resources.ApplyResources(this.m_btnSave, "m_btnSave");
            this.m_btnSave.BackColor = System.Drawing.Color.White;
            this.m_btnSave.ForeColor = System.Drawing.Color.White;
            this.m_btnSave.Icon = null;
            this.m_btnSave.IconLocation = new Point(0, 0);
            this.m_btnSave.IconSize = new Size(0, 0);
            this.m_btnSave.InActive = false;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Selected = false;
            this.m_btnSave.TextVerticalCentered = true;
            this.m_btnSave.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.m_btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.Medium_Large;
            this.m_btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnSave.AlraLioFontType = AlraLio.UI.EFontType.R1;
            this.m_btnSave.Click += new System.EventHandler(this.OnSaveClicked);

            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_pnlXYPosition);
            this.Name = "DlgXYPosition";
            this.Controls.SetChildIndex(this.m_pnlXYPosition, 0);
            this.Controls.SetChildIndex(this.m_btnSave, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void OnSaveClicked(object sender, EventArgs e)
        {            
			// Raises the save event and does nothing else. Validation, the dialog result and
			// closing are left to the subscriber. With no subscriber, the click only clears the
			// button's selected state.
			eSaveFired?.Invoke();
			this.m_btnSave.Selected = false;
        }

        #region IXYPositionView
        public event AlraLio.Utility.GenericEventHandler eSaveFired;
        public event AlraLio.Utility.GenericEventHandler eCancelFired;
        /// <summary>
        /// The five value properties pass straight through to the panel, so a read returns whatever
        /// the edit boxes hold at that moment.
        /// </summary>
        public double X1Position
        {
            get { return this.m_pnlXYPosition.X1Position; }
            set { this.m_pnlXYPosition.X1Position = value; }
        }
        public double X2Position
        {
            get { return this.m_pnlXYPosition.X2Position; }
            set { this.m_pnlXYPosition.X2Position = value; }
        }
        public double Y1Position
        {
            get { return this.m_pnlXYPosition.Y1Position; }
            set { this.m_pnlXYPosition.Y1Position = value; }
        }
        public double Y2Position
        {
            get { return this.m_pnlXYPosition.Y2Position; }
            set { this.m_pnlXYPosition.Y2Position = value; }
        }
        public double ColorBarGap
        {
            get { return this.m_pnlXYPosition.ColorBarGap; }
            set { this.m_pnlXYPosition.ColorBarGap = value; }
        }
        public void SetDlgResult(DialogResult result)
        {
            DialogResult = result;
        }
        /// <summary>
        /// Write-only. It shows or hides the gap edit box and its label together.
        /// </summary>
        public bool ColorBarGapVisible
        {
            set { this.m_pnlXYPosition.ColorBarVisible = value; }
        }
        /// <summary>
        /// Shows the dialog with the specified parent.
        /// </summary>
        /// <param name="parent">Any class that implements the System.Windows.Forms.IWin32Window interface and that will own the modal dialog.</param>
        /// <returns>One of the System.Windows.Forms.DialogResult values.</returns>
        DialogResult IXYPositionView.ShowDialog(IWin32Window parent)
        {
            // Inside the class, this.ShowDialog resolves to the Form method and not to this
            // explicit interface member, so the call does not recurse.
            return this.ShowDialog(parent);
        }
        /// <summary>
        /// Closes UI.
        /// </summary>
        void IXYPositionView.Close()
        {
            // As above, this calls Form.Close and not the interface member.
            Close();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Raises eCancelFired and leaves the result and the closing to the subscriber.
        /// </summary>
        private void OnCancelClicked()
        {
            eCancelFired?.Invoke();
        }
        #endregion
    }
}
