using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorContainer;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using ATSIICore;
using ATSIICore.Help;
using IWin32Window = System.Windows.Forms.IWin32Window;
using AlraLio.Utility;

namespace ATSII.Retarget
{		
	/// <summary>
	/// The dialog for retargeting Make OK
	/// </summary>
	public class DlgRetargetView : FrmTemplate, IRetargetView
	{	
		private InkWellSelectedDelegate		m_InkWellSelectedDelegate;
		private AllInkWellSelectedDelegate m_AllInkWellSelectedDelegate;
		private SaveViewDelegate			m_SaveViewDelegate = null;

		private PnlPressSideInkWells m_pnlPressSideInkWells;
		private ScalableLabel m_lblInstructions;

		private IWin32Window m_owner;

		private BtnActionHighlighted m_btnOK;
		private BtnAction m_btnSelectAllInkWells;

		/// <summary>
		/// Constructor
		/// </summary>
		public DlgRetargetView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FixLayoutOfForeignResources();

            string strRetargetHeader = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("MAKE OK SHEET");

			base.TitleText = strRetargetHeader;
			CloseVisible = true;
			HelpVisible = true;
			CenterPanelVisible = true;
			InfoVisible = false;

			m_lblInstructions.TextAlign = ContentAlignment.BottomLeft;

			AdjustFormToUsersResolution();

