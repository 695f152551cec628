/*
 * A small panel holding a numeric editor button and a label, exposed through IWideToleranceView.
 * Values travel as double through the panel's methods and as float in the button, so they are
 * narrowed on the way in and widened on the way out. Edits in the button raise ValueUpdated, which
 * carries no value, so listeners read it back with GetValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using ATSIICore.WideTolerance; 

namespace ATSII.WideTolerance.UI
{
	/// <summary>
	/// Provides information and management for setting the 
	/// wide tolerance on a job through the jobsetup tab.
	/// </summary>
	public class PnlWideToleranceSmall : ScalablePanel,IWideToleranceView
	{
		#region Components
		private BtnNumericEditable m_btnValue;
		private ScalableLabel m_lblWideTolerance;
		#endregion

		#region IWideToleranceView Methods
		/// <summary>
		/// Explicit interface implementation forwarding to the control's own Visible, so the view
		/// interface can show or hide the panel.
		/// </summary>
		bool IWideToleranceView.Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion

		#region Events
        public event GenericEventHandler ValueUpdated;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes an instance of the PnlWideToleranceSmall class
		/// </summary>
		public PnlWideToleranceSmall()
		{
			InitializeComponent();
		}
		#endregion

		#region Instance Methods
		/// <summary>
		/// Sets the minimum verification value on the m_btnValue NumericEditor
		/// </summary>
		/// <param name="d"></param>
		public void SetMinValue(double d)
		{
			// Narrowing to float can lose precision; for example, 0.1 is stored as about
			// 0.100000001.
			m_btnValue.SetMinValue((float)d);
		}
		
		/// <summary>
		/// Sets the maximum verification value on the m_btnValue NumericEditor
		/// </summary>
		/// <param name="d"></param>
		public void SetMaxValue(double d)
		{
			m_btnValue.SetMaxValue((float)d);
		}

		/// <summary>
		/// Sets the current value of this panel
		/// </summary>
		/// <param name="d"></param>
		public void SetValue(double d)
		{
			m_btnValue.SetValue((float)d);
		}
	
		public double GetValue()
		{
			return m_btnValue.GetValue();
		}

		/// <summary>
		/// Uses the given string to set the label of the ScalableLabel "m_lblWideTolerance"
		/// </summary>
		/// <param name="strFrontOrBack">Label of m_lblWideTolerance</param>
		public void SetWideToleranceLabelBasedOnBackAndFront(string strFrontOrBack){
			// Strings other than exactly "front" or "back" (case-sensitive) leave the label text
			// unchanged, and a null argument throws NullReferenceException.
			if (strFrontOrBack.Equals("front"))
			{
                m_lblWideTolerance.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Wide Tolerance Factor Top");
            }
			else if (strFrontOrBack.Equals("back"))
			{
                m_lblWideTolerance.Text = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Wide Tolerance Factor Bottom");
			}
		}

		#endregion

		#region Provided by Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlWideToleranceSmall));
			this.m_btnValue = new BtnNumericEditable();
			this.m_lblWideTolerance = new ScalableLabel();
			this.SuspendLayout();
			// 
			// m_btnValue
			// 
			this.m_btnValue.AccessibleDescription = resources.GetString("m_btnValue.AccessibleDescription");
			this.m_btnValue.AccessibleName = resources.GetString("m_btnValue.AccessibleName");
			this.m_btnValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnValue.Anchor")));
			this.m_btnValue.BackColor = System.Drawing.Color.Transparent;
			this.m_btnValue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnValue.BackgroundImage")));
			this.m_btnValue.BorderColor = System.Drawing.Color.Red;
			this.m_btnValue.DisplayValueAsInteger = false;
			this.m_btnValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnValue.Dock")));
			this.m_btnValue.Editable = true;
			this.m_btnValue.Enabled = ((bool)(resources.GetObject("m_btnValue.Enabled")));
			this.m_btnValue.Font = ((System.Drawing.Font)(resources.GetObject("m_btnValue.Font")));
			this.m_btnValue.ForeColor = System.Drawing.Color.Black;
			this.m_btnValue.Icon = null;
			this.m_btnValue.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnValue.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnValue.ImeMode")));
			this.m_btnValue.InActive = false;
			this.m_btnValue.Location = ((System.Drawing.Point)(resources.GetObject("m_btnValue.Location")));
			this.m_btnValue.Name = "m_btnValue";
			this.m_btnValue.NegativeMode = false;
			this.m_btnValue.PaintBorder = false;
			this.m_btnValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnValue.RightToLeft")));
			this.m_btnValue.Size = ((System.Drawing.Size)(resources.GetObject("m_btnValue.Size")));
			this.m_btnValue.TabIndex = ((int)(resources.GetObject("m_btnValue.TabIndex")));
			this.m_btnValue.Text = resources.GetString("m_btnValue.Text");
			this.m_btnValue.TextCentered = ((bool)(resources.GetObject("m_btnValue.TextCentered")));
			this.m_btnValue.TextXOffset = ((int)(resources.GetObject("m_btnValue.TextXOffset")));
			this.m_btnValue.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.m_btnValue.Visible = ((bool)(resources.GetObject("m_btnValue.Visible")));
			this.m_btnValue.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
			this.m_btnValue.AlraLioFontStyle = ((AlraLio.UI.EFontStyle)(AlraLio.UI.EFontStyle.Regular));
			this.m_btnValue.AlraLioFontType = ((AlraLio.UI.EFontType)(AlraLio.UI.EFontType.Default));
			this.m_btnValue.eValueChanged += new AlraLio.UI.Scalable.Control.BtnNumericEditable.ValueChangedDelegate(this.OnValueChanged);
			// 
			// m_lblWideTolerance
			// 
			this.m_lblWideTolerance.AccessibleDescription = resources.GetString("m_lblWideTolerance.AccessibleDescription");
			this.m_lblWideTolerance.AccessibleName = resources.GetString("m_lblWideTolerance.AccessibleName");
			this.m_lblWideTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lblWideTolerance.Anchor")));
			this.m_lblWideTolerance.AutoSize = ((bool)(resources.GetObject("m_lblWideTolerance.AutoSize")));
			this.m_lblWideTolerance.BackColor = System.Drawing.Color.Transparent;
			this.m_lblWideTolerance.BorderColor = System.Drawing.Color.Red;
			this.m_lblWideTolerance.CausesValidation = false;
			this.m_lblWideTolerance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lblWideTolerance.Dock")));
			this.m_lblWideTolerance.Enabled = ((bool)(resources.GetObject("m_lblWideTolerance.Enabled")));
			this.m_lblWideTolerance.Font = ((System.Drawing.Font)(resources.GetObject("m_lblWideTolerance.Font")));
			this.m_lblWideTolerance.ForeColor = System.Drawing.Color.Black;
			this.m_lblWideTolerance.Image = ((System.Drawing.Image)(resources.GetObject("m_lblWideTolerance.Image")));
			this.m_lblWideTolerance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWideTolerance.ImageAlign")));
			this.m_lblWideTolerance.ImageIndex = ((int)(resources.GetObject("m_lblWideTolerance.ImageIndex")));
			this.m_lblWideTolerance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lblWideTolerance.ImeMode")));
			this.m_lblWideTolerance.Location = ((System.Drawing.Point)(resources.GetObject("m_lblWideTolerance.Location")));
			this.m_lblWideTolerance.Name = "m_lblWideTolerance";
			this.m_lblWideTolerance.PaintBorder = false;
			this.m_lblWideTolerance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lblWideTolerance.RightToLeft")));
			this.m_lblWideTolerance.Size = ((System.Drawing.Size)(resources.GetObject("m_lblWideTolerance.Size")));
			this.m_lblWideTolerance.TabIndex = ((int)(resources.GetObject("m_lblWideTolerance.TabIndex")));
			this.m_lblWideTolerance.Text = resources.GetString("m_lblWideTolerance.Text");
			this.m_lblWideTolerance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lblWideTolerance.TextAlign")));
			this.m_lblWideTolerance.Visible = ((bool)(resources.GetObject("m_lblWideTolerance.Visible")));
			this.m_lblWideTolerance.AlraLioFontSize = ((AlraLio.UI.EFontSize)(6));
			this.m_lblWideTolerance.AlraLioFontType = ((AlraLio.UI.EFontType)(AlraLio.UI.EFontType.Default));
			// 
			// PnlWideToleranceSmall
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_lblWideTolerance);
			this.Controls.Add(this.m_btnValue);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlWideToleranceSmall";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		#endregion

		#region Event Handlers
		private void OnValueChanged(float fValue)
		{
			// Skips raising the event when nobody has subscribed; the new float value passed in is
			// not forwarded.
			if (ValueUpdated != null)
			{
				ValueUpdated();
			}
		}
		#endregion
	}
}
