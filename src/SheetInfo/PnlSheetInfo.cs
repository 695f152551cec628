using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.Utility;
using AlraLio.UI.Scalable.Control;

namespace ATSII.SheetInfo
{
	/// <summary>
	/// This control displays the View Sheet Information to the end user, displaying a visual representation of whether or not a sheet has a memo.
	/// And if so shows a memo flag.
	/// </summary>
	public class PnlSheetInfo : ScalablePanel
	{
		/// <summary>
		/// Exactly one of these five stacked images is visible at a time, chosen by enabled, memo
		/// and selected state.
		/// </summary>
		private ScalablePictureBox m_pctrbx_Disabled;
		private ScalablePictureBox m_pctrbxSheetInfo_Selected;
		private ScalablePictureBox m_pctrbxMemo_Active;
		private ScalablePictureBox m_pctrbxMemo_Selected;
		private ScalablePictureBox m_pctrbxSheetInfo_Active;

		/// <summary>
		/// Event fired whenever the ViewSheetInfo button has been clicked and enabled
		/// </summary>
		public event EventHandler ePanelClicked;

		/// <summary>
		/// Backing fields are set before the setters run, so UpdateVisibleImage always reads the
		/// current memo and selection.
		/// </summary>
		private bool hasMemo;
		private bool isSelected;

		//==================================================================
		/// <summary>
		/// Default Constructor
		/// </summary>
		public PnlSheetInfo()
		{
			// Initialize the control
			this.InitializeComponent();

			this.hasMemo = false;
			this.isSelected = false;

			// Set the state events to handle out right click event
			this.EnabledChanged += OnEnabledStateChanged;

			// Activate the gui visibility changes
			UpdateVisibleImage(false, this.Enabled, false);
		}

		//==================================================================
		/// <summary>
		/// Boolean value inidicating whether or not the sheet has a memo
		/// </summary>
		public virtual bool HasSheetMemo
		{
			get { return hasMemo; }
			set
			{
				hasMemo = value;
				// Each change redraws the image at once with the current enabled state.
				UpdateVisibleImage(HasSheetMemo, this.Enabled, Selected);
			}
		}

		//==================================================================
		/// <summary>
		/// Boolean value indiciating whether or not the button is selected
		/// </summary>
		public virtual bool Selected
		{
			get { return isSelected; }
			set
			{
				isSelected = value;
				UpdateVisibleImage(HasSheetMemo, this.Enabled, Selected);
			}
		}

		//==================================================================
		/// <summary>
		/// Updates the visible image on the gui based on the sheet memo and enabled/selected flags
		/// </summary>
		/// <param name="hasSheetMemo">Boolean value indicating whether or not the sheet has a memo</param>
		/// <param name="enabled">Boolean value indiciating whether or not the control is enabled</param>
		/// <param name="selected">Boolean value indiciating whether or not the button is selected (clicked)</param>
		private void UpdateVisibleImage(bool hasSheetMemo, bool enabled, bool selected)
		{
			// UI updates need to be on the create thread
			if (InvokeRequired)
			{
				// Called from another thread, the update is passed to the thread that created the
				// control and this call returns without touching the controls.
				SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
					new MethodInvoker(() =>
					{ this.UpdateVisibleImage(hasSheetMemo, enabled, selected); }));
				return;
			}

			this.SuspendLayout();
			// Everything is hidden first so that at most one image stays visible afterwards.
			this.MakeAllButtonsInvisible();

			if (enabled)
			{
				// Scenario 1: Whether or not the control is enabled and has a memo
				if (hasSheetMemo)
				{
					// Subscenario 1: Is the button currently selected
					if (selected)
						this.m_pctrbxMemo_Selected.Visible = true;
					else // Subscenario 2: Is the button not currently selected
						this.m_pctrbxMemo_Active.Visible = true;
				}
					// Scenario 2: No sheet has no memo
				else
				{
					// Subscenario 1: The button is selected
					if (selected)
						this.m_pctrbxSheetInfo_Selected.Visible = true;
					else
						this.m_pctrbxSheetInfo_Active.Visible = true;
				}
			}
				// Scenario 3: The control is disabled
			else
			{
				// Disabled shows one image regardless of memo or selection.
				this.m_pctrbx_Disabled.Visible = true;
			}

			this.ResumeLayout(false);
		}

		//================================================================
		/// <summary>
		/// Makes all of the buttons on the control invisible
		/// </summary>
		private void MakeAllButtonsInvisible()
		{
			this.m_pctrbx_Disabled.Visible = false;
			this.m_pctrbxSheetInfo_Selected.Visible = false;
			this.m_pctrbxMemo_Active.Visible = false;
			this.m_pctrbxMemo_Selected.Visible = false;
			this.m_pctrbxSheetInfo_Active.Visible = false;
		}

		//==================================================================
		/// <summary>
		/// Handles the on enabled button state has changed event from the scalable pannel.
		/// </summary>
		/// <param name="sender">The scalable panel(calling object)</param>
		/// <param name="e">Event arguments for this event</param>
		private void OnEnabledStateChanged(object sender, EventArgs e)
		{
			// Enabled is not stored here, so the image must be redrawn whenever it changes.
			this.UpdateVisibleImage(HasSheetMemo, this.Enabled, Selected);
		}

