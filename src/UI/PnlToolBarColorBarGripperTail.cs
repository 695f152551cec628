/*
 * A white panel holds a front label and a tail label, with layout, text and images read from the
 * panel's resources. Until SetColorBarLocation is called, each label's visibility is whatever its
 * resource sets.
 */
namespace ATSII.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ATSIICore.Jobs;
    using AlraLio.UI;
    using AlraLio.UI.Scalable.Control;

    /// <summary>
    /// Summary description for PnlToolBarColorBarGripperTail.
    /// </summary>
	public class PnlToolBarColorBarGripperTail : ScalablePanel
	{
		#region UI Components
		private ScalableLabel m_lblGripperFront;
		private ScalableLabel m_lblGripperTail;
		#endregion UI Components
		
		#region Constructor/Deconstructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public PnlToolBarColorBarGripperTail()
		{
			InitializeComponent();
		}

		#endregion Constructor/Deconstructor

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlToolBarColorBarGripperTail));
			this.m_lblGripperTail = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_lblGripperFront = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.SuspendLayout();
			// 
			// m_lblGripperTail
			// 
			this.m_lblGripperTail.AccessibleDescription = resources.GetString("m_lblGripperTail.AccessibleDescription");
			this.m_lblGripperTail.AccessibleName = resources.GetString("m_lblGripperTail.AccessibleName");
			this.m_lblGripperTail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblGripperTail.Anchor")));
			this.m_lblGripperTail.AutoSize = ((bool)(resources.GetObject("m_lblGripperTail.AutoSize")));
			this.m_lblGripperTail.BackColor = System.Drawing.Color.White;
			this.m_lblGripperTail.BorderColor = System.Drawing.Color.Red;
			this.m_lblGripperTail.CausesValidation = false;
			this.m_lblGripperTail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblGripperTail.Dock")));
			this.m_lblGripperTail.Enabled = ((bool)(resources.GetObject("m_lblGripperTail.Enabled")));
			this.m_lblGripperTail.Font = ((System.Drawing.Font)(resources.GetObject("m_lblGripperTail.Font")));
			this.m_lblGripperTail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lblGripperTail.Image")));
			this.m_lblGripperTail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGripperTail.ImageAlign")));
			this.m_lblGripperTail.ImageIndex = ((int)(resources.GetObject("m_lblGripperTail.ImageIndex")));
			this.m_lblGripperTail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblGripperTail.ImeMode")));
			this.m_lblGripperTail.Location = ((System.Drawing.Point)(resources.GetObject("m_lblGripperTail.Location")));
			this.m_lblGripperTail.Name = "m_lblGripperTail";
			this.m_lblGripperTail.PaintBorder = false;
			this.m_lblGripperTail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblGripperTail.RightToLeft")));
			this.m_lblGripperTail.Size = ((System.Drawing.Size)(resources.GetObject("m_lblGripperTail.Size")));
			this.m_lblGripperTail.TabIndex = ((int)(resources.GetObject("m_lblGripperTail.TabIndex")));
			this.m_lblGripperTail.Text = resources.GetString("m_lblGripperTail.Text");
			this.m_lblGripperTail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGripperTail.TextAlign")));
			this.m_lblGripperTail.Visible = ((bool)(resources.GetObject("m_lblGripperTail.Visible")));
			this.m_lblGripperTail.AlraLioFontSize = default(AlraLio.UI.EFontSize);
			this.m_lblGripperTail.AlraLioFontType = default(AlraLio.UI.EFontType);
			// 
			// m_lblGripperFront
			// 
			this.m_lblGripperFront.AccessibleDescription = resources.GetString("m_lblGripperFront.AccessibleDescription");
			this.m_lblGripperFront.AccessibleName = resources.GetString("m_lblGripperFront.AccessibleName");
			this.m_lblGripperFront.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblGripperFront.Anchor")));
			this.m_lblGripperFront.AutoSize = ((bool)(resources.GetObject("m_lblGripperFront.AutoSize")));
			this.m_lblGripperFront.BackColor = System.Drawing.Color.White;
			this.m_lblGripperFront.BorderColor = System.Drawing.Color.Red;
			this.m_lblGripperFront.CausesValidation = false;
			this.m_lblGripperFront.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblGripperFront.Dock")));
			this.m_lblGripperFront.Enabled = ((bool)(resources.GetObject("m_lblGripperFront.Enabled")));
			this.m_lblGripperFront.Font = ((System.Drawing.Font)(resources.GetObject("m_lblGripperFront.Font")));
			this.m_lblGripperFront.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lblGripperFront.Image")));
			this.m_lblGripperFront.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGripperFront.ImageAlign")));
			this.m_lblGripperFront.ImageIndex = ((int)(resources.GetObject("m_lblGripperFront.ImageIndex")));
			this.m_lblGripperFront.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblGripperFront.ImeMode")));
			this.m_lblGripperFront.Location = ((System.Drawing.Point)(resources.GetObject("m_lblGripperFront.Location")));
			this.m_lblGripperFront.Name = "m_lblGripperFront";
			this.m_lblGripperFront.PaintBorder = false;
			this.m_lblGripperFront.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblGripperFront.RightToLeft")));
			this.m_lblGripperFront.Size = ((System.Drawing.Size)(resources.GetObject("m_lblGripperFront.Size")));
			this.m_lblGripperFront.TabIndex = ((int)(resources.GetObject("m_lblGripperFront.TabIndex")));
			this.m_lblGripperFront.Text = resources.GetString("m_lblGripperFront.Text");
			this.m_lblGripperFront.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblGripperFront.TextAlign")));
			this.m_lblGripperFront.Visible = ((bool)(resources.GetObject("m_lblGripperFront.Visible")));
			this.m_lblGripperFront.AlraLioFontSize = default(AlraLio.UI.EFontSize);
			this.m_lblGripperFront.AlraLioFontType = default(AlraLio.UI.EFontType);
			// 
			// PnlToolBarColorBarGripperTail
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_lblGripperFront);
			this.Controls.Add(this.m_lblGripperTail);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlToolBarColorBarGripperTail";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Shows at most one label: Front shows only the front label, Tail only the tail label, and
		/// any other value hides both.
		/// </summary>
		public void SetColorBarLocation(EColorbarLocation eColorBarLocation)
        {
            this.m_lblGripperFront.Visible = (eColorBarLocation == EColorbarLocation.Front);
            this.m_lblGripperTail.Visible = (eColorBarLocation == EColorbarLocation.Tail);
        }
    }
}
