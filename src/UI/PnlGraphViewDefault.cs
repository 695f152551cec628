/*
 * Panel on ScalableRadioButtonPanel with four buttons, Density, Dot gain, Trapping and More, each
 * under a caption label, that reports which graph view was picked. The constructor places the
 * controls in a fixed grid and tags each button with its EGraphView value. It then routes all four
 * Click events to OnControlClicked, which raises GraphViewClicked with that tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII.UI
{
	public class PnlGraphViewDefault : ScalableRadioButtonPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Caption for the dot gain column at x 72, above m_btnDotGain.
        /// </summary>
        private ScalableLabel m_lblDot;
        private ScalableLabel m_lblDensity;
        private BtnMore m_btnMore;
        private BtnMonitor m_btnDensity;
        private BtnTrapping m_btnTrapping;
        private BtnDG75 m_btnDotGain;
        private ScalableLabel m_lblTrapping;
        private ScalableLabel m_lblMore;
	
		/// <summary>
        /// Occurs when [graph view clicked].
        /// </summary>
        public event GraphViewsButtonClickedDelegate GraphViewClicked;

		public PnlGraphViewDefault()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Below are centered wih the button of each group
			//
            this.m_lblDensity.Location      = new System.Drawing.Point(0, 0);
            // These bounds are set after InitializeComponent, so they replace any from the
            // resources. The grid has four 72-pixel columns at x 0, 72, 144 and 216, with labels
            // 40 high at the top.
            this.m_lblDensity.Size          = new Size(72, 40);

            this.m_lblDot.Location          = new System.Drawing.Point(72, 0);
            this.m_lblDot.Size              = new Size(72, 40);

            this.m_lblTrapping.Location     = new System.Drawing.Point(144, 0);
            this.m_lblTrapping.Size         = new Size(72, 40);

            this.m_lblMore.Location         = new System.Drawing.Point(216, 0);
            this.m_lblMore.Size             = new Size(72, 40);
			//
			// below are centered with each label
			//
            this.m_btnDensity.Location      = new System.Drawing.Point(0, 44);
            // Buttons sit at y 44, leaving a 4-pixel gap under the 40-pixel labels, and are 63
            // high, so the grid spans 288 by 107 pixels.
            this.m_btnDensity.Size          = new Size(72, 63);

            this.m_btnDotGain.Location      = new System.Drawing.Point(72, 44);
            this.m_btnDotGain.Size          = new Size(72, 63);

            this.m_btnTrapping.Location     = new System.Drawing.Point(144, 44);
            this.m_btnTrapping.Size         = new Size(72, 63);

            this.m_btnMore.Location         = new System.Drawing.Point(216, 44);
            this.m_btnMore.Size             = new Size(72, 63);

			//
			// Set tags so that we know what they mean
			//
			this.m_btnDensity.Tag		= EGraphView.Density;
			// OnControlClicked reads this tag to know which view to report; a button without an
			// EGraphView tag raises no event.
			this.m_btnDotGain.Tag		= EGraphView.DotGain;
			this.m_btnTrapping.Tag		= EGraphView.Trapping;
			this.m_btnMore.Tag			= EGraphView.More;	

			this.m_btnDensity.Click		+= new EventHandler(this.OnControlClicked);
			this.m_btnDotGain.Click		+= new EventHandler(this.OnControlClicked);
			this.m_btnTrapping.Click	+= new EventHandler(this.OnControlClicked);
			this.m_btnMore.Click		+= new EventHandler(this.OnControlClicked);
		}

		protected override void OnControlClicked(object sender, EventArgs e)
		{
            // Base handling runs before subscribers are notified.
            base.OnControlClicked(sender, e);

            // The handler is copied to a local first so it cannot become null between the check
            // and the call.
            GraphViewsButtonClickedDelegate del = GraphViewClicked;
			if ((del != null) &&
				(sender is ScalableButton) &&
				(((ScalableButton)sender).Tag is EGraphView))
			{
				del((EGraphView)((ScalableButton)sender).Tag);
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal; the base Dispose still runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlGraphViewDefault));
            this.m_lblDot = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblDensity = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_btnMore = new AlraLio.UI.Scalable.Control.BtnMore();
            this.m_btnDensity = new AlraLio.UI.Scalable.Control.BtnMonitor();
            this.m_btnTrapping = new AlraLio.UI.Scalable.Control.BtnTrapping();
            this.m_btnDotGain = new AlraLio.UI.Scalable.Control.BtnDG75();
            this.m_lblTrapping = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.m_lblMore = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this.SuspendLayout();
            // 
            // m_lblDot
            // 
            resources.ApplyResources(this.m_lblDot, "m_lblDot");
            this.m_lblDot.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDot.BorderColor = System.Drawing.Color.Red;
            this.m_lblDot.CausesValidation = false;
            this.m_lblDot.ForeColor = System.Drawing.Color.White;
            this.m_lblDot.Name = "m_lblDot";
            this.m_lblDot.PaintBorder = false;
            this.m_lblDot.AlraLioFontSize = AlraLio.UI.EFontSize.F16;
            this.m_lblDot.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblDot.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_lblDensity
            // 
            resources.ApplyResources(this.m_lblDensity, "m_lblDensity");
            this.m_lblDensity.BackColor = System.Drawing.Color.Transparent;
            this.m_lblDensity.BorderColor = System.Drawing.Color.Red;
            this.m_lblDensity.CausesValidation = false;
            this.m_lblDensity.ForeColor = System.Drawing.Color.White;
            this.m_lblDensity.Name = "m_lblDensity";
            this.m_lblDensity.PaintBorder = false;
            this.m_lblDensity.AlraLioFontSize = AlraLio.UI.EFontSize.F16;
            this.m_lblDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblDensity.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_btnMore
            // 
            resources.ApplyResources(this.m_btnMore, "m_btnMore");
            this.m_btnMore.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMore.Icon = null;
            this.m_btnMore.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnMore.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnMore.InActive = false;
            this.m_btnMore.Name = "m_btnMore";
            this.m_btnMore.Selected = false;
            this.m_btnMore.TextVerticalCentered = true;
            this.m_btnMore.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnMore.AlraLioFontSize = AlraLio.UI.EFontSize.F10;
            this.m_btnMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.NONE;
            this.m_btnMore.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_btnDensity
            // 
            resources.ApplyResources(this.m_btnDensity, "m_btnDensity");
            this.m_btnDensity.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDensity.Icon = null;
            this.m_btnDensity.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDensity.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDensity.InActive = false;
            this.m_btnDensity.Name = "m_btnDensity";
            this.m_btnDensity.Selected = false;
            this.m_btnDensity.TextVerticalCentered = true;
            this.m_btnDensity.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDensity.AlraLioFontSize = AlraLio.UI.EFontSize.F10;
            this.m_btnDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.NONE;
            this.m_btnDensity.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_btnTrapping
            // 
            resources.ApplyResources(this.m_btnTrapping, "m_btnTrapping");
            this.m_btnTrapping.BackColor = System.Drawing.Color.Transparent;
            this.m_btnTrapping.Icon = null;
            this.m_btnTrapping.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnTrapping.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnTrapping.InActive = false;
            this.m_btnTrapping.Name = "m_btnTrapping";
            this.m_btnTrapping.Selected = false;
            this.m_btnTrapping.TextVerticalCentered = true;
            this.m_btnTrapping.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnTrapping.AlraLioFontSize = AlraLio.UI.EFontSize.F10;
            this.m_btnTrapping.AlraLioFontStyle = AlraLio.UI.EFontStyle.NONE;
            this.m_btnTrapping.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_btnDotGain
            // 
            resources.ApplyResources(this.m_btnDotGain, "m_btnDotGain");
            this.m_btnDotGain.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDotGain.Icon = null;
            this.m_btnDotGain.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnDotGain.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnDotGain.InActive = false;
            this.m_btnDotGain.Name = "m_btnDotGain";
            this.m_btnDotGain.Selected = false;
            this.m_btnDotGain.TextVerticalCentered = true;
            this.m_btnDotGain.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnDotGain.AlraLioFontSize = AlraLio.UI.EFontSize.F10;
            this.m_btnDotGain.AlraLioFontStyle = AlraLio.UI.EFontStyle.NONE;
            this.m_btnDotGain.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_lblTrapping
            // 
            resources.ApplyResources(this.m_lblTrapping, "m_lblTrapping");
            this.m_lblTrapping.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTrapping.BorderColor = System.Drawing.Color.Red;
            this.m_lblTrapping.CausesValidation = false;
            this.m_lblTrapping.ForeColor = System.Drawing.Color.White;
            this.m_lblTrapping.Name = "m_lblTrapping";
            this.m_lblTrapping.PaintBorder = false;
            this.m_lblTrapping.AlraLioFontSize = AlraLio.UI.EFontSize.F16;
            this.m_lblTrapping.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblTrapping.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // m_lblMore
            // 
            resources.ApplyResources(this.m_lblMore, "m_lblMore");
            this.m_lblMore.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMore.BorderColor = System.Drawing.Color.Red;
            this.m_lblMore.CausesValidation = false;
            this.m_lblMore.ForeColor = System.Drawing.Color.White;
            this.m_lblMore.Name = "m_lblMore";
            this.m_lblMore.PaintBorder = false;
            this.m_lblMore.AlraLioFontSize = AlraLio.UI.EFontSize.F16;
            this.m_lblMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.BOLD;
            this.m_lblMore.AlraLioFontType = AlraLio.UI.EFontType.LATIN;
            // 
            // PnlGraphViewDefault
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_lblMore);
            this.Controls.Add(this.m_lblTrapping);
            this.Controls.Add(this.m_lblDot);
            this.Controls.Add(this.m_lblDensity);
            this.Controls.Add(this.m_btnMore);
            this.Controls.Add(this.m_btnDensity);
            this.Controls.Add(this.m_btnTrapping);
            this.Controls.Add(this.m_btnDotGain);
            this.Name = "PnlGraphViewDefault";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

		}
		#endregion
	}
}