		//==================================================================
		/// <summary>
		/// Handles the click event that has come from any of the scalable picxtureboxes
		/// </summary>
		/// <param name="sender">The scalable panel (calling object)</param>
		/// <param name="e">Event arguments for this event</param>
		private void OnImagePanelClicked(object sender, EventArgs e)
		{
			// Only fire the event if it has been clicked and it is enabled and it has not been selected
			if (this.Enabled && !Selected)
			{
				// Copied to a local so the null check and the call see the same handler even if
				// subscribers change in between.
				EventHandler handler = ePanelClicked;
				if (handler != null)
					handler(sender, e);
			}
		}

		//==================================================================
		/// <summary>
		/// Creates and lays out the picture boxes of the control
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlSheetInfo));
			this.m_pctrbxSheetInfo_Active = new ScalablePictureBox();
			this.m_pctrbx_Disabled = new ScalablePictureBox();
			this.m_pctrbxSheetInfo_Selected = new ScalablePictureBox();
			this.m_pctrbxMemo_Active = new ScalablePictureBox();
			this.m_pctrbxMemo_Selected = new ScalablePictureBox();
			((ISupportInitialize)(this.m_pctrbxSheetInfo_Active)).BeginInit();
			((ISupportInitialize)(this.m_pctrbx_Disabled)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxSheetInfo_Selected)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxMemo_Active)).BeginInit();
			((ISupportInitialize)(this.m_pctrbxMemo_Selected)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pctrbxSheetInfo_Active
			// 
			resources.ApplyResources(this.m_pctrbxSheetInfo_Active, "m_pctrbxSheetInfo_Active");
			this.m_pctrbxSheetInfo_Active.Name = "m_pctrbxSheetInfo_Active";
			this.m_pctrbxSheetInfo_Active.TabStop = false;
			this.m_pctrbxSheetInfo_Active.TransparentColor = Color.Red;
			this.m_pctrbxSheetInfo_Active.Click += new EventHandler(this.OnImagePanelClicked);
			// 
			// m_pctrbx_Disabled
			// 
			resources.ApplyResources(this.m_pctrbx_Disabled, "m_pctrbx_Disabled");
			this.m_pctrbx_Disabled.Name = "m_pctrbx_Disabled";
			this.m_pctrbx_Disabled.TabStop = false;
			this.m_pctrbx_Disabled.TransparentColor = Color.Red;
			this.m_pctrbx_Disabled.Click += new EventHandler(this.OnImagePanelClicked);
			// 
			// m_pctrbxSheetInfo_Selected
			// 
			resources.ApplyResources(this.m_pctrbxSheetInfo_Selected, "m_pctrbxSheetInfo_Selected");
			this.m_pctrbxSheetInfo_Selected.Name = "m_pctrbxSheetInfo_Selected";
			this.m_pctrbxSheetInfo_Selected.TabStop = false;
			this.m_pctrbxSheetInfo_Selected.TransparentColor = Color.Red;
			this.m_pctrbxSheetInfo_Selected.Click += new EventHandler(this.OnImagePanelClicked);
			// 
			// m_pctrbxMemo_Active
			// 
			resources.ApplyResources(this.m_pctrbxMemo_Active, "m_pctrbxMemo_Active");
			this.m_pctrbxMemo_Active.Name = "m_pctrbxMemo_Active";
			this.m_pctrbxMemo_Active.TabStop = false;
			this.m_pctrbxMemo_Active.TransparentColor = Color.Red;
			this.m_pctrbxMemo_Active.Click += new EventHandler(this.OnImagePanelClicked);
			// 
			// m_pctrbxMemo_Selected
			// 
			resources.ApplyResources(this.m_pctrbxMemo_Selected, "m_pctrbxMemo_Selected");
			this.m_pctrbxMemo_Selected.Name = "m_pctrbxMemo_Selected";
			this.m_pctrbxMemo_Selected.TabStop = false;
			this.m_pctrbxMemo_Selected.TransparentColor = Color.Red;
			this.m_pctrbxMemo_Selected.Click += new EventHandler(this.OnImagePanelClicked);
			// 
			// PnlSheetInfo
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_pctrbxMemo_Selected);
			this.Controls.Add(this.m_pctrbxMemo_Active);
			this.Controls.Add(this.m_pctrbxSheetInfo_Selected);
			this.Controls.Add(this.m_pctrbx_Disabled);
			this.Controls.Add(this.m_pctrbxSheetInfo_Active);
			this.Name = "PnlSheetInfo";
			this.Click += new EventHandler(this.OnImagePanelClicked);
			((ISupportInitialize)(this.m_pctrbxSheetInfo_Active)).EndInit();
			((ISupportInitialize)(this.m_pctrbx_Disabled)).EndInit();
			((ISupportInitialize)(this.m_pctrbxSheetInfo_Selected)).EndInit();
			((ISupportInitialize)(this.m_pctrbxMemo_Active)).EndInit();
			((ISupportInitialize)(this.m_pctrbxMemo_Selected)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
