/*
 * A radio-button panel offering three sheet states: MakeReady, Production and OK Sheet.
 * InitializeComponent wires each button's Click to the base OnControlClicked. The override
 * OnControlClickedImpl then maps the selected child to its button. It raises that button's own
 * event first and then eEnableOrDisableSaveBtn with the matching ESheetState. The Select methods
 * change the selection from code and raise only eEnableOrDisableSaveBtn, not the button-specific
 * events.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;

namespace ATSII.ScannedSheetInfo.UI
{
	/// <summary>
	///  PnlMakeReadyProductionOK, panel to display the MakeReady and Production radio buttons
	/// </summary>
	public class PnlMakeReadyProductionOK : ScalableRadioButtonPanel
	{
		private BtnMakeReady m_btnMakeReady;
		private ScalableLabel m_lblMakeReady;
		private ScalableLabel m_lblProduction;
		private ScalableLabel m_lblOK;
		private BtnOK m_btnOK;
		private BtnProduction m_btnProduction;

		public event MakeReadyButtonClickedDelegate MakeReadyButtonClicked;
		public delegate void MakeReadyButtonClickedDelegate();

		public event ProductionButtonClickedDelegate ProductionButtonClicked;
		public delegate void ProductionButtonClickedDelegate();

		public event OKSheetButtonClickedDelegate OKSheetButtonClicked;
		public delegate void OKSheetButtonClickedDelegate();

		public event SheetStateSelectedDelegate eEnableOrDisableSaveBtn;
		public delegate void SheetStateSelectedDelegate(ATSIICore.Sheets.ESheetState eSheetState);

		#region Constructor

		/// <summary>
		///  constructor
		/// </summary>
		public PnlMakeReadyProductionOK() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		// ---------------------------------------------------------------------------
		// A method for selecting the MakeReady button.
		// ---------------------------------------------------------------------------
		public void SelectMakeReady()
		{
			// Selection is by position in Controls, and the labels are children too, so the index
			// comes from GetChildIndex rather than a fixed number.
			SetAsSelected(Controls.GetChildIndex(m_btnMakeReady));
			FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.MAKEREADY);
		}

		// ---------------------------------------------------------------------------
		// A method for selecting the Production button.
		// ---------------------------------------------------------------------------
		public void SelectProduction()
		{
			SetAsSelected(Controls.GetChildIndex(m_btnProduction));
			FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.PRODUCTION);
		}

		// ---------------------------------------------------------------------------
		// A method for selecting the OK Sheet button.
		// ---------------------------------------------------------------------------
		/// <summary>
		/// A method for selecting the OK Sheet button.
		/// </summary>
		public void SelectOKSheet()
		{
			SetAsSelected(Controls.GetChildIndex(m_btnOK));
			FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.OKSHEET);
		}

		private void FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState eSheetState)
		{
			// Copying the delegate to a local first keeps it from becoming null if a handler
			// unsubscribes between the check and the call.
			SheetStateSelectedDelegate d = eEnableOrDisableSaveBtn;
			if (d != null)
				d(eSheetState);
		}
		#endregion

		#region InternalMethods

		// ---------------------------------------------------------------------------
		// Respond to user clicking one of the radio buttons
		// ---------------------------------------------------------------------------
		protected override void OnControlClickedImpl()
		{
			// The button is found by comparing the selected child with each button field by
			// reference. If the selection is not one of the three buttons, the method ends at the
			// throw below.
			if (Controls[m_iSelectedIndex] == m_btnMakeReady)
			{
				OnMakeReadyButtonClicked();
				FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.MAKEREADY);
			}
			else if (Controls[m_iSelectedIndex] == m_btnProduction)
			{
				OnProductionButtonClicked();
				FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.PRODUCTION);
			}
			else if (Controls[m_iSelectedIndex] == m_btnOK)
			{
				OnOKSheetButtonClicked();
				FireEnableOrDisableSaveBtnDelegate(ATSIICore.Sheets.ESheetState.OKSHEET);
			}
			else
			{
				// Reached when the selected child is a label or any control other than the three
				// buttons. The message text is looked up through the resource bundle.
				throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("An invalid Button was selected"));
			}
		}

		// ---------------------------------------------------------------------------
		// Respond to user clicking the MakeReady radio button.
		// ---------------------------------------------------------------------------
		private void OnMakeReadyButtonClicked()
		{
			// Unlike FireEnableOrDisableSaveBtnDelegate, this reads the event field twice without
			// a local copy.
			if (MakeReadyButtonClicked != null)
				MakeReadyButtonClicked();
		}

		// ---------------------------------------------------------------------------
		// Respond to user clicking the Production radio button.
		// ---------------------------------------------------------------------------
		private void OnProductionButtonClicked()
		{
			if (ProductionButtonClicked != null)
				ProductionButtonClicked();
		}

		// ---------------------------------------------------------------------------
		// Respond to user clicking the OK Sheet radio button.
		// ---------------------------------------------------------------------------
		private void OnOKSheetButtonClicked()
		{
			if (OKSheetButtonClicked != null)
				OKSheetButtonClicked();
		}
		#endregion

		#region Public Properties
		// ---------------------------------------------------------------------------
		// Gets or sets whether the OK Sheet button is enabled.
		// ---------------------------------------------------------------------------
		public bool OKSheetButtonEnabled
		{
			// Only the OK and MakeReady buttons expose Enabled here. Production's enabled state
			// stays as InitializeComponent loaded it.
			get { return m_btnOK.Enabled; }
			set { m_btnOK.Enabled = value; }
		}

		// ---------------------------------------------------------------------------
		// Gets or sets whether the MakeReady button is enabled.
		// ---------------------------------------------------------------------------
		public bool MakeReadyButtonEnabled
		{
			get { return m_btnMakeReady.Enabled; }
			set { m_btnMakeReady.Enabled = value; }
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Most layout, text and enabled values come from the resource file rather than from code.
		/// Only the three buttons subscribe to Click, never the labels. The order of Controls.Add
		/// calls sets the child indices that SetAsSelected and m_iSelectedIndex use, so reordering
		/// them changes which index each button has.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(PnlMakeReadyProductionOK));
			this.m_btnMakeReady = new BtnMakeReady();
			this.m_btnProduction = new BtnProduction();
			this.m_lblMakeReady = new ScalableLabel();
			this.m_lblProduction = new ScalableLabel();
			this.m_lblOK = new ScalableLabel();
			this.m_btnOK = new BtnOK();
			this.SuspendLayout();
			// 
			// m_btnMakeReady
			// 
			this.m_btnMakeReady.AccessibleDescription = resources.GetString("m_btnMakeReady.AccessibleDescription");
			this.m_btnMakeReady.AccessibleName = resources.GetString("m_btnMakeReady.AccessibleName");
			this.m_btnMakeReady.Anchor = ((AnchorStyles)(resources.GetObject("m_btnMakeReady.Anchor")));
			this.m_btnMakeReady.BackColor = Color.Transparent;
			this.m_btnMakeReady.BackgroundImage = ((Image)(resources.GetObject("m_btnMakeReady.BackgroundImage")));
			this.m_btnMakeReady.Dock = ((DockStyle)(resources.GetObject("m_btnMakeReady.Dock")));
			this.m_btnMakeReady.Enabled = ((bool)(resources.GetObject("m_btnMakeReady.Enabled")));
			this.m_btnMakeReady.Font = ((Font)(resources.GetObject("m_btnMakeReady.Font")));
			this.m_btnMakeReady.Icon = null;
			this.m_btnMakeReady.IconLocation = new Point(0, 0);
			this.m_btnMakeReady.IconSize = new Size(0, 0);
			this.m_btnMakeReady.ImeMode = ((ImeMode)(resources.GetObject("m_btnMakeReady.ImeMode")));
			this.m_btnMakeReady.InActive = false;
			this.m_btnMakeReady.Location = ((Point)(resources.GetObject("m_btnMakeReady.Location")));
			this.m_btnMakeReady.Name = "m_btnMakeReady";
			this.m_btnMakeReady.RightToLeft = ((RightToLeft)(resources.GetObject("m_btnMakeReady.RightToLeft")));
			this.m_btnMakeReady.Selected = false;
			this.m_btnMakeReady.Size = ((Size)(resources.GetObject("m_btnMakeReady.Size")));
			this.m_btnMakeReady.TabIndex = ((int)(resources.GetObject("m_btnMakeReady.TabIndex")));
			this.m_btnMakeReady.Text = resources.GetString("m_btnMakeReady.Text");
			this.m_btnMakeReady.TextCentered = ((bool)(resources.GetObject("m_btnMakeReady.TextCentered")));
			this.m_btnMakeReady.TextXOffset = ((int)(resources.GetObject("m_btnMakeReady.TextXOffset")));
			this.m_btnMakeReady.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_btnMakeReady.Visible = ((bool)(resources.GetObject("m_btnMakeReady.Visible")));
			this.m_btnMakeReady.AlraLioFontSize = EFontSize.Default;
			this.m_btnMakeReady.AlraLioFontSizeString = resources.GetString("m_btnMakeReady.AlraLioFontSizeString");
			this.m_btnMakeReady.AlraLioFontStyle = EFontStyle.Regular;
			this.m_btnMakeReady.AlraLioFontType = EFontType.Default;
			this.m_btnMakeReady.Click += new EventHandler(this.OnControlClicked);
			// 
			// m_btnProduction
			// 
			this.m_btnProduction.AccessibleDescription = resources.GetString("m_btnProduction.AccessibleDescription");
			this.m_btnProduction.AccessibleName = resources.GetString("m_btnProduction.AccessibleName");
			this.m_btnProduction.Anchor = ((AnchorStyles)(resources.GetObject("m_btnProduction.Anchor")));
			this.m_btnProduction.BackColor = Color.Transparent;
			this.m_btnProduction.BackgroundImage = ((Image)(resources.GetObject("m_btnProduction.BackgroundImage")));
			this.m_btnProduction.Dock = ((DockStyle)(resources.GetObject("m_btnProduction.Dock")));
			this.m_btnProduction.Enabled = ((bool)(resources.GetObject("m_btnProduction.Enabled")));
			this.m_btnProduction.Font = ((Font)(resources.GetObject("m_btnProduction.Font")));
			this.m_btnProduction.Icon = null;
			this.m_btnProduction.IconLocation = new Point(0, 0);
			this.m_btnProduction.IconSize = new Size(0, 0);
			this.m_btnProduction.ImeMode = ((ImeMode)(resources.GetObject("m_btnProduction.ImeMode")));
			this.m_btnProduction.InActive = false;
			this.m_btnProduction.Location = ((Point)(resources.GetObject("m_btnProduction.Location")));
			this.m_btnProduction.Name = "m_btnProduction";
			this.m_btnProduction.RightToLeft = ((RightToLeft)(resources.GetObject("m_btnProduction.RightToLeft")));
			this.m_btnProduction.Selected = false;
			this.m_btnProduction.Size = ((Size)(resources.GetObject("m_btnProduction.Size")));
			this.m_btnProduction.TabIndex = ((int)(resources.GetObject("m_btnProduction.TabIndex")));
			this.m_btnProduction.Text = resources.GetString("m_btnProduction.Text");
			this.m_btnProduction.TextCentered = ((bool)(resources.GetObject("m_btnProduction.TextCentered")));
			this.m_btnProduction.TextXOffset = ((int)(resources.GetObject("m_btnProduction.TextXOffset")));
			this.m_btnProduction.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_btnProduction.Visible = ((bool)(resources.GetObject("m_btnProduction.Visible")));
			this.m_btnProduction.AlraLioFontSize = EFontSize.Default;
			this.m_btnProduction.AlraLioFontSizeString = resources.GetString("m_btnProduction.AlraLioFontSizeString");
			this.m_btnProduction.AlraLioFontStyle = EFontStyle.Regular;
			this.m_btnProduction.AlraLioFontType = EFontType.Default;
			this.m_btnProduction.Click += new EventHandler(this.OnControlClicked);
			// 
			// m_lblMakeReady
			// 
			this.m_lblMakeReady.AccessibleDescription = resources.GetString("m_lblMakeReady.AccessibleDescription");
			this.m_lblMakeReady.AccessibleName = resources.GetString("m_lblMakeReady.AccessibleName");
			this.m_lblMakeReady.Anchor = ((AnchorStyles)(resources.GetObject("m_lblMakeReady.Anchor")));
			this.m_lblMakeReady.AutoSize = ((bool)(resources.GetObject("m_lblMakeReady.AutoSize")));
			this.m_lblMakeReady.BackColor = Color.Transparent;
			this.m_lblMakeReady.BorderColor = Color.Red;
			this.m_lblMakeReady.CausesValidation = false;
			this.m_lblMakeReady.Dock = ((DockStyle)(resources.GetObject("m_lblMakeReady.Dock")));
			this.m_lblMakeReady.Enabled = ((bool)(resources.GetObject("m_lblMakeReady.Enabled")));
			this.m_lblMakeReady.Font = ((Font)(resources.GetObject("m_lblMakeReady.Font")));
			this.m_lblMakeReady.Image = ((Image)(resources.GetObject("m_lblMakeReady.Image")));
			this.m_lblMakeReady.ImageAlign = ((ContentAlignment)(resources.GetObject("m_lblMakeReady.ImageAlign")));
			this.m_lblMakeReady.ImageIndex = ((int)(resources.GetObject("m_lblMakeReady.ImageIndex")));
			this.m_lblMakeReady.ImeMode = ((ImeMode)(resources.GetObject("m_lblMakeReady.ImeMode")));
			this.m_lblMakeReady.Location = ((Point)(resources.GetObject("m_lblMakeReady.Location")));
			this.m_lblMakeReady.Name = "m_lblMakeReady";
			this.m_lblMakeReady.PaintBorder = false;
			this.m_lblMakeReady.RightToLeft = ((RightToLeft)(resources.GetObject("m_lblMakeReady.RightToLeft")));
			this.m_lblMakeReady.Size = ((Size)(resources.GetObject("m_lblMakeReady.Size")));
			this.m_lblMakeReady.TabIndex = ((int)(resources.GetObject("m_lblMakeReady.TabIndex")));
			this.m_lblMakeReady.Text = resources.GetString("m_lblMakeReady.Text");
			this.m_lblMakeReady.TextAlign = ((ContentAlignment)(resources.GetObject("m_lblMakeReady.TextAlign")));
			this.m_lblMakeReady.Visible = ((bool)(resources.GetObject("m_lblMakeReady.Visible")));
			this.m_lblMakeReady.AlraLioFontSize = EFontSize.Large;
			this.m_lblMakeReady.AlraLioFontSizeString = resources.GetString("m_lblMakeReady.AlraLioFontSizeString");
			this.m_lblMakeReady.AlraLioFontStyle = EFontStyle.Bold;
			this.m_lblMakeReady.AlraLioFontType = EFontType.Default;
			// 
			// m_lblProduction
			// 
			this.m_lblProduction.AccessibleDescription = resources.GetString("m_lblProduction.AccessibleDescription");
			this.m_lblProduction.AccessibleName = resources.GetString("m_lblProduction.AccessibleName");
			this.m_lblProduction.Anchor = ((AnchorStyles)(resources.GetObject("m_lblProduction.Anchor")));
			this.m_lblProduction.AutoSize = ((bool)(resources.GetObject("m_lblProduction.AutoSize")));
			this.m_lblProduction.BackColor = Color.Transparent;
			this.m_lblProduction.BorderColor = Color.Red;
			this.m_lblProduction.CausesValidation = false;
			this.m_lblProduction.Dock = ((DockStyle)(resources.GetObject("m_lblProduction.Dock")));
			this.m_lblProduction.Enabled = ((bool)(resources.GetObject("m_lblProduction.Enabled")));
			this.m_lblProduction.Font = ((Font)(resources.GetObject("m_lblProduction.Font")));
			this.m_lblProduction.Image = ((Image)(resources.GetObject("m_lblProduction.Image")));
			this.m_lblProduction.ImageAlign = ((ContentAlignment)(resources.GetObject("m_lblProduction.ImageAlign")));
			this.m_lblProduction.ImageIndex = ((int)(resources.GetObject("m_lblProduction.ImageIndex")));
			this.m_lblProduction.ImeMode = ((ImeMode)(resources.GetObject("m_lblProduction.ImeMode")));
			this.m_lblProduction.Location = ((Point)(resources.GetObject("m_lblProduction.Location")));
			this.m_lblProduction.Name = "m_lblProduction";
			this.m_lblProduction.PaintBorder = false;
			this.m_lblProduction.RightToLeft = ((RightToLeft)(resources.GetObject("m_lblProduction.RightToLeft")));
			this.m_lblProduction.Size = ((Size)(resources.GetObject("m_lblProduction.Size")));
			this.m_lblProduction.TabIndex = ((int)(resources.GetObject("m_lblProduction.TabIndex")));
			this.m_lblProduction.Text = resources.GetString("m_lblProduction.Text");
			this.m_lblProduction.TextAlign = ((ContentAlignment)(resources.GetObject("m_lblProduction.TextAlign")));
			this.m_lblProduction.Visible = ((bool)(resources.GetObject("m_lblProduction.Visible")));
			this.m_lblProduction.AlraLioFontSize = EFontSize.Large;
			this.m_lblProduction.AlraLioFontSizeString = resources.GetString("m_lblProduction.AlraLioFontSizeString");
			this.m_lblProduction.AlraLioFontStyle = EFontStyle.Bold;
			this.m_lblProduction.AlraLioFontType = EFontType.Default;
			// 
			// m_lblOK
			// 
			this.m_lblOK.AccessibleDescription = resources.GetString("m_lblOK.AccessibleDescription");
			this.m_lblOK.AccessibleName = resources.GetString("m_lblOK.AccessibleName");
			this.m_lblOK.Anchor = ((AnchorStyles)(resources.GetObject("m_lblOK.Anchor")));
			this.m_lblOK.AutoSize = ((bool)(resources.GetObject("m_lblOK.AutoSize")));
			this.m_lblOK.BackColor = Color.Transparent;
			this.m_lblOK.BorderColor = Color.Red;
			this.m_lblOK.CausesValidation = false;
			this.m_lblOK.Dock = ((DockStyle)(resources.GetObject("m_lblOK.Dock")));
			this.m_lblOK.Enabled = ((bool)(resources.GetObject("m_lblOK.Enabled")));
			this.m_lblOK.Font = ((Font)(resources.GetObject("m_lblOK.Font")));
			this.m_lblOK.Image = ((Image)(resources.GetObject("m_lblOK.Image")));
			this.m_lblOK.ImageAlign = ((ContentAlignment)(resources.GetObject("m_lblOK.ImageAlign")));
			this.m_lblOK.ImageIndex = ((int)(resources.GetObject("m_lblOK.ImageIndex")));
			this.m_lblOK.ImeMode = ((ImeMode)(resources.GetObject("m_lblOK.ImeMode")));
			this.m_lblOK.Location = ((Point)(resources.GetObject("m_lblOK.Location")));
			this.m_lblOK.Name = "m_lblOK";
			this.m_lblOK.PaintBorder = false;
			this.m_lblOK.RightToLeft = ((RightToLeft)(resources.GetObject("m_lblOK.RightToLeft")));
			this.m_lblOK.Size = ((Size)(resources.GetObject("m_lblOK.Size")));
			this.m_lblOK.TabIndex = ((int)(resources.GetObject("m_lblOK.TabIndex")));
			this.m_lblOK.Text = resources.GetString("m_lblOK.Text");
			this.m_lblOK.TextAlign = ((ContentAlignment)(resources.GetObject("m_lblOK.TextAlign")));
			this.m_lblOK.Visible = ((bool)(resources.GetObject("m_lblOK.Visible")));
			this.m_lblOK.AlraLioFontSize = EFontSize.Large;
			this.m_lblOK.AlraLioFontSizeString = resources.GetString("m_lblOK.AlraLioFontSizeString");
			this.m_lblOK.AlraLioFontStyle = EFontStyle.Bold;
			this.m_lblOK.AlraLioFontType = EFontType.Default;
			// 
			// m_btnOK
			// 
			this.m_btnOK.AccessibleDescription = resources.GetString("m_btnOK.AccessibleDescription");
			this.m_btnOK.AccessibleName = resources.GetString("m_btnOK.AccessibleName");
			this.m_btnOK.Anchor = ((AnchorStyles)(resources.GetObject("m_btnOK.Anchor")));
			this.m_btnOK.BackColor = Color.Transparent;
			this.m_btnOK.BackgroundImage = ((Image)(resources.GetObject("m_btnOK.BackgroundImage")));
			this.m_btnOK.Dock = ((DockStyle)(resources.GetObject("m_btnOK.Dock")));
			this.m_btnOK.Enabled = ((bool)(resources.GetObject("m_btnOK.Enabled")));
			this.m_btnOK.Font = ((Font)(resources.GetObject("m_btnOK.Font")));
			this.m_btnOK.Icon = null;
			this.m_btnOK.IconLocation = new Point(0, 0);
			this.m_btnOK.IconSize = new Size(0, 0);
			this.m_btnOK.ImeMode = ((ImeMode)(resources.GetObject("m_btnOK.ImeMode")));
			this.m_btnOK.InActive = false;
			this.m_btnOK.Location = ((Point)(resources.GetObject("m_btnOK.Location")));
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.RightToLeft = ((RightToLeft)(resources.GetObject("m_btnOK.RightToLeft")));
			this.m_btnOK.Selected = false;
			this.m_btnOK.Size = ((Size)(resources.GetObject("m_btnOK.Size")));
			this.m_btnOK.TabIndex = ((int)(resources.GetObject("m_btnOK.TabIndex")));
			this.m_btnOK.Text = resources.GetString("m_btnOK.Text");
			this.m_btnOK.TextCentered = ((bool)(resources.GetObject("m_btnOK.TextCentered")));
			this.m_btnOK.TextXOffset = ((int)(resources.GetObject("m_btnOK.TextXOffset")));
			this.m_btnOK.TransparentColor = Color.FromArgb(255, 0, 0);
			this.m_btnOK.Visible = ((bool)(resources.GetObject("m_btnOK.Visible")));
			this.m_btnOK.AlraLioFontSize = EFontSize.Default;
			this.m_btnOK.AlraLioFontSizeString = resources.GetString("m_btnOK.AlraLioFontSizeString");
			this.m_btnOK.AlraLioFontStyle = EFontStyle.Regular;
			this.m_btnOK.AlraLioFontType = EFontType.Default;
			this.m_btnOK.Click += new EventHandler(this.OnControlClicked);
			// 
			// PnlMakeReadyProductionOK
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_lblMakeReady);
			this.Controls.Add(this.m_btnProduction);
			this.Controls.Add(this.m_btnMakeReady);
			this.Controls.Add(this.m_lblProduction);
			this.Controls.Add(this.m_lblOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlMakeReadyProductionOK";
			this.RightToLeft = ((RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion
	}
}
