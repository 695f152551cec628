/*
 * Offers a two-button radio panel that chooses between make-ready and production. Both buttons
 * send Click to the base OnControlClicked. The OnControlClickedImpl override maps the selected
 * index back to a button and raises the matching event. SelectMakeReady and SelectProduction
 * select a button by its current child index.
 */
using System.Windows.Forms;

using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI;

using ATSIICore;

namespace ATSII.UI
{

	public class PnlMakeReadyProduction : ScalableRadioButtonPanel
	{
		#region Delegates

		public delegate void MakeReadyButtonClickedDelegate();
		public delegate void ProductionButtonClickedDelegate();
	
		#endregion

		#region Events

		public event MakeReadyButtonClickedDelegate MakeReadyButtonClicked;
		public event ProductionButtonClickedDelegate ProductionButtonClicked;
	
		#endregion

		#region Constructor

		public PnlMakeReadyProduction():base()
		{
            InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Write-only, and only the make-ready button can be disabled this way.
		/// </summary>
		public bool MakeReadyButtonEnabled
		{
			set
			{
				m_btnMakeReady.Enabled = value;
			}
		}

		#endregion

		#region Public Methods

		public void SelectMakeReady()
		{
			// Looked up at run time because the index follows the order of the Controls.Add calls,
			// where production is added first.
			int btnIndex = this.Controls.GetChildIndex(m_btnMakeReady);
			this.SetAsSelected(btnIndex);
		}

		public void SelectProduction()
		{
			int btnIndex = this.Controls.GetChildIndex(m_btnProduction);
			this.SetAsSelected(btnIndex);
		}

		#endregion

		#region Event Handler

		protected override void OnControlClickedImpl()
		{
			// Compares the control at the base class's m_iSelectedIndex with each button. Any
			// other control raises an ApplicationException with a localized message.
			if (this.Controls[m_iSelectedIndex] == m_btnMakeReady)
			{
				this.OnMakeReadyButtonClicked();
			}
			else if (this.Controls[m_iSelectedIndex] == m_btnProduction)
			{
				this.OnProductionButtonClicked();
			}
			else
			{
				throw new System.ApplicationException(Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("An invalid Button was selected"));
			}
		}

		private void OnMakeReadyButtonClicked()
		{
			// Does nothing when no handler is subscribed.
			if (this.MakeReadyButtonClicked != null)
			{
				this.MakeReadyButtonClicked();
			}
		}

		private void OnProductionButtonClicked()
		{
			if (this.ProductionButtonClicked != null)
			{
				this.ProductionButtonClicked();
			}
		}

		#endregion

		#region Windows Forms Code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlMakeReadyProduction));
			this.m_btnMakeReady = new AlraLio.UI.Scalable.Control.BtnMakeReady();
			this.m_btnProduction = new AlraLio.UI.Scalable.Control.BtnProduction();
			this.SuspendLayout();
			// 
			// m_btnMakeReady
			// 
			this.m_btnMakeReady.AccessibleDescription = resources.GetString("m_btnMakeReady.AccessibleDescription");
			this.m_btnMakeReady.AccessibleName = resources.GetString("m_btnMakeReady.AccessibleName");
			this.m_btnMakeReady.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnMakeReady.Anchor")));
			this.m_btnMakeReady.BackColor = System.Drawing.Color.Transparent;
			this.m_btnMakeReady.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnMakeReady.BackgroundImage")));
			this.m_btnMakeReady.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnMakeReady.Dock")));
			this.m_btnMakeReady.Enabled = ((bool)(resources.GetObject("m_btnMakeReady.Enabled")));
            this.m_btnMakeReady.Font = ((System.Drawing.Font)(resources.GetObject("m_btnMakeReady.Font")));
			this.m_btnMakeReady.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnMakeReady.ImeMode")));
			this.m_btnMakeReady.InActive = false;
			this.m_btnMakeReady.Location = ((System.Drawing.Point)(resources.GetObject("m_btnMakeReady.Location")));
			this.m_btnMakeReady.Name = "m_btnMakeReady";
			this.m_btnMakeReady.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnMakeReady.RightToLeft")));
			this.m_btnMakeReady.Selected = false;
			this.m_btnMakeReady.Size = ((System.Drawing.Size)(resources.GetObject("m_btnMakeReady.Size")));
			this.m_btnMakeReady.TabIndex = ((int)(resources.GetObject("m_btnMakeReady.TabIndex")));
			this.m_btnMakeReady.Text = resources.GetString("m_btnMakeReady.Text");
			this.m_btnMakeReady.TextCentered = ((bool)(resources.GetObject("m_btnMakeReady.TextCentered")));
			this.m_btnMakeReady.TextXOffset = ((int)(resources.GetObject("m_btnMakeReady.TextXOffset")));
			this.m_btnMakeReady.Visible = ((bool)(resources.GetObject("m_btnMakeReady.Visible")));
			this.m_btnMakeReady.AlraLioFontSize = AlraLio.UI.EFontSize.p12;
			this.m_btnMakeReady.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnMakeReady.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			this.m_btnMakeReady.Click += new System.EventHandler(this.OnControlClicked);
			// 
			// m_btnProduction
			// 
			this.m_btnProduction.AccessibleDescription = resources.GetString("m_btnProduction.AccessibleDescription");
			this.m_btnProduction.AccessibleName = resources.GetString("m_btnProduction.AccessibleName");
			this.m_btnProduction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_btnProduction.Anchor")));
			this.m_btnProduction.BackColor = System.Drawing.Color.Transparent;
			this.m_btnProduction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_btnProduction.BackgroundImage")));
			this.m_btnProduction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_btnProduction.Dock")));
			this.m_btnProduction.Enabled = ((bool)(resources.GetObject("m_btnProduction.Enabled")));
            this.m_btnProduction.Font = ((System.Drawing.Font)(resources.GetObject("m_btnProduction.Font")));
			this.m_btnProduction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_btnProduction.ImeMode")));
			this.m_btnProduction.InActive = false;
			this.m_btnProduction.Location = ((System.Drawing.Point)(resources.GetObject("m_btnProduction.Location")));
			this.m_btnProduction.Name = "m_btnProduction";
			this.m_btnProduction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_btnProduction.RightToLeft")));
			this.m_btnProduction.Selected = false;
			this.m_btnProduction.Size = ((System.Drawing.Size)(resources.GetObject("m_btnProduction.Size")));
			this.m_btnProduction.TabIndex = ((int)(resources.GetObject("m_btnProduction.TabIndex")));
			this.m_btnProduction.Text = resources.GetString("m_btnProduction.Text");
			this.m_btnProduction.TextCentered = ((bool)(resources.GetObject("m_btnProduction.TextCentered")));
			this.m_btnProduction.TextXOffset = ((int)(resources.GetObject("m_btnProduction.TextXOffset")));
			this.m_btnProduction.Visible = ((bool)(resources.GetObject("m_btnProduction.Visible")));
			this.m_btnProduction.AlraLioFontSize = AlraLio.UI.EFontSize.p12;
			this.m_btnProduction.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
			this.m_btnProduction.AlraLioFontType = AlraLio.UI.EFontType.Arial;
			this.m_btnProduction.Click += new System.EventHandler(this.OnControlClicked);
			// 
			// PnlMakeReadyProduction
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_btnProduction);
			this.Controls.Add(this.m_btnMakeReady);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PnlMakeReadyProduction";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		#endregion

		#region Data Members

		private AlraLio.UI.Scalable.Control.BtnMakeReady m_btnMakeReady;
		private AlraLio.UI.Scalable.Control.BtnProduction m_btnProduction;

		#endregion
	}
}
