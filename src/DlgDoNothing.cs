/*
 * Dialog that closes itself from its own Load handler, so it closes as soon as it is shown.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Form;

namespace ATSII
{
    public class DlgDoNothing : DlgTemplate
    {
        private void InitializeComponent()
        {
            ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgDoNothing));
            SuspendLayout();
            //
            // DlgTemplate Overloaded Items (these should be at the top)
            //
            m_lblClose.Location = ((System.Drawing.Point)(resources.GetObject("m_lblClose.Location")));
            m_lblClose.Name = "m_lblClose";
            m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
            m_btnClose.Name = "m_btnClose";
            //
            // $this
            //
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DlgDoNothing";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.SizeOfDialog = new System.Drawing.Size(10, 10);
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            ResumeLayout(false);
        }

        public DlgDoNothing()
        {
            InitializeComponent();
            Load += OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Close();
        }
    }
}
