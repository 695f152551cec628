/*
 * A color-bars dialog built on DlgTemplate that holds a tabbed panel and a Done button. Callers
 * fill the panel through AddTabPage and RemoveAllTabs, and respond to the dialog by subscribing to
 * CancelButtonClicked and DoneButtonClicked. Neither button closes the form in this code; each
 * only raises its event, so closing is left to the subscribers.
 */
using System;
using System.Drawing;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.Scalable.Control;
using System.Resources;
using AlraLio.Help.UI;

namespace ATSII.ColorBars.UI
{
	/// <summary>
	/// Summary description for DlgColorBars.
	/// </summary>
	public class DlgColorBars : DlgTemplate
    {
        #region Controls
        private ScalableTabbedPanel m_colorBarTabbedPanel;
        private BtnKeyDoubleWidthGray m_btnDone;
		#endregion

		#region Events
        public delegate void CancelButtonClickedDelegate();
        public event CancelButtonClickedDelegate CancelButtonClicked;

		public delegate void DoneButtonClickedDelegate();
		public event DoneButtonClickedDelegate DoneButtonClicked;
		#endregion

		public DlgColorBars() : this(true)
		{
	
		}
		
		
		/// <summary>
		/// With bBuildUI false nothing is created, so m_colorBarTabbedPanel and m_btnDone stay
		/// null, and AddTabPage, RemoveAllTabs and OnDoneButtonClicked depend on something else
		/// creating them. The dialog size and title are set before AdjustFormToUsersResolution
		/// runs, and the help handler opens the color bars help page.
		/// </summary>
		protected DlgColorBars(bool bBuildUI)
        {

            if (bBuildUI)
            {

                InitializeComponent();

                this.SizeOfDialog = new Size(1240, 890);

                TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("COLOR BARS");

                AdjustFormToUsersResolution();

                HelpEvent evt = ATSIICore.Help.HelpHelper.CreateHelpEvent(this.GetType(), this, "PT_ScreenHelp_ColorBars.htm");
                eOnHelpEvent += new DlgTemplate.OnHelpEvent(evt.DisplayHelpDialog);

            }
        }



		public virtual void AddTabPage(System.Windows.Forms.Control control, String strTabName)
		{
			m_colorBarTabbedPanel.AddTabPage(control, strTabName);
		}


		public virtual void RemoveAllTabs()
		{
			m_colorBarTabbedPanel.RemoveAllTabs();
		}


		/// <summary>
		/// without this the base method will be called and the form will be closed
		/// we just want to validiate
		/// </summary>
		/// 
		public virtual void OnCancelButtonClicked()
		{
			if( CancelButtonClicked != null )
			{
				CancelButtonClicked();
			}
        }
        /// <summary>
        /// Sends the template's cancel handling to the overridable OnCancelButtonClicked and does
        /// not call base.OnCancel, so with no subscriber, pressing cancel does nothing.
        /// </summary>
        protected override void OnCancel(object sender, EventArgs e)
        {
            OnCancelButtonClicked();
        }
        public virtual void OnDoneButtonClicked(object sender, System.EventArgs e)
		{
			try
			{
                if (DoneButtonClicked != null)
                {
                    DoneButtonClicked();
                }
            }
			finally
			{
				// This runs even when a subscriber throws, so the Done button's Selected state is
				// always cleared.
				m_btnDone.Selected = false;
			}
		}

