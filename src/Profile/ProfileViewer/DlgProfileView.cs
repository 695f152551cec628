/*
 * Runs a modal profile dialog as a passive view behind IProfileViewView: the color region viewer
 * panel plus tier, generate, change-filename and handheld-connection controls. Control clicks
 * become parameterless events for a subscriber to handle. That subscriber pushes state back
 * through write-only properties. The dialog closes through the inherited OnCancel path, and
 * Generate sets DialogResult to OK first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ColorRegionViewer;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.Scalable.Form;
using AlraLio.Utility;

namespace ATSII.Profile.ProfileViewer
{
	/// <summary>
	/// Summary description for DlgProfileViewer.
	/// </summary>
	public class DlgProfileView : DlgTemplate, IProfileViewView
	{
		#region EventHandlers

		/// <summary>
		/// EventHandler for handheld connection clicked.
		/// </summary>
		public event GenericEventHandler eHandheldConnectionEvent;

		/// <summary>
		/// EventHandler for change filename clicked.
		/// </summary>
		public event GenericEventHandler eChangeFilenameEvent;

		/// <summary>
		/// EventHandler for the tier up clicked.
		/// </summary>
		public event GenericEventHandler eTierUpEvent;

		/// <summary>
		/// EventHandler for the tier down clicked.
		/// </summary>
		public event GenericEventHandler eTierDownEvent;

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public DlgProfileView()
		{
			// Creates and wires every child control; the fields used by the properties below are
			// null until this has run.
			InitializeComponent();

			AdjustFormToUsersResolution();
            // The title is looked up under the resource key "PROFILE".
            TitleText = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("PROFILE");
        }

        /// <summary>
        /// Gets and sets if the GenerateProfileButtonEnable is enable or not
        /// </summary>
        public bool GenerateProfileButtonEnable
        {
            get
            {
                // Reads the button's own Enabled flag, so the getter returns whatever was last
                // set.
                return m_btnGenerate.Enabled;
            }
            set
            {
                m_btnGenerate.Enabled = value;
            }
        }
        
        #region IProfileView Members

		/// <summary>
		/// Gets or Sets the Handheld connection.
		/// </summary>
		public bool HandheldConnectionStatus
		{
			set 
			{
				// Write-only: the view never reports connection status, it only shows what it is
				// given.
				m_btnConnectionHandheld.Connected = value;
			}
		}

		/// <summary>
		/// Gets or Sets the Change Filename connection visibility.
		/// </summary>
		public bool ChangeFilenameVisible
		{
			set 
			{
				m_btnChangeFilename.Visible = value;
			}
		}

		/// <summary>
		/// Sets the current tier label text.
		/// </summary>
		public int CurrentTier
		{
			set 
			{
				// The tier number is shown as the text of m_btnTier, for example 3 shows "3",
				// while m_lblTier keeps its resource text.
				m_btnTier.Text = value.ToString();
			}

		}

		/// <summary>
		/// Tier Up is enabled.
		/// </summary>
		public bool TierUpEnabled
		{
			set
			{
				m_btnTierUp.Enabled = value;
			}
		}

		/// <summary>
		/// Tier Down is enabled.
		/// </summary>
		public bool TierDownEnabled
		{
			set 
			{
				m_btnTierDown.Enabled = value;
			}
		}


		/// <summary>
		/// Gets or sets the tier up selected control.
		/// </summary>
		public bool TierUpSelected
		{
			set
			{
				m_btnTierUp.Selected = value;
			}
		}

		/// <summary>
		/// Gets or sets the tier down selected control.
		/// </summary>
		public bool TierDownSelected
		{
			set
			{
				m_btnTierDown.Selected = value;
			}
		}
        
		#endregion
        

		#region Methods

		/// <summary>
		/// Fire the events upon tier up.
		/// </summary>
		private void FireTierUpEvent()
		{
			// With no subscriber the click is ignored instead of throwing a
			// NullReferenceException.
			if (eTierUpEvent != null)
				eTierUpEvent();
		}

		/// <summary>
		/// Fire the event upon tier down.
		/// </summary>
		private void FireTierDownEvent()
		{
			if (eTierDownEvent != null)
				eTierDownEvent();
		}

		/// <summary>
		/// Fire the event upon handheld connection.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnHandheldConnection(object sender, System.EventArgs e)
		{
			if (eHandheldConnectionEvent != null)
				eHandheldConnectionEvent();
		}

		/// <summary>
		/// Gets the selected measured index.
		/// </summary>
		public int SelectedMeasuredIndex
		{
			get
			{
				// The index comes from the viewer panel unchanged; its range is defined there.
				return m_pnlColorRegionViewer.SelectedMeasuredPatchIndex;
			}
		}

		/// <summary>
		/// Gets the color region viewer.
		/// </summary>
		public IColorRegionViewerView ColorRegionViewer
		{
			// Exposed through its interface, so callers can drive the panel without the concrete
			// type.
			get {return m_pnlColorRegionViewer;}
		}

		#endregion

		private PnlColorRegionViewer m_pnlColorRegionViewer;
		private BtnPageUp m_btnTierUp;
		private BtnPageDown m_btnTierDown;
		private BtnKeyGray m_btnTier;
		private ScalableLabel m_lblTier;
		private BtnKeyDoubleWidthGray m_btnGenerate;
		private ATSIICore.PnlConnectionHandheld m_btnConnectionHandheld;
		private BtnKeyDoubleWidthGray m_btnChangeFilename;

		/// <summary>
		/// Each control gets its layout from resources by name, then its colors and fonts. Each
		/// SetChildIndex(..., 0) brings that control to the front, so later calls end up on top and
		/// m_btnChangeFilename ends frontmost. CancelMode is on and CloseMode is off.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgProfileView));
			this.m_pnlColorRegionViewer = new PnlColorRegionViewer();
			this.m_btnTierUp = new BtnPageUp();
			this.m_btnTierDown = new BtnPageDown();
			this.m_btnTier = new BtnKeyGray();
			this.m_lblTier = new ScalableLabel();
			this.m_btnGenerate = new BtnKeyDoubleWidthGray();
			this.m_btnConnectionHandheld = new PnlConnectionHandheld();
			this.m_btnChangeFilename = new BtnKeyDoubleWidthGray();
			this.SuspendLayout();
			// 
			// m_lblClose
			// 
			this.m_lblClose.Name = "m_lblClose";
			// 
			// m_btnClose
			// 
			this.m_btnClose.Name = "m_btnClose";
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Name = "m_btnCancel";
			// 
			// m_lblCancel
			// 
			this.m_lblCancel.Name = "m_lblCancel";
			// 
			// m_pnlColorRegionViewer
			// 
			resources.ApplyResources(this.m_pnlColorRegionViewer, "m_pnlColorRegionViewer");
			this.m_pnlColorRegionViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_pnlColorRegionViewer.BackGroundImageSelected = null;
			this.m_pnlColorRegionViewer.BackGroundImageUnSelected = null;
			this.m_pnlColorRegionViewer.Name = "m_pnlColorRegionViewer";
			this.m_pnlColorRegionViewer.Selected = false;
			// 
			// m_btnTierUp
			// 
			resources.ApplyResources(this.m_btnTierUp, "m_btnTierUp");
			this.m_btnTierUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_btnTierUp.Icon = null;
			this.m_btnTierUp.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnTierUp.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnTierUp.InActive = false;
			this.m_btnTierUp.Name = "m_btnTierUp";
			this.m_btnTierUp.Selected = false;
			this.m_btnTierUp.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnTierUp.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnTierUp.AlraLioFontStyle = AlraLio.UI.EFontStyle.MediaSize;
			this.m_btnTierUp.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnTierUp.Click += new System.EventHandler(this.OnTierUp);
			// 
			// m_btnTierDown
			// 
			resources.ApplyResources(this.m_btnTierDown, "m_btnTierDown");
			this.m_btnTierDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_btnTierDown.Icon = null;
			this.m_btnTierDown.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnTierDown.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnTierDown.InActive = false;
			this.m_btnTierDown.Name = "m_btnTierDown";
			this.m_btnTierDown.Selected = false;
			this.m_btnTierDown.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnTierDown.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
			this.m_btnTierDown.AlraLioFontStyle = AlraLio.UI.EFontStyle.MediaSize;
			this.m_btnTierDown.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnTierDown.Click += new System.EventHandler(this.OnTierDown);
			// 
			// m_btnTier
			// 
			resources.ApplyResources(this.m_btnTier, "m_btnTier");
			this.m_btnTier.BackColor = System.Drawing.Color.Transparent;
			this.m_btnTier.Icon = null;
			this.m_btnTier.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnTier.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnTier.InActive = false;
			this.m_btnTier.Name = "m_btnTier";
			this.m_btnTier.Selected = false;
			this.m_btnTier.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnTier.AlraLioFontSize = AlraLio.UI.EFontSize.NormalReports;
			this.m_btnTier.AlraLioFontStyle = AlraLio.UI.EFontStyle.MediaSize;
			this.m_btnTier.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnTier.Click += new System.EventHandler(this.OnTier);
			// 
			// m_lblTier
			// 
			resources.ApplyResources(this.m_lblTier, "m_lblTier");
			this.m_lblTier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_lblTier.BorderColor = System.Drawing.Color.Red;
			this.m_lblTier.CausesValidation = false;
			this.m_lblTier.ForeColor = System.Drawing.Color.Black;
			this.m_lblTier.Name = "m_lblTier";
			this.m_lblTier.PaintBorder = false;
			this.m_lblTier.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_lblTier.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			// 
			// m_btnGenerate
			// 
			resources.ApplyResources(this.m_btnGenerate, "m_btnGenerate");
			this.m_btnGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_btnGenerate.Icon = null;
			this.m_btnGenerate.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnGenerate.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnGenerate.InActive = false;
			this.m_btnGenerate.Name = "m_btnGenerate";
			this.m_btnGenerate.Selected = false;
			this.m_btnGenerate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnGenerate.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_btnGenerate.AlraLioFontStyle = AlraLio.UI.EFontStyle.MediaSize;
			this.m_btnGenerate.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnGenerate.Click += new System.EventHandler(this.m_btnGenerate_Click);
			// 
			// m_btnConnectionHandheld
			// 
			resources.ApplyResources(this.m_btnConnectionHandheld, "m_btnConnectionHandheld");
			this.m_btnConnectionHandheld.BackColor = System.Drawing.Color.Transparent;
			this.m_btnConnectionHandheld.BackGroundImageSelected = null;
			this.m_btnConnectionHandheld.BackGroundImageUnSelected = null;
			this.m_btnConnectionHandheld.Name = "m_btnConnectionHandheld";
			this.m_btnConnectionHandheld.Selected = false;
			this.m_btnConnectionHandheld.ePanelClicked += new System.EventHandler(OnHandheldConnection);
			// 
			// m_btnChangeFilename
			// 
			resources.ApplyResources(this.m_btnChangeFilename, "m_btnChangeFilename");
			this.m_btnChangeFilename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.m_btnChangeFilename.Icon = null;
			this.m_btnChangeFilename.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnChangeFilename.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnChangeFilename.InActive = false;
			this.m_btnChangeFilename.Name = "m_btnChangeFilename";
			this.m_btnChangeFilename.Selected = false;
			this.m_btnChangeFilename.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_btnChangeFilename.AlraLioFontSize = AlraLio.UI.EFontSize.Normal;
			this.m_btnChangeFilename.AlraLioFontStyle = AlraLio.UI.EFontStyle.MediaSize;
			this.m_btnChangeFilename.AlraLioFontType = AlraLio.UI.EFontType.Regular;
			this.m_btnChangeFilename.Click += new System.EventHandler(this.m_btnChangeFilename_Click);
			// 
			// DlgProfileView
			// 
			resources.ApplyResources(this, "$this");
			this.CancelMode = true;
			this.CloseMode = false;
			this.Controls.Add(this.m_btnChangeFilename);
			this.Controls.Add(this.m_btnConnectionHandheld);
			this.Controls.Add(this.m_btnGenerate);
			this.Controls.Add(this.m_lblTier);
			this.Controls.Add(this.m_btnTier);
			this.Controls.Add(this.m_btnTierDown);
			this.Controls.Add(this.m_btnTierUp);
			this.Controls.Add(this.m_pnlColorRegionViewer);
			this.KeyPreview = true;
			this.Name = "DlgProfileView";
			this.SizeOfDialog = new System.Drawing.Size(1240, 850);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_lblCancel, 0);
			this.Controls.SetChildIndex(this.m_pnlColorRegionViewer, 0);
			this.Controls.SetChildIndex(this.m_btnTierUp, 0);
			this.Controls.SetChildIndex(this.m_btnTierDown, 0);
			this.Controls.SetChildIndex(this.m_btnTier, 0);
			this.Controls.SetChildIndex(this.m_lblTier, 0);
			this.Controls.SetChildIndex(this.m_btnClose, 0);
			this.Controls.SetChildIndex(this.m_lblClose, 0);
			this.Controls.SetChildIndex(this.m_btnGenerate, 0);
			this.Controls.SetChildIndex(this.m_btnConnectionHandheld, 0);
			this.Controls.SetChildIndex(this.m_btnChangeFilename, 0);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Upon Tier Up.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTierUp(object sender, System.EventArgs e)
		{
			FireTierUpEvent();
		}

		/// <summary>
		/// Upon Tier button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTier(object sender, System.EventArgs e)
		{
			// The tier button only displays the number: a click clears its selected state and
			// raises no event.
			m_btnTier.Selected = false;
		}

		/// <summary>
		/// Upon Tier Down.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTierDown(object sender, System.EventArgs e)
		{
			FireTierDownEvent();
		}

		/// <summary>
		/// On Generate button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btnGenerate_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before closing, so the caller of ShowDialog receives OK for
			// Generate. The dialog then closes through the inherited OnCancel handler.
			DialogResult = DialogResult.OK;
			OnCancel(sender, e);
		}

        /// <summary>
        /// Override onClose to prevent spectrum events after view has closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnClose(object sender, System.EventArgs e)
        {
            // The panel is notified before the base close runs.
            m_pnlColorRegionViewer.NotifyOfClose();

            base.OnClose(sender, e);
        }

		/// <summary>
		/// Upon Change Filename button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btnChangeFilename_Click(object sender, System.EventArgs e)
		{
			// The finally block clears the button's selected state even if a subscriber throws;
			// the exception still propagates.
			try
			{
				if (eChangeFilenameEvent != null)
					eChangeFilenameEvent();
			}
			finally
			{
				m_btnChangeFilename.Selected = false;
			}
		}

		#region IProfileViewView members

		/// <summary>
		/// Adding or removing through the interface attaches to the inherited eOnCancelEvent, so
		/// both routes share one subscriber list.
		/// </summary>
		event DlgTemplate.OnCancelEvent IProfileViewView.eOnCancelEvent
		{
			add
			{
				base.eOnCancelEvent += value;
			}
			remove
			{
				base.eOnCancelEvent -= value;
			}
		}
		
		/// <summary>
		/// Shows the form modally with the given owner and returns the DialogResult that closed it.
		/// </summary>
		DialogResult IProfileViewView.ShowDialog(IWin32Window parent)
		{
			return ShowDialog(parent);
		}

		#endregion
	}
}
