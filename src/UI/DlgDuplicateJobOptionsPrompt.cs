/*
 * A modal prompt that shows a message and four buttons and reports which one the user picked. The
 * caller sets PromptMessage and IsOverwriteAvailable, shows the form as a dialog, and reads
 * SelectedChoice once it closes. Each button's Click handler goes through SelectChoiceAndClose, so
 * the choice is stored before the form closes. If the form is closed any other way, the field
 * keeps its Cancel default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSII.View.JobSetup;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using BtnContinueJob = ATSII.View.JobSetup.BtnContinueJob;

namespace ATSII.UI
{
    /// <summary>
    /// Prompt for the action to take on a duplicate job.
    /// </summary>
    public class DlgDuplicateJobOptionsPrompt : FrmTemplate
    {
        #region Private Fields

        /// <summary>
        /// Cancel until a button is clicked, so closing with the close button cancels.
        /// </summary>
        private DuplicateJobOptionsChoices _selectedChoice = DuplicateJobOptionsChoices.Cancel;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DlgDuplicateJobOptionsPrompt()
        {
            //
            // Required for Windows Designer support 
            //
            InitializeComponent();

            //
            // Initialize Data
            //
            CloseVisible = true;
            // Because CloseVisible is true, the user can dismiss the dialog without pressing a
            // choice button, and SelectedChoice then stays Cancel.
            CenterPanelVisible = true;
            HelpVisible = false;
            InfoVisible = false;

            //
            // Adjust the form size
            //
            AdjustFormToUsersResolution();

            //
            // We need to manually override the TextAlign for the prompt as we may need to change it to multi-line
            // TextAlign will not function on a label that is only 1 line high, and that was the situation in testing.
            //
            m_Message.TextAlign = ContentAlignment.TopLeft;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Sets the message for the prompt.
        /// </summary>
        public string PromptMessage
        {
            // Write-only and meant to be set before the dialog is shown. The constructor aligns
            // the label top-left, so text that wraps over several lines starts at the top.
            set { this.m_Message.Text = value; }
        }

        /// <summary>
        /// Sets the value indicating that the overwrite button is enabled.
        /// </summary>
        public bool IsOverwriteAvailable
        {
            // When false, the overwrite button cannot be clicked, so Overwrite cannot be returned.
            // The other three choices stay clickable.
            set { this.m_btnOverwriteJob.Enabled = value; }
        }

        /// <summary>
        /// Gets the action selected by the user.
        /// </summary>
        public DuplicateJobOptionsChoices SelectedChoice
        {
            // Read this after the dialog has closed. It returns Cancel unless one of the four
            // button handlers ran first.
            get { return _selectedChoice; }
        }

        #endregion Public Properties

        #region Disposal of Managed and Unmanaged Resources

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base disposal runs whether or not disposing is true, so FrmTemplate can release
            // its own resources.
            base.Dispose(disposing);
        }

        #endregion Disposal of Managed and Unmanaged Resources

        #region Private Methods

        /// <summary>
        /// Set the <see cref="SelectedChoice"/> property and close this dialog.
        /// </summary>
        /// <param name="selectedChoice">The selected action to store.</param>
        private void SelectChoiceAndClose(DuplicateJobOptionsChoices selectedChoice)
        {
            // The choice is stored before Close, so it is already set by the time the caller reads
            // SelectedChoice after the dialog returns.
            _selectedChoice = selectedChoice;
            Close();
        }

        /// <summary>
        /// Trigger the overwrite choice.
        /// </summary>
        private void  m_btnOverwriteJob_Click(object sender, EventArgs e)
        {
            // This handler only runs if IsOverwriteAvailable left the button enabled.
            SelectChoiceAndClose(DuplicateJobOptionsChoices.Overwrite);
        }

        /// <summary>
        /// Trigger the rename choice.
        /// </summary>
        private void  m_btnRenameJob_Click(object sender, EventArgs e)
        {
            SelectChoiceAndClose(DuplicateJobOptionsChoices.Rename);
        }

        /// <summary>
        /// Trigger the continue choice.
        /// </summary>
        private void  m_btnContinueJob_Click(object sender, EventArgs e)
        {
            SelectChoiceAndClose(DuplicateJobOptionsChoices.Continue);
        }

        /// <summary>
        /// Trigger the reorder choice.
        /// </summary>
        private void  m_btnRunAgainJob_Click(object sender, EventArgs e)
        {
            // The run-again button maps to the Reorder choice.
            SelectChoiceAndClose(DuplicateJobOptionsChoices.Reorder);
        }

        #endregion Private Methods

        #region Windows Designer Code

        /// <summary>
        /// Creates the label and the four buttons, applies their resources, and wires each Click
        /// event to its handler. Each SetChildIndex call moves a control to index 0, the front.
        /// Applied in sequence (message, run again, continue, rename, overwrite), they leave the
        /// overwrite button in front and the message label at the back.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDuplicateJobOptionsPrompt));
            this.m_Message = new ScalableLabel();
            this.m_btnContinueJob = new BtnContinueJob();
            this.m_btnRunAgainJob = new BtnRunAgainJob();
            this.m_btnRenameJob = new BtnRenameJob();
            this.m_btnOverwriteJob = new BtnGrayWide();
            this.SuspendLayout();
            // 
            // m_Message
            // 
            resources.ApplyResources(this.m_Message, "m_Message");
            this.m_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_Message.BorderColor = System.Drawing.Color.Red;
            this.m_Message.CausesValidation = false;
            this.m_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_Message.Name = "m_Message";
            this.m_Message.PaintBorder = false;
            this.m_Message.AlraLioFontSize = AlraLio.UI.EFontSize.Small;
            this.m_Message.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_btnContinueJob
            // 
            resources.ApplyResources(this.m_btnContinueJob, "m_btnContinueJob");
            this.m_btnContinueJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnContinueJob.ForeColor = System.Drawing.Color.White;
            this.m_btnContinueJob.Icon = null;
            this.m_btnContinueJob.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnContinueJob.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnContinueJob.InActive = false;
            this.m_btnContinueJob.Name = "m_btnContinueJob";
            this.m_btnContinueJob.Selected = false;
            this.m_btnContinueJob.TextVerticalCentered = true;
            this.m_btnContinueJob.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnContinueJob.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnContinueJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnContinueJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnContinueJob.Click += new System.EventHandler(this.m_btnContinueJob_Click);
            // 
            // m_btnRunAgainJob
            // 
            resources.ApplyResources(this.m_btnRunAgainJob, "m_btnRunAgainJob");
            this.m_btnRunAgainJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnRunAgainJob.ForeColor = System.Drawing.Color.White;
            this.m_btnRunAgainJob.Icon = null;
            this.m_btnRunAgainJob.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnRunAgainJob.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnRunAgainJob.InActive = false;
            this.m_btnRunAgainJob.Name = "m_btnRunAgainJob";
            this.m_btnRunAgainJob.Selected = false;
            this.m_btnRunAgainJob.TextVerticalCentered = true;
            this.m_btnRunAgainJob.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnRunAgainJob.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnRunAgainJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnRunAgainJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnRunAgainJob.Click += new System.EventHandler(this.m_btnRunAgainJob_Click);
            // 
            // m_btnRenameJob
            // 
            resources.ApplyResources(this.m_btnRenameJob, "m_btnRenameJob");
            this.m_btnRenameJob.BackColor = System.Drawing.Color.Transparent;
            this.m_btnRenameJob.ForeColor = System.Drawing.Color.White;
            this.m_btnRenameJob.Icon = null;
            this.m_btnRenameJob.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnRenameJob.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnRenameJob.InActive = false;
            this.m_btnRenameJob.Name = "m_btnRenameJob";
            this.m_btnRenameJob.Selected = false;
            this.m_btnRenameJob.TextVerticalCentered = true;
            this.m_btnRenameJob.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnRenameJob.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnRenameJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnRenameJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnRenameJob.Click += new System.EventHandler(this.m_btnRenameJob_Click);
            // 
            // m_btnOverwriteJob
            // 
            resources.ApplyResources(this.m_btnOverwriteJob, "m_btnOverwriteJob");
            this.m_btnOverwriteJob.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_btnOverwriteJob.ForeColor = System.Drawing.Color.White;
            this.m_btnOverwriteJob.Icon = null;
            this.m_btnOverwriteJob.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnOverwriteJob.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnOverwriteJob.InActive = false;
            this.m_btnOverwriteJob.Name = "m_btnOverwriteJob";
            this.m_btnOverwriteJob.Selected = false;
            this.m_btnOverwriteJob.TextVerticalCentered = true;
            this.m_btnOverwriteJob.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnOverwriteJob.AlraLioFontSize = AlraLio.UI.EFontSize.Medium;
            this.m_btnOverwriteJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this.m_btnOverwriteJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnOverwriteJob.Click += new System.EventHandler(this.m_btnOverwriteJob_Click);
            // 
            // DlgDuplicateJobOptionsPrompt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_btnOverwriteJob);
            this.Controls.Add(this.m_btnRenameJob);
            this.Controls.Add(this.m_btnContinueJob);
            this.Controls.Add(this.m_btnRunAgainJob);
            this.Controls.Add(this.m_Message);
            this.Name = "DlgDuplicateJobOptionsPrompt";
            this.Controls.SetChildIndex(this.m_Message, 0);
            this.Controls.SetChildIndex(this.m_btnRunAgainJob, 0);
            this.Controls.SetChildIndex(this.m_btnContinueJob, 0);
            this.Controls.SetChildIndex(this.m_btnRenameJob, 0);
            this.Controls.SetChildIndex(this.m_btnOverwriteJob, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Designer Code

        #region Private Fields (Prompt Control)

        private System.ComponentModel.IContainer components = null;
        private AlraLio.UI.Scalable.Control.ScalableLabel m_Message;
        private BtnContinueJob m_btnContinueJob;
        private BtnRunAgainJob m_btnRunAgainJob;
        private BtnRenameJob m_btnRenameJob;
        private BtnGrayWide m_btnOverwriteJob;
        #endregion Private Fields (Prompt Control)
    }
}