        #region Window Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgColorBars));
            this.m_btnDone = new AlraLio.UI.Scalable.Control.BtnKeyDoubleWidthGray();
            this.m_colorBarTabbedPanel = new AlraLio.UI.Scalable.Control.ScalableTabbedPanel();
            this.SuspendLayout();
            // 
            // m_lblClose
            // 
            this.m_lblClose.Name = "m_lblClose";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_btnDone
            // 
            this.m_btnDone.AccessibleDescription = resources.GetString("m_btnDone.AccessibleDescription");
            this.m_btnDone.AccessibleName = resources.GetString("m_btnDone.AccessibleName");
            this.m_btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnDone.Anchor")));
            this.m_btnDone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnDone.BackgroundImage")));
            this.m_btnDone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnDone.Dock")));
            this.m_btnDone.Enabled = ((bool)(resources.GetObject("m_btnDone.Enabled")));
            this.m_btnDone.Font = ((System.Drawing.Font)(resources.GetObject("m_btnDone.Font")));
            this.m_btnDone.Icon = null;
            this.m_btnDone.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDone.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnDone.ImeMode")));
            this.m_btnDone.InActive = false;
            this.m_btnDone.Location = ((System.Drawing.Point)(resources.GetObject("m_btnDone.Location")));
            this.m_btnDone.Name = "m_btnDone";
            this.m_btnDone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnDone.RightToLeft")));
            this.m_btnDone.Selected = false;
            this.m_btnDone.Size = ((System.Drawing.Size)(resources.GetObject("m_btnDone.Size")));
            this.m_btnDone.TabIndex = ((int)(resources.GetObject("m_btnDone.TabIndex")));
            this.m_btnDone.Text = resources.GetString("m_btnDone.Text");
            this.m_btnDone.TextCentered = ((bool)(resources.GetObject("m_btnDone.TextCentered")));
            this.m_btnDone.TextXOffset = ((int)(resources.GetObject("m_btnDone.TextXOffset")));
            this.m_btnDone.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDone.Visible = ((bool)(resources.GetObject("m_btnDone.Visible")));
            this.m_btnDone.AlraLioFontSize = AlraLio.UI.EFontSize.HomeSize;
            this.m_btnDone.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnDone.AlraLioFontType = AlraLio.UI.EFontType.Compact;
            this.m_btnDone.Click += new System.EventHandler(this.OnDoneButtonClicked);
            // 
            // m_colorBarTabbedPanel
            // 
            this.m_colorBarTabbedPanel.AccessibleDescription = resources.GetString("m_colorBarTabbedPanel.AccessibleDescription");
            this.m_colorBarTabbedPanel.AccessibleName = resources.GetString("m_colorBarTabbedPanel.AccessibleName");
            this.m_colorBarTabbedPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_colorBarTabbedPanel.Anchor")));
            this.m_colorBarTabbedPanel.AutoScroll = ((bool)(resources.GetObject("m_colorBarTabbedPanel.AutoScroll")));
            this.m_colorBarTabbedPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_colorBarTabbedPanel.AutoScrollMargin")));
            this.m_colorBarTabbedPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_colorBarTabbedPanel.AutoScrollMinSize")));
            this.m_colorBarTabbedPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_colorBarTabbedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorBarTabbedPanel.BackgroundImage")));
            this.m_colorBarTabbedPanel.BackGroundImageSelected = null;
            this.m_colorBarTabbedPanel.BackGroundImageUnSelected = null;
            this.m_colorBarTabbedPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_colorBarTabbedPanel.Dock")));
            this.m_colorBarTabbedPanel.Enabled = ((bool)(resources.GetObject("m_colorBarTabbedPanel.Enabled")));
            this.m_colorBarTabbedPanel.Font = ((System.Drawing.Font)(resources.GetObject("m_colorBarTabbedPanel.Font")));
            this.m_colorBarTabbedPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_colorBarTabbedPanel.ImeMode")));
            this.m_colorBarTabbedPanel.Location = ((System.Drawing.Point)(resources.GetObject("m_colorBarTabbedPanel.Location")));
            this.m_colorBarTabbedPanel.Name = "m_colorBarTabbedPanel";
            this.m_colorBarTabbedPanel.PanelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_colorBarTabbedPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_colorBarTabbedPanel.RightToLeft")));
            this.m_colorBarTabbedPanel.Selected = false;
            this.m_colorBarTabbedPanel.Size = ((System.Drawing.Size)(resources.GetObject("m_colorBarTabbedPanel.Size")));
            this.m_colorBarTabbedPanel.TabIndex = ((int)(resources.GetObject("m_colorBarTabbedPanel.TabIndex")));
            this.m_colorBarTabbedPanel.Visible = ((bool)(resources.GetObject("m_colorBarTabbedPanel.Visible")));
            // 
            // DlgColorBars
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
            this.Controls.Add(this.m_btnDone);
            this.Controls.Add(this.m_colorBarTabbedPanel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DlgColorBars";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowHelpButton = true;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TitleText = "COLOR BARS";
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_lblClose, 0);
            this.Controls.SetChildIndex(this.m_colorBarTabbedPanel, 0);
            this.Controls.SetChildIndex(this.m_btnDone, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
