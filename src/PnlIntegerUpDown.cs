/*
 * Provides a bounded integer picker: a text box with up and down buttons that step a current value
 * between a fixed minimum and maximum. Clicks change the value by one only while it stays in
 * range, and typed text is parsed and clamped into the range. Each accepted change is written back
 * to the text box and reported through eIntegerChangedDelegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ATSII
{
	
	/// <summary>
	/// Summary description for PnlIntegerUpDown.
	/// </summary>
	public class PnlIntegerUpDown : UserControl
	{
		#region -- events --
		public delegate void IntegerChangedDelegate(int iIntegerSelected);
		public event IntegerChangedDelegate eIntegerChangedDelegate;
		#endregion -- events --

		private TextBox m_txtbxInteger;
		private int m_iZone;
		private readonly int m_iMinZone;
		private readonly int m_iMaxZone;
		private ImageList m_ImageList;
		private Button m_btnUp;
		private Button m_btnDown;
		private System.ComponentModel.IContainer components;

		public PnlIntegerUpDown(int iMin,int iMax)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// The bounds are set before the text box is written, since writing Text can raise
			// TextChanged, whose handler clamps against them.
			m_iMinZone = iMin;
			m_iZone = iMin;
			m_iMaxZone = iMax;
			m_txtbxInteger.Text = m_iZone.ToString();
		}
		public PnlIntegerUpDown()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			m_iMinZone = 1;
			m_iZone = 1;
			m_iMaxZone = 100;
			m_txtbxInteger.Text = m_iZone.ToString();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlIntegerUpDown));
			this.m_txtbxInteger = new System.Windows.Forms.TextBox();
			this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_btnUp = new System.Windows.Forms.Button();
			this.m_btnDown = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_txtbxInteger
			// 
			this.m_txtbxInteger.AccessibleDescription = resources.GetString("m_txtbxInteger.AccessibleDescription");
			this.m_txtbxInteger.AccessibleName = resources.GetString("m_txtbxInteger.AccessibleName");
			this.m_txtbxInteger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtbxInteger.Anchor")));
			this.m_txtbxInteger.AutoSize = ((bool)(resources.GetObject("m_txtbxInteger.AutoSize")));
			this.m_txtbxInteger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtbxInteger.BackgroundImage")));
			this.m_txtbxInteger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtbxInteger.Dock")));
			this.m_txtbxInteger.Enabled = ((bool)(resources.GetObject("m_txtbxInteger.Enabled")));
			this.m_txtbxInteger.Font = ((System.Drawing.Font)(resources.GetObject("m_txtbxInteger.Font")));
			this.m_txtbxInteger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtbxInteger.ImeMode")));
			this.m_txtbxInteger.Location = ((System.Drawing.Point)(resources.GetObject("m_txtbxInteger.Location")));
			this.m_txtbxInteger.MaxLength = ((int)(resources.GetObject("m_txtbxInteger.MaxLength")));
			this.m_txtbxInteger.Multiline = ((bool)(resources.GetObject("m_txtbxInteger.Multiline")));
			this.m_txtbxInteger.Name = "m_txtbxInteger";
			this.m_txtbxInteger.PasswordChar = ((char)(resources.GetObject("m_txtbxInteger.PasswordChar")));
			this.m_txtbxInteger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtbxInteger.RightToLeft")));
			this.m_txtbxInteger.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtbxInteger.ScrollBars")));
			this.m_txtbxInteger.Size = ((System.Drawing.Size)(resources.GetObject("m_txtbxInteger.Size")));
			this.m_txtbxInteger.TabIndex = ((int)(resources.GetObject("m_txtbxInteger.TabIndex")));
			this.m_txtbxInteger.Text = resources.GetString("m_txtbxInteger.Text");
			this.m_txtbxInteger.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtbxInteger.TextAlign")));
			this.m_txtbxInteger.Visible = ((bool)(resources.GetObject("m_txtbxInteger.Visible")));
			this.m_txtbxInteger.WordWrap = ((bool)(resources.GetObject("m_txtbxInteger.WordWrap")));
			this.m_txtbxInteger.TextChanged += new System.EventHandler(this.m_txtbxInteger_TextChanged);
			// 
			// m_ImageList
			// 
			this.m_ImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_ImageList.ImageSize")));
			this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
			this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_btnUp
			// 
			this.m_btnUp.AccessibleDescription = resources.GetString("m_btnUp.AccessibleDescription");
			this.m_btnUp.AccessibleName = resources.GetString("m_btnUp.AccessibleName");
			this.m_btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnUp.Anchor")));
			this.m_btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnUp.BackgroundImage")));
			this.m_btnUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnUp.Dock")));
			this.m_btnUp.Enabled = ((bool)(resources.GetObject("m_btnUp.Enabled")));
			this.m_btnUp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnUp.FlatStyle")));
			this.m_btnUp.Font = ((System.Drawing.Font)(resources.GetObject("m_btnUp.Font")));
			this.m_btnUp.Image = ((System.Drawing.Image)(resources.GetObject("m_btnUp.Image")));
			this.m_btnUp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnUp.ImageAlign")));
			this.m_btnUp.ImageIndex = ((int)(resources.GetObject("m_btnUp.ImageIndex")));
			this.m_btnUp.ImageList = this.m_ImageList;
			this.m_btnUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnUp.ImeMode")));
			this.m_btnUp.Location = ((System.Drawing.Point)(resources.GetObject("m_btnUp.Location")));
			this.m_btnUp.Name = "m_btnUp";
			this.m_btnUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnUp.RightToLeft")));
			this.m_btnUp.Size = ((System.Drawing.Size)(resources.GetObject("m_btnUp.Size")));
			this.m_btnUp.TabIndex = ((int)(resources.GetObject("m_btnUp.TabIndex")));
			this.m_btnUp.Text = resources.GetString("m_btnUp.Text");
			this.m_btnUp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnUp.TextAlign")));
			this.m_btnUp.Visible = ((bool)(resources.GetObject("m_btnUp.Visible")));
			this.m_btnUp.Click += new System.EventHandler(this.m_btnUp_Click);
			// 
			// m_btnDown
			// 
			this.m_btnDown.AccessibleDescription = resources.GetString("m_btnDown.AccessibleDescription");
			this.m_btnDown.AccessibleName = resources.GetString("m_btnDown.AccessibleName");
			this.m_btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnDown.Anchor")));
			this.m_btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnDown.BackgroundImage")));
			this.m_btnDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnDown.Dock")));
			this.m_btnDown.Enabled = ((bool)(resources.GetObject("m_btnDown.Enabled")));
			this.m_btnDown.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_btnDown.FlatStyle")));
			this.m_btnDown.Font = ((System.Drawing.Font)(resources.GetObject("m_btnDown.Font")));
			this.m_btnDown.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDown.Image")));
			this.m_btnDown.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDown.ImageAlign")));
			this.m_btnDown.ImageIndex = ((int)(resources.GetObject("m_btnDown.ImageIndex")));
			this.m_btnDown.ImageList = this.m_ImageList;
			this.m_btnDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnDown.ImeMode")));
			this.m_btnDown.Location = ((System.Drawing.Point)(resources.GetObject("m_btnDown.Location")));
			this.m_btnDown.Name = "m_btnDown";
			this.m_btnDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnDown.RightToLeft")));
			this.m_btnDown.Size = ((System.Drawing.Size)(resources.GetObject("m_btnDown.Size")));
			this.m_btnDown.TabIndex = ((int)(resources.GetObject("m_btnDown.TabIndex")));
			this.m_btnDown.Text = resources.GetString("m_btnDown.Text");
			this.m_btnDown.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_btnDown.TextAlign")));
			this.m_btnDown.Visible = ((bool)(resources.GetObject("m_btnDown.Visible")));
			this.m_btnDown.Click += new System.EventHandler(this.m_btnDown_Click);
			// 
			// PnlIntegerUpDown
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_btnDown);
			this.Controls.Add(this.m_btnUp);
			this.Controls.Add(this.m_txtbxInteger);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlIntegerUpDown";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void m_btnUp_Click(object sender, System.EventArgs e)
		{
			// At the maximum a click does nothing and raises no event; with range 1..100 and value
			// 100, the value stays 100.
			if (m_iZone < m_iMaxZone)
			{
				m_iZone++;
				m_txtbxInteger.Text = m_iZone.ToString();
				if (eIntegerChangedDelegate != null)
					eIntegerChangedDelegate(m_iZone);
			}
		}

		private void m_btnDown_Click(object sender, System.EventArgs e)
		{
			if (m_iZone > m_iMinZone)
			{
				m_iZone--;
				m_txtbxInteger.Text = m_iZone.ToString();
				if (eIntegerChangedDelegate != null)
					eIntegerChangedDelegate(m_iZone);
			}
		}

		private void m_txtbxInteger_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Non-numeric or out-of-int-range text throws here, and the catch resets the box
				// to the minimum. With range 1..100, typing 250 is clamped to 100.
				int i = System.Convert.ToInt32(m_txtbxInteger.Text);
				if (i < m_iMinZone)
				{
					i = m_iMinZone;
				}
				if (i > m_iMaxZone)
				{
					i = m_iMaxZone;
				}
				m_iZone = i;
				if (eIntegerChangedDelegate != null)
					eIntegerChangedDelegate(m_iZone);
			}
			catch
			{
				m_txtbxInteger.Text = m_iMinZone.ToString();
			}

			m_txtbxInteger.Text = m_iZone.ToString();
			m_txtbxInteger.Refresh();
		}
	}
}