            HelpEvent helpEvent = HelpHelper.CreateHelpEvent(GetType(), this, "PT_ScreenHelp_MakeOK.htm");
			HelpAction += helpEvent.DisplayHelpDialog;
		}


		
		/// <summary>
		/// We set the foreign resources to the screen dimensions we desire.  Then we cannot
		/// set these controls to auto-resize because when someone loads this into the forign
		/// language resources, it will use the foreign one because the controls are set to
		/// fixed sizes to avoid resizing issues.
		/// </summary>
		private void FixLayoutOfForeignResources() 
		{
			// These fixed positions and sizes override whatever the localized resources set, so
			// every language gets the same layout.
			Size = new Size(1200, 525);

			// This is the button that sets all the inkwells to selected
			m_btnSelectAllInkWells.Location = new System.Drawing.Point(810, 469);
			m_btnSelectAllInkWells.Size = new System.Drawing.Size(186, 44);

			// This is the OK button
			m_btnOK.Location = new System.Drawing.Point(1002, 469);
			m_btnOK.Size = new System.Drawing.Size(186, 44);

			m_lblInstructions.Location = new System.Drawing.Point(33, 111);
			m_lblInstructions.Size = new System.Drawing.Size(927, 110);

			m_pnlPressSideInkWells.Location = new System.Drawing.Point(24, 240);
			m_pnlPressSideInkWells.Size = new System.Drawing.Size(1152, 90);
			
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRetargetView));
			this.m_pnlPressSideInkWells = new ATSIICore.PnlPressSideInkWells();
			this.m_lblInstructions = new AlraLio.UI.Scalable.Control.ScalableLabel();
			this.m_btnOK = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
			this.m_btnSelectAllInkWells = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
			this.SuspendLayout();
			// 
			// m_pnlPressSideInkWells
			// 
			this.m_pnlPressSideInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_pnlPressSideInkWells.BackGroundImageSelected = null;
			this.m_pnlPressSideInkWells.BackGroundImageUnSelected = null;
			resources.ApplyResources(this.m_pnlPressSideInkWells, "m_pnlPressSideInkWells");
			this.m_pnlPressSideInkWells.Name = "m_pnlPressSideInkWells";
			this.m_pnlPressSideInkWells.Selected = false;
			this.m_pnlPressSideInkWells.InkWellClicked += m_pnlPressSideInkWells_InkWellClicked;
			// 
			// m_lblInstructions
			// 
			resources.ApplyResources(this.m_lblInstructions, "m_lblInstructions");
			this.m_lblInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblInstructions.BorderColor = System.Drawing.Color.Red;
			this.m_lblInstructions.CausesValidation = false;
			this.m_lblInstructions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblInstructions.Name = "m_lblInstructions";
			this.m_lblInstructions.PaintBorder = false;
			this.m_lblInstructions.AlraLioFontSize = AlraLio.UI.EFontSize.Size8;
			this.m_lblInstructions.AlraLioFontType = AlraLio.UI.EFontType.Light;
			this.m_lblInstructions.Click += new System.EventHandler(m_lblInstructions_Click);
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.BackColor = System.Drawing.Color.White;
			this.m_btnOK.ForeColor = System.Drawing.Color.White;
			this.m_btnOK.Icon = null;
			this.m_btnOK.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnOK.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnOK.InActive = false;
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Selected = false;
			this.m_btnOK.TextVerticalCentered = true;
			this.m_btnOK.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnOK.AlraLioFontSize = AlraLio.UI.EFontSize.Size12;
			this.m_btnOK.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this.m_btnOK.AlraLioFontType = AlraLio.UI.EFontType.Light;
			this.m_btnOK.Click += new System.EventHandler(m_btnOK_Click);
			// 
			// m_btnSelectAllInkWells
			// 
			resources.ApplyResources(this.m_btnSelectAllInkWells, "m_btnSelectAllInkWells");
			this.m_btnSelectAllInkWells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnSelectAllInkWells.ForeColor = System.Drawing.Color.White;
			this.m_btnSelectAllInkWells.Icon = null;
			this.m_btnSelectAllInkWells.IconLocation = new System.Drawing.Point(0, 0);
			this.m_btnSelectAllInkWells.IconSize = new System.Drawing.Size(0, 0);
			this.m_btnSelectAllInkWells.InActive = false;
			this.m_btnSelectAllInkWells.Name = "m_btnSelectAllInkWells";
			this.m_btnSelectAllInkWells.Selected = false;
			this.m_btnSelectAllInkWells.TextVerticalCentered = true;
			this.m_btnSelectAllInkWells.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.m_btnSelectAllInkWells.AlraLioFontSize = AlraLio.UI.EFontSize.Size12;
			this.m_btnSelectAllInkWells.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
			this.m_btnSelectAllInkWells.AlraLioFontType = AlraLio.UI.EFontType.Light;
			this.m_btnSelectAllInkWells.Click += new System.EventHandler(m_btnSelectAllInkWells_Click);
			// 
			// DlgRetargetView
			// 
			this.BackColor = System.Drawing.Color.White;
			this.CenterPanelVisible = true;
			resources.ApplyResources(this, "$this");
			this.CloseVisible = true;
			this.Controls.Add(this.m_btnSelectAllInkWells);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_lblInstructions);
			this.Controls.Add(this.m_pnlPressSideInkWells);
			this.Name = "DlgRetargetView";
			this.Controls.SetChildIndex(this.m_pnlPressSideInkWells, 0);
			this.Controls.SetChildIndex(this.m_lblInstructions, 0);
			this.Controls.SetChildIndex(this.m_btnOK, 0);
			this.Controls.SetChildIndex(this.m_btnSelectAllInkWells, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion		
		
		#region Private Methods
		#region UI Events
		private void m_pnlPressSideInkWells_InkWellClicked(int iInkWellNumber, string strColorName, string strColorGroupName)
		{				
			// Without a listener, clicks do nothing, so the panel and the model cannot drift
			// apart.
			if (m_InkWellSelectedDelegate != null)
			{
				// The state is read before the toggle, so the listener is told the new state
				// before the panel itself changes.
				bool bWasInkWellSelected = m_pnlPressSideInkWells.IsInkWellSelected(iInkWellNumber);

				// The listener gets the panel number minus one, and the model's
				// GetRealInkWellNumber subtracts the start unit and adds one back. For example,
				// with start unit 3, panel well 5 is sent as 4 and maps to index 4 - 3 + 1 = 2,
				// the entry shown at 2 + 3 = 5.
				m_InkWellSelectedDelegate(iInkWellNumber - 1, bWasInkWellSelected == false);
				m_pnlPressSideInkWells.SelectInkWell(iInkWellNumber, bWasInkWellSelected == false);
			}
		}
		#endregion
		#endregion
		#region Public Methods
		/// <summary>
		/// Adds the inks to the visual ink wells.
		/// </summary>
		/// <param name="inkDescriptors">The recommended inks and ink sets.</param>
		/// <param name="iStartInkwellUnit">First ink well to populate</param>
		/// <param name="selectedInkWells">The list showing which inkwells are selected</param>
		public void InitializeVisibleInkWells(IColorContainer[] inkDescriptors, bool[] selectedInkWells, int iStartInkwellUnit) 
		{
			// Panel numbers start at iStartInkwellUnit, so array index i is shown as well i +
			// iStartInkwellUnit.
			m_pnlPressSideInkWells.LoadInkWells(inkDescriptors, iStartInkwellUnit);

			for (int i = 0; i < selectedInkWells.Length; i++)
			{
				m_pnlPressSideInkWells.SelectInkWell(i + iStartInkwellUnit, selectedInkWells[i]);
				// A well with no ink descriptor cannot be picked. inkDescriptors must be at least
				// as long as selectedInkWells.
				m_pnlPressSideInkWells.AllowInkWellToBeSelected(i + iStartInkwellUnit, inkDescriptors[i] != null);//if ink descriptor == null, do not allow the inkwell to be selected
			}
		}

		/// <summary>
		/// Called when the inkwell is clicked
		/// </summary>
		/// <param name="del"></param>
		public void AddInkWellSelectedListener(InkWellSelectedDelegate del)
		{
			m_InkWellSelectedDelegate += del;
		}

		/// <summary>
		/// Called when the all inkwells button is clicked
		/// </summary>
		/// <param name="del"></param>
		public void AddAllInkWellSelectedListener(AllInkWellSelectedDelegate del)
		{
			m_AllInkWellSelectedDelegate += del;
		}

		/// <summary>
		/// Called when the OK button is clicked and the view is about to exit
		/// </summary>
		/// <param name="del"></param>
		public void AddSaveViewListener(SaveViewDelegate del)
		{
			m_SaveViewDelegate += del;
		}

		/// <summary>
		/// Set whether the OK button is enabled.
		/// </summary>
		public void SetOKButtonEnabled(bool bEnabled)
		{
			m_btnOK.Enabled = bEnabled;
		}

		/// <summary>
		/// Set whether the Select All Inkwells button is enabled.
		/// </summary>
		public void SetSelectAllInkWellsButtonEnabled(bool bEnabled)
		{
			m_btnSelectAllInkWells.Enabled = bEnabled;
		}

		/// <summary>
		/// Select an inkwell.
		/// </summary>
		/// <param name="iInkWellNumber"></param>
		/// <param name="bSelect"></param>
		public void SelectInkWell(int iInkWellNumber, bool bSelect)
		{
			m_pnlPressSideInkWells.SelectInkWell(iInkWellNumber, bSelect);
		}

		public void SetInstructionsText(string strInstructionsText)
		{
			m_lblInstructions.Text = strInstructionsText;
		}

		private void m_btnSelectAllInkWells_Click(object sender, EventArgs e)
		{
			// Notify the presenter that the all inkwell button was pressed
			if (m_AllInkWellSelectedDelegate != null)
			{
				m_AllInkWellSelectedDelegate();
			}
			// This clears the button's Selected state after each press, whether or not a listener
			// ran.
			m_btnSelectAllInkWells.Selected = false;
		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			// The result is set before the save listener and Close run, so the caller sees OK once
			// the dialog closes.
			DialogResult = DialogResult.OK;

			if (m_SaveViewDelegate != null)
			{
				m_SaveViewDelegate();
			}

			Close();
		}

        public void AddShowViewRequestedListener(GenericEventHandler listener)
        {
            eShowViewRequested += listener;
        }
        
        /// <summary>
        /// This stores the owner and raises the request but does not show the form. The listener
        /// decides whether ShowView runs. With no listener, nothing is shown and DialogResult stays
        /// at its default.
        /// </summary>
        public void ShowViewAsDialog(IWin32Window owner)
		{
			m_owner = owner;

            GenericEventHandler handler = eShowViewRequested;
            if (handler != null)
            {
                handler();
            }
		}

        public void ShowView()
        {
            // This blocks until the form closes, using the owner stored by ShowViewAsDialog.
            ShowDialog(m_owner);
        }

        private void m_lblInstructions_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This forwards to the form's own DialogResult so the presenter can set the outcome
        /// without showing the form.
        /// </summary>
        DialogResult IRetargetView.DialogResult
        {
            get
            {
                return DialogResult;
            }
            set
            {
                DialogResult = value;
            }
        }

        void IRetargetView.Close() 
        {
            Close();
        }

        #endregion
        #region Events

        private GenericEventHandler eShowViewRequested;

        #endregion
    }
}
