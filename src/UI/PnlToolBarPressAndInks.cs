/*
 * A toolbar panel that shows a press name label and two ink-well strips, one per printed side,
 * each paired with a side panel. Callers choose a side with a bool flag and pass a well index;
 * each ink-well call goes to the top strip for the front and to the bottom strip otherwise. The
 * visibility setters show or hide a strip together with its side panel. Clicks on any child are
 * re-raised as this panel's own Click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using FontStyle = System.Drawing.FontStyle;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII.UI
{
	/// <summary>
	/// Toolbar panel showing the press name and the ink wells of the front and back sides.
	/// </summary>
	public class PnlToolBarPressAndInks : ScalablePanel
	{
		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblPressName;
		private AlraLio.UI.PnlGDIInkWells m_pnlGDIInkWellsTop;
		private AlraLio.UI.PnlGDIInkWells m_pnlGDIInkWellsBottom;
		private PnlToolBarColorBarFrontBack m_pnlSideFront;
		private PnlToolBarColorBarFrontBack m_pnlSideBack;
		private AlraLio.UI.Scalable.Control.ScalableLabel m_lblPressAndInks;

		public PnlToolBarPressAndInks()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public virtual string PressName
		{
			set { this.m_lblPressName.Text = value; }
		}	

		/// <summary>
		/// Both strips receive the same value, so the front and back sides get the same well
		/// amount.
		/// </summary>
		public virtual EInkWellAmount InkWellAmount
		{
			set
			{
				m_pnlGDIInkWellsTop.InitializeInkWells( value );
				m_pnlGDIInkWellsBottom.InitializeInkWells( value );
			}
		}

		/// <summary>
		/// Clear hides both sides and blanks the name, but it leaves well colors, visibility and
		/// empty flags as they were.
		/// </summary>
		public void Clear()
		{
			BackPressVisible = false;
			FrontPressVisible = false;
			PressName = "";
		}

		public virtual bool BackPressVisible
		{
			set
			{
				m_pnlGDIInkWellsBottom.Visible = value;
				m_pnlSideBack.Visible = value;
			}
		}

		public virtual bool FrontPressVisible
		{
			set
			{
				m_pnlGDIInkWellsTop.Visible = value;
				m_pnlSideFront.Visible = value;
			}
		}

		/// <summary>
		/// The index is passed through without any check, so its valid range is whatever the chosen
		/// strip accepts.
		/// </summary>
		public virtual void SetInkWellColor( bool bFront, int iIndex, System.Drawing.Color color )
		{
			if ( bFront )
				m_pnlGDIInkWellsTop.SetInkWellColor( iIndex, color );
			else
				m_pnlGDIInkWellsBottom.SetInkWellColor( iIndex, color );
		}

		public virtual void SetInkWellVisible( bool bFront, int iIndex, bool bVisible )
		{
			if ( bFront )
				m_pnlGDIInkWellsTop.SetInkWellVisible( iIndex, bVisible );
			else
				m_pnlGDIInkWellsBottom.SetInkWellVisible( iIndex, bVisible );
		}


		public virtual void SetInkWellEmpty( bool bFront, int iIndex, bool bEmpty )
		{
			if ( bFront )
				m_pnlGDIInkWellsTop.SetInkWellEmpty( iIndex, bEmpty );
			else
				m_pnlGDIInkWellsBottom.SetInkWellEmpty( iIndex, bEmpty );
		}

        

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ATSII.UI.PnlToolBarPressAndInks));
			this.m_lblPressAndInks = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_lblPressName = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_pnlGDIInkWellsTop = new AlraLio.UI.PnlGDIInkWells();
			this.m_pnlGDIInkWellsBottom = new AlraLio.UI.PnlGDIInkWells();
			this.m_pnlSideFront = new ATSII.UI.PnlToolBarColorBarFrontBack();
			this.m_pnlSideBack = new ATSII.UI.PnlToolBarColorBarFrontBack();
			this.SuspendLayout();
			// 
			// m_lblPressAndInks
			// 
			this.m_lblPressAndInks.AccessibleDescription = resources.GetString("m_lblPressAndInks.AccessibleDescription");
			this.m_lblPressAndInks.AccessibleName = resources.GetString("m_lblPressAndInks.AccessibleName");
			this.m_lblPressAndInks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPressAndInks.Anchor")));
			this.m_lblPressAndInks.AutoSize = ((bool)(resources.GetObject("m_lblPressAndInks.AutoSize")));
			this.m_lblPressAndInks.BackColor = System.Drawing.Color.Transparent;
			this.m_lblPressAndInks.BorderColor = System.Drawing.Color.Red;
			this.m_lblPressAndInks.CausesValidation = false;
			this.m_lblPressAndInks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPressAndInks.Dock")));
			this.m_lblPressAndInks.Enabled = ((bool)(resources.GetObject("m_lblPressAndInks.Enabled")));
			this.m_lblPressAndInks.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPressAndInks.Font")));
			this.m_lblPressAndInks.ForeColor = System.Drawing.Color.White;
			this.m_lblPressAndInks.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPressAndInks.Image")));
			this.m_lblPressAndInks.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPressAndInks.ImageAlign")));
			this.m_lblPressAndInks.ImageIndex = ((int)(resources.GetObject("m_lblPressAndInks.ImageIndex")));
			this.m_lblPressAndInks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPressAndInks.ImeMode")));
			this.m_lblPressAndInks.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPressAndInks.Location")));
			this.m_lblPressAndInks.Name = "m_lblPressAndInks";
			this.m_lblPressAndInks.PaintBorder = false;
			this.m_lblPressAndInks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPressAndInks.RightToLeft")));
			this.m_lblPressAndInks.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPressAndInks.Size")));
			this.m_lblPressAndInks.TabIndex = ((int)(resources.GetObject("m_lblPressAndInks.TabIndex")));
			this.m_lblPressAndInks.Text = resources.GetString("m_lblPressAndInks.Text");
			this.m_lblPressAndInks.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPressAndInks.TextAlign")));
			this.m_lblPressAndInks.Visible = ((bool)(resources.GetObject("m_lblPressAndInks.Visible")));
			this.m_lblPressAndInks.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblPressAndInks.AlraLioFont")));
			this.m_lblPressAndInks.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
			this.m_lblPressAndInks.AlraLioFontType = AlraLio.UI.EFontType.Medium;
			this.m_lblPressAndInks.Click += new System.EventHandler(this.OnCompClick);
			// 
			// m_lblPressName
			// 
			this.m_lblPressName.AccessibleDescription = resources.GetString("m_lblPressName.AccessibleDescription");
			this.m_lblPressName.AccessibleName = resources.GetString("m_lblPressName.AccessibleName");
			this.m_lblPressName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblPressName.Anchor")));
			this.m_lblPressName.AutoSize = ((bool)(resources.GetObject("m_lblPressName.AutoSize")));
			this.m_lblPressName.BackColor = System.Drawing.Color.Transparent;
			this.m_lblPressName.BorderColor = System.Drawing.Color.Red;
			this.m_lblPressName.CausesValidation = false;
			this.m_lblPressName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblPressName.Dock")));
			this.m_lblPressName.Enabled = ((bool)(resources.GetObject("m_lblPressName.Enabled")));
			this.m_lblPressName.Font = ((System.Drawing.Font)(resources.GetObject("m_lblPressName.Font")));
			this.m_lblPressName.ForeColor = System.Drawing.Color.White;
			this.m_lblPressName.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPressName.Image")));
			this.m_lblPressName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPressName.ImageAlign")));
			this.m_lblPressName.ImageIndex = ((int)(resources.GetObject("m_lblPressName.ImageIndex")));
			this.m_lblPressName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblPressName.ImeMode")));
			this.m_lblPressName.Location = ((System.Drawing.Point)(resources.GetObject("m_lblPressName.Location")));
			this.m_lblPressName.Name = "m_lblPressName";
			this.m_lblPressName.PaintBorder = false;
			this.m_lblPressName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblPressName.RightToLeft")));
			this.m_lblPressName.Size = ((System.Drawing.Size)(resources.GetObject("m_lblPressName.Size")));
			this.m_lblPressName.TabIndex = ((int)(resources.GetObject("m_lblPressName.TabIndex")));
			this.m_lblPressName.Text = resources.GetString("m_lblPressName.Text");
			this.m_lblPressName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblPressName.TextAlign")));
			this.m_lblPressName.Visible = ((bool)(resources.GetObject("m_lblPressName.Visible")));
			this.m_lblPressName.AlraLioFont = ((System.Drawing.Font)(resources.GetObject("m_lblPressName.AlraLioFont")));
			this.m_lblPressName.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
			this.m_lblPressName.AlraLioFontType = AlraLio.UI.EFontType.Medium;
			this.m_lblPressName.Click += new System.EventHandler(this.OnCompClick);
			// 
			// m_pnlGDIInkWellsTop
			// 
			this.m_pnlGDIInkWellsTop.AccessibleDescription = resources.GetString("m_pnlGDIInkWellsTop.AccessibleDescription");
			this.m_pnlGDIInkWellsTop.AccessibleName = resources.GetString("m_pnlGDIInkWellsTop.AccessibleName");
			this.m_pnlGDIInkWellsTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlGDIInkWellsTop.Anchor")));
			this.m_pnlGDIInkWellsTop.AutoScroll = ((bool)(resources.GetObject("m_pnlGDIInkWellsTop.AutoScroll")));
			this.m_pnlGDIInkWellsTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsTop.AutoScrollMargin")));
			this.m_pnlGDIInkWellsTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsTop.AutoScrollMinSize")));
			this.m_pnlGDIInkWellsTop.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlGDIInkWellsTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlGDIInkWellsTop.BackgroundImage")));
			this.m_pnlGDIInkWellsTop.BackGroundImageSelected = null;
			this.m_pnlGDIInkWellsTop.BackGroundImageUnSelected = null;
			this.m_pnlGDIInkWellsTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlGDIInkWellsTop.Dock")));
			this.m_pnlGDIInkWellsTop.Enabled = ((bool)(resources.GetObject("m_pnlGDIInkWellsTop.Enabled")));
			this.m_pnlGDIInkWellsTop.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlGDIInkWellsTop.Font")));
			this.m_pnlGDIInkWellsTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlGDIInkWellsTop.ImeMode")));
			this.m_pnlGDIInkWellsTop.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlGDIInkWellsTop.Location")));
			this.m_pnlGDIInkWellsTop.Name = "m_pnlGDIInkWellsTop";
			this.m_pnlGDIInkWellsTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlGDIInkWellsTop.RightToLeft")));
			this.m_pnlGDIInkWellsTop.Selected = false;
			this.m_pnlGDIInkWellsTop.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsTop.Size")));
			this.m_pnlGDIInkWellsTop.TabIndex = ((int)(resources.GetObject("m_pnlGDIInkWellsTop.TabIndex")));
			this.m_pnlGDIInkWellsTop.Visible = ((bool)(resources.GetObject("m_pnlGDIInkWellsTop.Visible")));
			this.m_pnlGDIInkWellsTop.Click += new System.EventHandler(this.OnCompClick);
			// 
			// m_pnlGDIInkWellsBottom
			// 
			this.m_pnlGDIInkWellsBottom.AccessibleDescription = resources.GetString("m_pnlGDIInkWellsBottom.AccessibleDescription");
			this.m_pnlGDIInkWellsBottom.AccessibleName = resources.GetString("m_pnlGDIInkWellsBottom.AccessibleName");
			this.m_pnlGDIInkWellsBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlGDIInkWellsBottom.Anchor")));
			this.m_pnlGDIInkWellsBottom.AutoScroll = ((bool)(resources.GetObject("m_pnlGDIInkWellsBottom.AutoScroll")));
			this.m_pnlGDIInkWellsBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsBottom.AutoScrollMargin")));
			this.m_pnlGDIInkWellsBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsBottom.AutoScrollMinSize")));
			this.m_pnlGDIInkWellsBottom.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlGDIInkWellsBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlGDIInkWellsBottom.BackgroundImage")));
			this.m_pnlGDIInkWellsBottom.BackGroundImageSelected = null;
			this.m_pnlGDIInkWellsBottom.BackGroundImageUnSelected = null;
			this.m_pnlGDIInkWellsBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlGDIInkWellsBottom.Dock")));
			this.m_pnlGDIInkWellsBottom.Enabled = ((bool)(resources.GetObject("m_pnlGDIInkWellsBottom.Enabled")));
			this.m_pnlGDIInkWellsBottom.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlGDIInkWellsBottom.Font")));
			this.m_pnlGDIInkWellsBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlGDIInkWellsBottom.ImeMode")));
			this.m_pnlGDIInkWellsBottom.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlGDIInkWellsBottom.Location")));
			this.m_pnlGDIInkWellsBottom.Name = "m_pnlGDIInkWellsBottom";
			this.m_pnlGDIInkWellsBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlGDIInkWellsBottom.RightToLeft")));
			this.m_pnlGDIInkWellsBottom.Selected = false;
			this.m_pnlGDIInkWellsBottom.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlGDIInkWellsBottom.Size")));
			this.m_pnlGDIInkWellsBottom.TabIndex = ((int)(resources.GetObject("m_pnlGDIInkWellsBottom.TabIndex")));
			this.m_pnlGDIInkWellsBottom.Visible = ((bool)(resources.GetObject("m_pnlGDIInkWellsBottom.Visible")));
			this.m_pnlGDIInkWellsBottom.Click += new System.EventHandler(this.OnCompClick);
			// 
			// m_pnlSideFront
			// 
			this.m_pnlSideFront.AccessibleDescription = resources.GetString("m_pnlSideFront.AccessibleDescription");
			this.m_pnlSideFront.AccessibleName = resources.GetString("m_pnlSideFront.AccessibleName");
			this.m_pnlSideFront.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlSideFront.Anchor")));
			this.m_pnlSideFront.AutoScroll = ((bool)(resources.GetObject("m_pnlSideFront.AutoScroll")));
			this.m_pnlSideFront.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlSideFront.AutoScrollMargin")));
			this.m_pnlSideFront.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlSideFront.AutoScrollMinSize")));
			this.m_pnlSideFront.BackColor = System.Drawing.Color.Black;
			this.m_pnlSideFront.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlSideFront.BackgroundImage")));
			this.m_pnlSideFront.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideFront.BackGroundImageSelected")));
			this.m_pnlSideFront.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideFront.BackGroundImageUnSelected")));
			this.m_pnlSideFront.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlSideFront.Dock")));
			this.m_pnlSideFront.Enabled = ((bool)(resources.GetObject("m_pnlSideFront.Enabled")));
			this.m_pnlSideFront.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlSideFront.Font")));
			this.m_pnlSideFront.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlSideFront.ImeMode")));
			this.m_pnlSideFront.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlSideFront.Location")));
			this.m_pnlSideFront.Name = "m_pnlSideFront";
			this.m_pnlSideFront.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlSideFront.RightToLeft")));
			this.m_pnlSideFront.Selected = false;
			this.m_pnlSideFront.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlSideFront.Size")));
			this.m_pnlSideFront.TabIndex = ((int)(resources.GetObject("m_pnlSideFront.TabIndex")));
			this.m_pnlSideFront.Visible = ((bool)(resources.GetObject("m_pnlSideFront.Visible")));
			this.m_pnlSideFront.Click += new System.EventHandler(this.OnCompClick);
			// 
			// m_pnlSideBack
			// 
			this.m_pnlSideBack.AccessibleDescription = resources.GetString("m_pnlSideBack.AccessibleDescription");
			this.m_pnlSideBack.AccessibleName = resources.GetString("m_pnlSideBack.AccessibleName");
			this.m_pnlSideBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pnlSideBack.Anchor")));
			this.m_pnlSideBack.AutoScroll = ((bool)(resources.GetObject("m_pnlSideBack.AutoScroll")));
			this.m_pnlSideBack.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_pnlSideBack.AutoScrollMargin")));
			this.m_pnlSideBack.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_pnlSideBack.AutoScrollMinSize")));
			this.m_pnlSideBack.BackColor = System.Drawing.Color.Black;
			this.m_pnlSideBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pnlSideBack.BackgroundImage")));
			this.m_pnlSideBack.BackGroundImageSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideBack.BackGroundImageSelected")));
			this.m_pnlSideBack.BackGroundImageUnSelected = ((System.Drawing.Image)(resources.GetObject("m_pnlSideBack.BackGroundImageUnSelected")));
			this.m_pnlSideBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pnlSideBack.Dock")));
			this.m_pnlSideBack.Enabled = ((bool)(resources.GetObject("m_pnlSideBack.Enabled")));
			this.m_pnlSideBack.Font = ((System.Drawing.Font)(resources.GetObject("m_pnlSideBack.Font")));
			this.m_pnlSideBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pnlSideBack.ImeMode")));
			this.m_pnlSideBack.Location = ((System.Drawing.Point)(resources.GetObject("m_pnlSideBack.Location")));
			this.m_pnlSideBack.Name = "m_pnlSideBack";
			this.m_pnlSideBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pnlSideBack.RightToLeft")));
			this.m_pnlSideBack.Selected = false;
			this.m_pnlSideBack.Size = ((System.Drawing.Size)(resources.GetObject("m_pnlSideBack.Size")));
			this.m_pnlSideBack.TabIndex = ((int)(resources.GetObject("m_pnlSideBack.TabIndex")));
			this.m_pnlSideBack.Visible = ((bool)(resources.GetObject("m_pnlSideBack.Visible")));
			this.m_pnlSideBack.Click += new System.EventHandler(this.OnCompClick);
			// 
			// PnlToolBarPressAndInks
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
			this.Controls.Add(this.m_pnlSideBack);
			this.Controls.Add(this.m_pnlSideFront);
			this.Controls.Add(this.m_pnlGDIInkWellsBottom);
			this.Controls.Add(this.m_pnlGDIInkWellsTop);
			this.Controls.Add(this.m_lblPressName);
			this.Controls.Add(this.m_lblPressAndInks);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlToolBarPressAndInks";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clicks on either label or strip raise this panel's Click. The sender is dropped, so
		/// handlers cannot tell which child was clicked.
		/// </summary>
		private void OnCompClick(Object sender, EventArgs e)
		{
			OnClick(e);
		}
	}
}
