/*
 * Shows a calculation-type label and nine ink-well target sub-panels, which callers address by
 * zero-based index through an array built after designer setup. Clicks on either label or on any
 * sub-panel are raised again as this panel's own Click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ATSII.UI
{
	public class PnlToolBarTargets : AlraLio.UI.Scalable.Control.ScalablePanel
	{
		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblCalculationType;

		private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget1;
		private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget2;
		private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget3;
		private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget4;
        private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget8;
        private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget7;
        private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget6;
        private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget5;
        private ATSIICore.UI.PnlInkWellAndTarget m_pnlInkTarget9;
		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblTargets;

        /// <summary>
        /// Index 0 holds m_pnlInkTarget1 and index 8 holds m_pnlInkTarget9. This order differs from
        /// both the field declarations and the Controls.Add order.
        /// </summary>
        private ATSIICore.UI.PnlInkWellAndTarget[] m_pnls;

        public PnlToolBarTargets()
        {
            InitializeComponent();
            // Put the panels into an array        
            m_pnls = new ATSIICore.UI.PnlInkWellAndTarget[9];
            m_pnls[0] = m_pnlInkTarget1;
            m_pnls[1] = m_pnlInkTarget2;
            m_pnls[2] = m_pnlInkTarget3;
            m_pnls[3] = m_pnlInkTarget4;
            m_pnls[4] = m_pnlInkTarget5;
            m_pnls[5] = m_pnlInkTarget6;
            m_pnls[6] = m_pnlInkTarget7;
            m_pnls[7] = m_pnlInkTarget8;
            m_pnls[8] = m_pnlInkTarget9;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlToolBarTargets));
            this.m_lblTargets = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblCalculationType = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_pnlInkTarget1 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget2 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget3 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget4 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget8 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget7 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget6 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget5 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.m_pnlInkTarget9 = new ATSIICore.UI.PnlInkWellAndTarget();
            this.SuspendLayout();
            // 
            // m_lblTargets
            // 
            this.m_lblTargets.AccessibleDescription = resources.GetString("m_lblTargets.AccessibleDescription");
            this.m_lblTargets.AccessibleName = resources.GetString("m_lblTargets.AccessibleName");
            this.m_lblTargets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblTargets.Anchor")));
            this.m_lblTargets.AutoSize = ((bool)(resources.GetObject("m_lblTargets.AutoSize")));
            this.m_lblTargets.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTargets.BorderColor = System.Drawing.Color.Red;
            this.m_lblTargets.CausesValidation = false;
            this.m_lblTargets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblTargets.Dock")));
            this.m_lblTargets.Enabled = ((bool)(resources.GetObject("m_lblTargets.Enabled")));
            this.m_lblTargets.Font = ((System.Drawing.Font)(resources.GetObject("m_lblTargets.Font")));
            this.m_lblTargets.ForeColor = System.Drawing.Color.White;
            this.m_lblTargets.Image = ((System.Drawing.Image)(resources.GetObject("m_lblTargets.Image")));
            this.m_lblTargets.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTargets.ImageAlign")));
            this.m_lblTargets.ImageIndex = ((int)(resources.GetObject("m_lblTargets.ImageIndex")));
            this.m_lblTargets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblTargets.ImeMode")));
            this.m_lblTargets.Location = ((System.Drawing.Point)(resources.GetObject("m_lblTargets.Location")));
            this.m_lblTargets.Name = "m_lblTargets";
            this.m_lblTargets.PaintBorder = false;
            this.m_lblTargets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblTargets.RightToLeft")));
            this.m_lblTargets.Size = ((System.Drawing.Size)(resources.GetObject("m_lblTargets.Size")));
            this.m_lblTargets.TabIndex = ((int)(resources.GetObject("m_lblTargets.TabIndex")));
            this.m_lblTargets.Text = resources.GetString("m_lblTargets.Text");
            this.m_lblTargets.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblTargets.TextAlign")));
            this.m_lblTargets.Visible = ((bool)(resources.GetObject("m_lblTargets.Visible")));
            this.m_lblTargets.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblTargets.AlraLioFont")));
            this.m_lblTargets.AlraLioFontSize = ((AlraLio.UI.EFontSize)(resources.GetObject("m_lblTargets.AlraLioFontSize")));
            this.m_lblTargets.AlraLioFontType = ((AlraLio.UI.EFontType)(resources.GetObject("m_lblTargets.AlraLioFontType")));
            this.m_lblTargets.Click += new System.EventHandler(this.OnTargetsLabelClicked);
            // 
            // m_lblCalculationType
            // 
            this.m_lblCalculationType.AccessibleDescription = resources.GetString("m_lblCalculationType.AccessibleDescription");
            this.m_lblCalculationType.AccessibleName = resources.GetString("m_lblCalculationType.AccessibleName");
            this.m_lblCalculationType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblCalculationType.Anchor")));
            this.m_lblCalculationType.AutoSize = ((bool)(resources.GetObject("m_lblCalculationType.AutoSize")));
            this.m_lblCalculationType.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCalculationType.BorderColor = System.Drawing.Color.Red;
            this.m_lblCalculationType.CausesValidation = false;
            this.m_lblCalculationType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblCalculationType.Dock")));
            this.m_lblCalculationType.Enabled = ((bool)(resources.GetObject("m_lblCalculationType.Enabled")));
            this.m_lblCalculationType.Font = ((System.Drawing.Font)(resources.GetObject("m_lblCalculationType.Font")));
            this.m_lblCalculationType.ForeColor = System.Drawing.Color.White;
            this.m_lblCalculationType.Image = ((System.Drawing.Image)(resources.GetObject("m_lblCalculationType.Image")));
            this.m_lblCalculationType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCalculationType.ImageAlign")));
            this.m_lblCalculationType.ImageIndex = ((int)(resources.GetObject("m_lblCalculationType.ImageIndex")));
            this.m_lblCalculationType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblCalculationType.ImeMode")));
            this.m_lblCalculationType.Location = ((System.Drawing.Point)(resources.GetObject("m_lblCalculationType.Location")));
            this.m_lblCalculationType.Name = "m_lblCalculationType";
            this.m_lblCalculationType.PaintBorder = false;
            this.m_lblCalculationType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblCalculationType.RightToLeft")));
            this.m_lblCalculationType.Size = ((System.Drawing.Size)(resources.GetObject("m_lblCalculationType.Size")));
            this.m_lblCalculationType.TabIndex = ((int)(resources.GetObject("m_lblCalculationType.TabIndex")));
            this.m_lblCalculationType.Text = resources.GetString("m_lblCalculationType.Text");
            this.m_lblCalculationType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblCalculationType.TextAlign")));
            this.m_lblCalculationType.Visible = ((bool)(resources.GetObject("m_lblCalculationType.Visible")));
            this.m_lblCalculationType.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblCalculationType.AlraLioFont")));
            this.m_lblCalculationType.AlraLioFontSize = ((AlraLio.UI.EFontSize)(resources.GetObject("m_lblCalculationType.AlraLioFontSize")));
            this.m_lblCalculationType.AlraLioFontType = ((AlraLio.UI.EFontType)(resources.GetObject("m_lblCalculationType.AlraLioFontType")));
            this.m_lblCalculationType.Click += new System.EventHandler(this.OnTargetsLabelClicked);
            // 
            // m_pnlInkTarget1
            // 
            this.m_pnlInkTarget1.AccessibleDescription = resources.GetString("m_pnlInkTarget1.AccessibleDescription");
            this.m_pnlInkTarget1.AccessibleName = resources.GetString("m_pnlInkTarget1.AccessibleName");
            this.m_pnlInkTarget1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget1.Anchor")));
            this.m_pnlInkTarget1.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget1.AutoScroll")));
            this.m_pnlInkTarget1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget1.AutoScrollMargin")));
            this.m_pnlInkTarget1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget1.AutoScrollMinSize")));
            this.m_pnlInkTarget1.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget1.BackgroundImage")));
            this.m_pnlInkTarget1.BackGroundImageSelected = null;
            this.m_pnlInkTarget1.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget1.Dock")));
            this.m_pnlInkTarget1.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget1.Enabled")));
            this.m_pnlInkTarget1.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget1.Font")));
            this.m_pnlInkTarget1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget1.ImeMode")));
            this.m_pnlInkTarget1.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget1.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget1.Location")));
            this.m_pnlInkTarget1.Name = "m_pnlInkTarget1";
            this.m_pnlInkTarget1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget1.RightToLeft")));
            this.m_pnlInkTarget1.Selected = false;
            this.m_pnlInkTarget1.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget1.Size")));
            this.m_pnlInkTarget1.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget1.TabIndex")));
            this.m_pnlInkTarget1.Visible = ((bool)(resources.GetObject("m_pnlInkTarget1.Visible")));
            this.m_pnlInkTarget1.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget2
            // 
            this.m_pnlInkTarget2.AccessibleDescription = resources.GetString("m_pnlInkTarget2.AccessibleDescription");
            this.m_pnlInkTarget2.AccessibleName = resources.GetString("m_pnlInkTarget2.AccessibleName");
            this.m_pnlInkTarget2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget2.Anchor")));
            this.m_pnlInkTarget2.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget2.AutoScroll")));
            this.m_pnlInkTarget2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget2.AutoScrollMargin")));
            this.m_pnlInkTarget2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget2.AutoScrollMinSize")));
            this.m_pnlInkTarget2.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget2.BackgroundImage")));
            this.m_pnlInkTarget2.BackGroundImageSelected = null;
            this.m_pnlInkTarget2.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget2.Dock")));
            this.m_pnlInkTarget2.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget2.Enabled")));
            this.m_pnlInkTarget2.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget2.Font")));
            this.m_pnlInkTarget2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget2.ImeMode")));
            this.m_pnlInkTarget2.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget2.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget2.Location")));
            this.m_pnlInkTarget2.Name = "m_pnlInkTarget2";
            this.m_pnlInkTarget2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget2.RightToLeft")));
            this.m_pnlInkTarget2.Selected = false;
            this.m_pnlInkTarget2.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget2.Size")));
            this.m_pnlInkTarget2.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget2.TabIndex")));
            this.m_pnlInkTarget2.Visible = ((bool)(resources.GetObject("m_pnlInkTarget2.Visible")));
            this.m_pnlInkTarget2.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget3
            // 
            this.m_pnlInkTarget3.AccessibleDescription = resources.GetString("m_pnlInkTarget3.AccessibleDescription");
            this.m_pnlInkTarget3.AccessibleName = resources.GetString("m_pnlInkTarget3.AccessibleName");
            this.m_pnlInkTarget3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget3.Anchor")));
            this.m_pnlInkTarget3.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget3.AutoScroll")));
            this.m_pnlInkTarget3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget3.AutoScrollMargin")));
            this.m_pnlInkTarget3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget3.AutoScrollMinSize")));
            this.m_pnlInkTarget3.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget3.BackgroundImage")));
            this.m_pnlInkTarget3.BackGroundImageSelected = null;
            this.m_pnlInkTarget3.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget3.Dock")));
            this.m_pnlInkTarget3.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget3.Enabled")));
            this.m_pnlInkTarget3.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget3.Font")));
            this.m_pnlInkTarget3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget3.ImeMode")));
            this.m_pnlInkTarget3.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget3.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget3.Location")));
            this.m_pnlInkTarget3.Name = "m_pnlInkTarget3";
            this.m_pnlInkTarget3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget3.RightToLeft")));
            this.m_pnlInkTarget3.Selected = false;
            this.m_pnlInkTarget3.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget3.Size")));
            this.m_pnlInkTarget3.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget3.TabIndex")));
            this.m_pnlInkTarget3.Visible = ((bool)(resources.GetObject("m_pnlInkTarget3.Visible")));
            this.m_pnlInkTarget3.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget4
            // 
            this.m_pnlInkTarget4.AccessibleDescription = resources.GetString("m_pnlInkTarget4.AccessibleDescription");
            this.m_pnlInkTarget4.AccessibleName = resources.GetString("m_pnlInkTarget4.AccessibleName");
            this.m_pnlInkTarget4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget4.Anchor")));
            this.m_pnlInkTarget4.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget4.AutoScroll")));
            this.m_pnlInkTarget4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget4.AutoScrollMargin")));
            this.m_pnlInkTarget4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget4.AutoScrollMinSize")));
            this.m_pnlInkTarget4.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget4.BackgroundImage")));
            this.m_pnlInkTarget4.BackGroundImageSelected = null;
            this.m_pnlInkTarget4.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget4.Dock")));
            this.m_pnlInkTarget4.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget4.Enabled")));
            this.m_pnlInkTarget4.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget4.Font")));
            this.m_pnlInkTarget4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget4.ImeMode")));
            this.m_pnlInkTarget4.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget4.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget4.Location")));
            this.m_pnlInkTarget4.Name = "m_pnlInkTarget4";
            this.m_pnlInkTarget4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget4.RightToLeft")));
            this.m_pnlInkTarget4.Selected = false;
            this.m_pnlInkTarget4.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget4.Size")));
            this.m_pnlInkTarget4.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget4.TabIndex")));
            this.m_pnlInkTarget4.Visible = ((bool)(resources.GetObject("m_pnlInkTarget4.Visible")));
            this.m_pnlInkTarget4.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget8
            // 
            this.m_pnlInkTarget8.AccessibleDescription = resources.GetString("m_pnlInkTarget8.AccessibleDescription");
            this.m_pnlInkTarget8.AccessibleName = resources.GetString("m_pnlInkTarget8.AccessibleName");
            this.m_pnlInkTarget8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget8.Anchor")));
            this.m_pnlInkTarget8.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget8.AutoScroll")));
            this.m_pnlInkTarget8.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget8.AutoScrollMargin")));
            this.m_pnlInkTarget8.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget8.AutoScrollMinSize")));
            this.m_pnlInkTarget8.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget8.BackgroundImage")));
            this.m_pnlInkTarget8.BackGroundImageSelected = null;
            this.m_pnlInkTarget8.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget8.Dock")));
            this.m_pnlInkTarget8.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget8.Enabled")));
            this.m_pnlInkTarget8.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget8.Font")));
            this.m_pnlInkTarget8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget8.ImeMode")));
            this.m_pnlInkTarget8.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget8.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget8.Location")));
            this.m_pnlInkTarget8.Name = "m_pnlInkTarget8";
            this.m_pnlInkTarget8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget8.RightToLeft")));
            this.m_pnlInkTarget8.Selected = false;
            this.m_pnlInkTarget8.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget8.Size")));
            this.m_pnlInkTarget8.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget8.TabIndex")));
            this.m_pnlInkTarget8.Visible = ((bool)(resources.GetObject("m_pnlInkTarget8.Visible")));
            this.m_pnlInkTarget8.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget7
            // 
            this.m_pnlInkTarget7.AccessibleDescription = resources.GetString("m_pnlInkTarget7.AccessibleDescription");
            this.m_pnlInkTarget7.AccessibleName = resources.GetString("m_pnlInkTarget7.AccessibleName");
            this.m_pnlInkTarget7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget7.Anchor")));
            this.m_pnlInkTarget7.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget7.AutoScroll")));
            this.m_pnlInkTarget7.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget7.AutoScrollMargin")));
            this.m_pnlInkTarget7.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget7.AutoScrollMinSize")));
            this.m_pnlInkTarget7.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget7.BackgroundImage")));
            this.m_pnlInkTarget7.BackGroundImageSelected = null;
            this.m_pnlInkTarget7.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget7.Dock")));
            this.m_pnlInkTarget7.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget7.Enabled")));
            this.m_pnlInkTarget7.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget7.Font")));
            this.m_pnlInkTarget7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget7.ImeMode")));
            this.m_pnlInkTarget7.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget7.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget7.Location")));
            this.m_pnlInkTarget7.Name = "m_pnlInkTarget7";
            this.m_pnlInkTarget7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget7.RightToLeft")));
            this.m_pnlInkTarget7.Selected = false;
            this.m_pnlInkTarget7.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget7.Size")));
            this.m_pnlInkTarget7.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget7.TabIndex")));
            this.m_pnlInkTarget7.Visible = ((bool)(resources.GetObject("m_pnlInkTarget7.Visible")));
            this.m_pnlInkTarget7.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget6
            // 
            this.m_pnlInkTarget6.AccessibleDescription = resources.GetString("m_pnlInkTarget6.AccessibleDescription");
            this.m_pnlInkTarget6.AccessibleName = resources.GetString("m_pnlInkTarget6.AccessibleName");
            this.m_pnlInkTarget6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget6.Anchor")));
            this.m_pnlInkTarget6.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget6.AutoScroll")));
            this.m_pnlInkTarget6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget6.AutoScrollMargin")));
            this.m_pnlInkTarget6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget6.AutoScrollMinSize")));
            this.m_pnlInkTarget6.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget6.BackgroundImage")));
            this.m_pnlInkTarget6.BackGroundImageSelected = null;
            this.m_pnlInkTarget6.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget6.Dock")));
            this.m_pnlInkTarget6.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget6.Enabled")));
            this.m_pnlInkTarget6.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget6.Font")));
            this.m_pnlInkTarget6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget6.ImeMode")));
            this.m_pnlInkTarget6.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget6.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget6.Location")));
            this.m_pnlInkTarget6.Name = "m_pnlInkTarget6";
            this.m_pnlInkTarget6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget6.RightToLeft")));
            this.m_pnlInkTarget6.Selected = false;
            this.m_pnlInkTarget6.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget6.Size")));
            this.m_pnlInkTarget6.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget6.TabIndex")));
            this.m_pnlInkTarget6.Visible = ((bool)(resources.GetObject("m_pnlInkTarget6.Visible")));
            this.m_pnlInkTarget6.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget5
            // 
            this.m_pnlInkTarget5.AccessibleDescription = resources.GetString("m_pnlInkTarget5.AccessibleDescription");
            this.m_pnlInkTarget5.AccessibleName = resources.GetString("m_pnlInkTarget5.AccessibleName");
            this.m_pnlInkTarget5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget5.Anchor")));
            this.m_pnlInkTarget5.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget5.AutoScroll")));
            this.m_pnlInkTarget5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget5.AutoScrollMargin")));
            this.m_pnlInkTarget5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget5.AutoScrollMinSize")));
            this.m_pnlInkTarget5.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget5.BackgroundImage")));
            this.m_pnlInkTarget5.BackGroundImageSelected = null;
            this.m_pnlInkTarget5.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget5.Dock")));
            this.m_pnlInkTarget5.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget5.Enabled")));
            this.m_pnlInkTarget5.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget5.Font")));
            this.m_pnlInkTarget5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget5.ImeMode")));
            this.m_pnlInkTarget5.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget5.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget5.Location")));
            this.m_pnlInkTarget5.Name = "m_pnlInkTarget5";
            this.m_pnlInkTarget5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget5.RightToLeft")));
            this.m_pnlInkTarget5.Selected = false;
            this.m_pnlInkTarget5.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget5.Size")));
            this.m_pnlInkTarget5.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget5.TabIndex")));
            this.m_pnlInkTarget5.Visible = ((bool)(resources.GetObject("m_pnlInkTarget5.Visible")));
            this.m_pnlInkTarget5.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // m_pnlInkTarget9
            // 
            this.m_pnlInkTarget9.AccessibleDescription = resources.GetString("m_pnlInkTarget9.AccessibleDescription");
            this.m_pnlInkTarget9.AccessibleName = resources.GetString("m_pnlInkTarget9.AccessibleName");
            this.m_pnlInkTarget9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlInkTarget9.Anchor")));
            this.m_pnlInkTarget9.AutoScroll = ((bool)(resources.GetObject("m_pnlInkTarget9.AutoScroll")));
            this.m_pnlInkTarget9.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget9.AutoScrollMargin")));
            this.m_pnlInkTarget9.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget9.AutoScrollMinSize")));
            this.m_pnlInkTarget9.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlInkTarget9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlInkTarget9.BackgroundImage")));
            this.m_pnlInkTarget9.BackGroundImageSelected = null;
            this.m_pnlInkTarget9.BackGroundImageUnSelected = null;
            this.m_pnlInkTarget9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlInkTarget9.Dock")));
            this.m_pnlInkTarget9.Enabled = ((bool)(resources.GetObject("m_pnlInkTarget9.Enabled")));
            this.m_pnlInkTarget9.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlInkTarget9.Font")));
            this.m_pnlInkTarget9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlInkTarget9.ImeMode")));
            this.m_pnlInkTarget9.InkColor = System.Drawing.Color.Red;
            this.m_pnlInkTarget9.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlInkTarget9.Location")));
            this.m_pnlInkTarget9.Name = "m_pnlInkTarget9";
            this.m_pnlInkTarget9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlInkTarget9.RightToLeft")));
            this.m_pnlInkTarget9.Selected = false;
            this.m_pnlInkTarget9.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlInkTarget9.Size")));
            this.m_pnlInkTarget9.TabIndex = ((int)(resources.GetObject("m_pnlInkTarget9.TabIndex")));
            this.m_pnlInkTarget9.Visible = ((bool)(resources.GetObject("m_pnlInkTarget9.Visible")));
            this.m_pnlInkTarget9.Click += new System.EventHandler(this.InkWellClicked);
            // 
            // PnlToolBarTargets
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageSelected")));
            this.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("$this.BackGroundImageUnSelected")));
            this.Controls.Add(this.m_pnlInkTarget9);
            this.Controls.Add(this.m_pnlInkTarget8);
            this.Controls.Add(this.m_pnlInkTarget7);
            this.Controls.Add(this.m_pnlInkTarget6);
            this.Controls.Add(this.m_pnlInkTarget5);
            this.Controls.Add(this.m_pnlInkTarget4);
            this.Controls.Add(this.m_pnlInkTarget3);
            this.Controls.Add(this.m_pnlInkTarget2);
            this.Controls.Add(this.m_pnlInkTarget1);
            this.Controls.Add(this.m_lblCalculationType);
            this.Controls.Add(this.m_lblTargets);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlToolBarTargets";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

		public void Clear()
		{
			// Resets only the label text and leaves each panel's visibility, color and value as
			// they were.
			SetCalculationType("");
		}

        /// <summary>
        /// Raising the click as this control's own lets a container subscribe once instead of to
        /// each child.
        /// </summary>
        private void OnTargetsLabelClicked(object sender, System.EventArgs e) {
            this.OnClick(e);
        }

        public virtual int GetNumOfPanels() {
            // Always 9, so valid indexes run from 0 to 8. Any other index throws
            // IndexOutOfRangeException in the setters below.
            return m_pnls.Length;
        }

        public virtual void SetCalculationType(string strCalculationType) {
            m_lblCalculationType.Text = strCalculationType;
        }

        public virtual void SetPanelVisible(int iPanelIndex, bool bVisible) {
            m_pnls[iPanelIndex].Visible = bVisible;
        }

        public virtual void SetPanelInkColor(int iPanelIndex, Color color) {
            m_pnls[iPanelIndex].InkColor = color;
        }

        public virtual void SetPanelTargetText(int iPanelIndex, double dVal) {
            m_pnls[iPanelIndex].SetTargetValue(dVal);
        }

        private void InkWellClicked(object sender, System.EventArgs e) {
            // The sender is dropped, so a Click handler cannot tell which well was clicked.
            this.OnClick(e);
        }
    }
}
