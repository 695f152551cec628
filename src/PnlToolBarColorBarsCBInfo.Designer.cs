using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.IntelliTraxBCP;
using AlraLio.UI.Scalable.Control;
using AlraLio.Localization;
using AlraLio.ColorEnumerations;

namespace ATSII
{
	partial class PnlToolBarColorBarsCBInfo
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlToolBarColorBarsCBInfo));
			this.m_lblCBNameT1NP = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_pnlGripperTailTop = new AlraLio.UI.Scalable.Control.ScalablePanel();
			this.m_pnlTop = new AlraLio.UI.Scalable.Control.ScalablePanel();
			this.m_lblCBNameT2NP = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_colorBarViewsControlT1 = new ColorBar.UI.ColorBarViewsControl();
			this.m_colorBarViewsControlT2 = new ColorBar.UI.ColorBarViewsControl();

			// Suspend Layout
			this.SuspendLayout();
			// 
			// m_lblCBNameT1NP
			// 
			this.m_lblCBNameT1NP.AccessibleDescription = resources.GetString("m_lblCBNameT1NP.AccessibleDescription");
			this.m_lblCBNameT1NP.AccessibleName = resources.GetString("m_lblCBNameT1NP.AccessibleName");
			this.m_lblCBNameT1NP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblCBNameT1NP.Anchor")));
			this.m_lblCBNameT1NP.AutoSize = ((bool)(resources.GetObject("m_lblCBNameT1NP.AutoSize")));
			this.m_lblCBNameT1NP.BackColor = System.Drawing.Color.Transparent;
			this.m_lblCBNameT1NP.CausesValidation = false;
			this.m_lblCBNameT1NP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblCBNameT1NP.Dock")));
			this.m_lblCBNameT1NP.Enabled = ((bool)(resources.GetObject("m_lblCBNameT1NP.Enabled")));
			this.m_lblCBNameT1NP.Font = ((System.Drawing.Font)(resources.GetObject("m_lblCBNameT1NP.Font")));
			this.m_lblCBNameT1NP.ForeColor = System.Drawing.Color.White;
			this.m_lblCBNameT1NP.Image = ((System.Drawing.Image)(resources.GetObject("m_lblCBNameT1NP.Image")));
			this.m_lblCBNameT1NP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCBNameT1NP.ImageAlign")));
			this.m_lblCBNameT1NP.ImageIndex = ((int)(resources.GetObject("m_lblCBNameT1NP.ImageIndex")));
			this.m_lblCBNameT1NP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblCBNameT1NP.ImeMode")));
			this.m_lblCBNameT1NP.Location = ((System.Drawing.Point)(resources.GetObject("m_lblCBNameT1NP.Location")));
			this.m_lblCBNameT1NP.Name = "m_lblCBNameT1NP";
			this.m_lblCBNameT1NP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblCBNameT1NP.RightToLeft")));
			this.m_lblCBNameT1NP.Size = ((System.Drawing.Size)(resources.GetObject("m_lblCBNameT1NP.Size")));
			this.m_lblCBNameT1NP.TabIndex = ((int)(resources.GetObject("m_lblCBNameT1NP.TabIndex")));
			this.m_lblCBNameT1NP.Text = resources.GetString("m_lblCBNameT1NP.Text");
			this.m_lblCBNameT1NP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCBNameT1NP.TextAlign")));
			this.m_lblCBNameT1NP.Visible = ((bool)(resources.GetObject("m_lblCBNameT1NP.Visible")));
			this.m_lblCBNameT1NP.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_lblCBNameT1NP.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			
			// 
			// m_pnlGripperTailTop
			// 
			this.m_pnlGripperTailTop.AccessibleDescription = resources.GetString("m_pnlGripperTailTop.AccessibleDescription");
			this.m_pnlGripperTailTop.AccessibleName = resources.GetString("m_pnlGripperTailTop.AccessibleName");
			this.m_pnlGripperTailTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlGripperTailTop.Anchor")));
			this.m_pnlGripperTailTop.AutoScroll = ((bool)(resources.GetObject("m_pnlGripperTailTop.AutoScroll")));
			this.m_pnlGripperTailTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlGripperTailTop.AutoScrollMargin")));
			this.m_pnlGripperTailTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlGripperTailTop.AutoScrollMinSize")));
			this.m_pnlGripperTailTop.BackColor = System.Drawing.Color.Black;
			this.m_pnlGripperTailTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlGripperTailTop.BackgroundImage")));
			this.m_pnlGripperTailTop.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlGripperTailTop.BackGroundImageSelected")));
			this.m_pnlGripperTailTop.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlGripperTailTop.BackGroundImageUnSelected")));
			this.m_pnlGripperTailTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlGripperTailTop.Dock")));
			this.m_pnlGripperTailTop.Enabled = ((bool)(resources.GetObject("m_pnlGripperTailTop.Enabled")));
			this.m_pnlGripperTailTop.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlGripperTailTop.Font")));
			this.m_pnlGripperTailTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlGripperTailTop.ImeMode")));
			this.m_pnlGripperTailTop.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlGripperTailTop.Location")));
			this.m_pnlGripperTailTop.Name = "m_pnlGripperTailTop";
			this.m_pnlGripperTailTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlGripperTailTop.RightToLeft")));
			this.m_pnlGripperTailTop.Selected = false;
			this.m_pnlGripperTailTop.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlGripperTailTop.Size")));
			this.m_pnlGripperTailTop.TabIndex = ((int)(resources.GetObject("m_pnlGripperTailTop.TabIndex")));
			this.m_pnlGripperTailTop.Visible = ((bool)(resources.GetObject("m_pnlGripperTailTop.Visible")));
			
			// 
			// m_pnlTop
			// 
			this.m_pnlTop.AccessibleDescription = resources.GetString("m_pnlTop.AccessibleDescription");
			this.m_pnlTop.AccessibleName = resources.GetString("m_pnlTop.AccessibleName");
			this.m_pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlTop.Anchor")));
			this.m_pnlTop.AutoScroll = ((bool)(resources.GetObject("m_pnlTop.AutoScroll")));
			this.m_pnlTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlTop.AutoScrollMargin")));
			this.m_pnlTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlTop.AutoScrollMinSize")));
			this.m_pnlTop.BackColor = System.Drawing.Color.Black;
			this.m_pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlTop.BackgroundImage")));
			this.m_pnlTop.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlTop.BackGroundImageSelected")));
			this.m_pnlTop.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlTop.BackGroundImageUnSelected")));
			this.m_pnlTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlTop.Dock")));
			this.m_pnlTop.Enabled = ((bool)(resources.GetObject("m_pnlTop.Enabled")));
			this.m_pnlTop.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlTop.Font")));
			this.m_pnlTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlTop.ImeMode")));
			this.m_pnlTop.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlTop.Location")));
			this.m_pnlTop.Name = "m_pnlTop";
			this.m_pnlTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlTop.RightToLeft")));
			this.m_pnlTop.Selected = false;
			this.m_pnlTop.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlTop.Size")));
			this.m_pnlTop.TabIndex = ((int)(resources.GetObject("m_pnlTop.TabIndex")));
			this.m_pnlTop.Visible = ((bool)(resources.GetObject("m_pnlTop.Visible")));
			
			// 
			// m_lblCBNameT2NP
			// 
			this.m_lblCBNameT2NP.AccessibleDescription = resources.GetString("m_lblCBNameT2NP.AccessibleDescription");
			this.m_lblCBNameT2NP.AccessibleName = resources.GetString("m_lblCBNameT2NP.AccessibleName");
			this.m_lblCBNameT2NP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblCBNameT2NP.Anchor")));
			this.m_lblCBNameT2NP.AutoSize = ((bool)(resources.GetObject("m_lblCBNameT2NP.AutoSize")));
			this.m_lblCBNameT2NP.BackColor = System.Drawing.Color.Transparent;
			this.m_lblCBNameT2NP.CausesValidation = false;
			this.m_lblCBNameT2NP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblCBNameT2NP.Dock")));
			this.m_lblCBNameT2NP.Enabled = ((bool)(resources.GetObject("m_lblCBNameT2NP.Enabled")));
			this.m_lblCBNameT2NP.Font = ((System.Drawing.Font)(resources.GetObject("m_lblCBNameT2NP.Font")));
			this.m_lblCBNameT2NP.ForeColor = System.Drawing.Color.White;
			this.m_lblCBNameT2NP.Image = ((System.Drawing.Image)(resources.GetObject("m_lblCBNameT2NP.Image")));
			this.m_lblCBNameT2NP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCBNameT2NP.ImageAlign")));
			this.m_lblCBNameT2NP.ImageIndex = ((int)(resources.GetObject("m_lblCBNameT2NP.ImageIndex")));
			this.m_lblCBNameT2NP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblCBNameT2NP.ImeMode")));
			this.m_lblCBNameT2NP.Location = ((System.Drawing.Point)(resources.GetObject("m_lblCBNameT2NP.Location")));
			this.m_lblCBNameT2NP.Name = "m_lblCBNameT2NP";
			this.m_lblCBNameT2NP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblCBNameT2NP.RightToLeft")));
			this.m_lblCBNameT2NP.Size = ((System.Drawing.Size)(resources.GetObject("m_lblCBNameT2NP.Size")));
			this.m_lblCBNameT2NP.TabIndex = ((int)(resources.GetObject("m_lblCBNameT2NP.TabIndex")));
			this.m_lblCBNameT2NP.Text = resources.GetString("m_lblCBNameT2NP.Text");
			this.m_lblCBNameT2NP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCBNameT2NP.TextAlign")));
			this.m_lblCBNameT2NP.Visible = ((bool)(resources.GetObject("m_lblCBNameT2NP.Visible")));
			this.m_lblCBNameT2NP.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_lblCBNameT2NP.AlraLioFontType = AlraLio.UI.EFontType.Normal;
			
			// 
			// m_colorBarViewsControlT1
			// 
			this.m_colorBarViewsControlT1.AccessibleDescription = resources.GetString("m_colorBarViewsControlT1.AccessibleDescription");
			this.m_colorBarViewsControlT1.AccessibleName = resources.GetString("m_colorBarViewsControlT1.AccessibleName");
			this.m_colorBarViewsControlT1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_colorBarViewsControlT1.Anchor")));
			this.m_colorBarViewsControlT1.AutoScroll = ((bool)(resources.GetObject("m_colorBarViewsControlT1.AutoScroll")));
			this.m_colorBarViewsControlT1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT1.AutoScrollMargin")));
			this.m_colorBarViewsControlT1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT1.AutoScrollMinSize")));
			this.m_colorBarViewsControlT1.BackColor = System.Drawing.Color.IndianRed;
			this.m_colorBarViewsControlT1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorBarViewsControlT1.BackgroundImage")));
			this.m_colorBarViewsControlT1.BackGroundImageSelected = null;
			this.m_colorBarViewsControlT1.BackGroundImageUnSelected = null;
			this.m_colorBarViewsControlT1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_colorBarViewsControlT1.Dock")));
			this.m_colorBarViewsControlT1.Enabled = ((bool)(resources.GetObject("m_colorBarViewsControlT1.Enabled")));
			this.m_colorBarViewsControlT1.Font = ((System.Drawing.Font)(resources.GetObject("m_colorBarViewsControlT1.Font")));
			this.m_colorBarViewsControlT1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_colorBarViewsControlT1.ImeMode")));
			this.m_colorBarViewsControlT1.Location = ((System.Drawing.Point)(resources.GetObject("m_colorBarViewsControlT1.Location")));
			this.m_colorBarViewsControlT1.Name = "m_colorBarViewsControlT1";
			this.m_colorBarViewsControlT1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_colorBarViewsControlT1.RightToLeft")));
			this.m_colorBarViewsControlT1.Selected = false;
			this.m_colorBarViewsControlT1.Size = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT1.Size")));
			this.m_colorBarViewsControlT1.TabIndex = ((int)(resources.GetObject("m_colorBarViewsControlT1.TabIndex")));
			this.m_colorBarViewsControlT1.ViewSelectionVisible = true;
			this.m_colorBarViewsControlT1.Visible = ((bool)(resources.GetObject("m_colorBarViewsControlT1.Visible")));
			
			// 
			// m_colorBarViewsControlT2
			// 
			this.m_colorBarViewsControlT2.AccessibleDescription = resources.GetString("m_colorBarViewsControlT2.AccessibleDescription");
			this.m_colorBarViewsControlT2.AccessibleName = resources.GetString("m_colorBarViewsControlT2.AccessibleName");
			this.m_colorBarViewsControlT2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_colorBarViewsControlT2.Anchor")));
			this.m_colorBarViewsControlT2.AutoScroll = ((bool)(resources.GetObject("m_colorBarViewsControlT2.AutoScroll")));
			this.m_colorBarViewsControlT2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT2.AutoScrollMargin")));
			this.m_colorBarViewsControlT2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT2.AutoScrollMinSize")));
			this.m_colorBarViewsControlT2.BackColor = System.Drawing.Color.IndianRed;
			this.m_colorBarViewsControlT2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_colorBarViewsControlT2.BackgroundImage")));
			this.m_colorBarViewsControlT2.BackGroundImageSelected = null;
			this.m_colorBarViewsControlT2.BackGroundImageUnSelected = null;
			this.m_colorBarViewsControlT2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_colorBarViewsControlT2.Dock")));
			this.m_colorBarViewsControlT2.Enabled = ((bool)(resources.GetObject("m_colorBarViewsControlT2.Enabled")));
			this.m_colorBarViewsControlT2.Font = ((System.Drawing.Font)(resources.GetObject("m_colorBarViewsControlT2.Font")));
			this.m_colorBarViewsControlT2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_colorBarViewsControlT2.ImeMode")));
			this.m_colorBarViewsControlT2.Location = ((System.Drawing.Point)(resources.GetObject("m_colorBarViewsControlT2.Location")));
			this.m_colorBarViewsControlT2.Name = "m_colorBarViewsControlT2";
			this.m_colorBarViewsControlT2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_colorBarViewsControlT2.RightToLeft")));
			this.m_colorBarViewsControlT2.Selected = false;
			this.m_colorBarViewsControlT2.Size = ((System.Drawing.Size)(resources.GetObject("m_colorBarViewsControlT2.Size")));
			this.m_colorBarViewsControlT2.TabIndex = ((int)(resources.GetObject("m_colorBarViewsControlT2.TabIndex")));
			this.m_colorBarViewsControlT2.ViewSelectionVisible = true;
			this.m_colorBarViewsControlT2.Visible = ((bool)(resources.GetObject("m_colorBarViewsControlT2.Visible")));
			
			// 
			// PnlToolBarColorBarsCBInfo
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
			this.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageUnSelected")));
			this.Controls.Add(this.m_colorBarViewsControlT1);
			this.Controls.Add(this.m_lblCBNameT1NP);
			this.Controls.Add(this.m_pnlGripperTailTop);
			this.Controls.Add(this.m_pnlTop);
			this.Controls.Add(this.m_lblCBNameT2NP);
			this.Controls.Add(this.m_colorBarViewsControlT2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlToolBarColorBarsCBInfo";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

			// Resume Layout
			this.ResumeLayout(false);
		}
		#endregion

		#region Class Members

		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblCBNameT1NP;

		private AlraLio.UI.Scalable.Control.ScalablePanel m_pnlGripperTailTop;

		private AlraLio.UI.Scalable.Control.ScalablePanel m_pnlTop;

		private ColorBar.UI.ColorBarViewsControl m_colorBarViewsControlT1;

		private ColorBar.UI.ColorBarViewsControl m_colorBarViewsControlT2;

		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblCBNameT2NP;

		#endregion
	}
}
