using AlraLio.UI.Scalable.Control;
namespace ATSII.View.JobSetup
{
    partial class FrmJobInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobInfo));
            this._btnNewJob = new BtnNewJob();
            this._btnRunAgainJob = new BtnRunAgainJob();
            this._btnContinueJob = new BtnContinueJob();
            this._btnExternalJob = new BtnGrayWide();
            this._lstbxProjects = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
            this._btnRenameProject = new BtnRenameJob();
            this._btnDeleteProject = new BtnDeleteJob();
            this._lstbxJobs = new AlraLio.UI.TigerStudio.ListBox.ScalableListBox();
            this._btnDeleteJob = new BtnDeleteJob();
            this._btnRenameJob = new BtnRenameJob();
            this._lblWaitForJobToLoad = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnSolraRa = new BtnBelreroNewJob();
            this.SuspendLayout();
            // 
            // _btnNewJob
            // 
            resources.ApplyResources(this._btnNewJob, "_btnNewJob");
            this._btnNewJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnNewJob.Icon = null;
            this._btnNewJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnNewJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnNewJob.InActive = false;
            this._btnNewJob.Name = "_btnNewJob";
            this._btnNewJob.Selected = false;
            this._btnNewJob.TextVerticalCentered = true;
            this._btnNewJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnNewJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnNewJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnNewJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnNewJob.Click += new System.EventHandler(this.OnNewJobClicked);
            // 
            // _btnRunAgainJob
            // 
            resources.ApplyResources(this._btnRunAgainJob, "_btnRunAgainJob");
            this._btnRunAgainJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnRunAgainJob.Icon = null;
            this._btnRunAgainJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnRunAgainJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnRunAgainJob.InActive = false;
            this._btnRunAgainJob.Name = "_btnRunAgainJob";
            this._btnRunAgainJob.Selected = false;
            this._btnRunAgainJob.TextVerticalCentered = true;
            this._btnRunAgainJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnRunAgainJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnRunAgainJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnRunAgainJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnRunAgainJob.Click += new System.EventHandler(this.OnReOrderJobClicked);
            // 
            // _btnContinueJob
            // 
            resources.ApplyResources(this._btnContinueJob, "_btnContinueJob");
            this._btnContinueJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnContinueJob.Icon = null;
            this._btnContinueJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnContinueJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnContinueJob.InActive = false;
            this._btnContinueJob.Name = "_btnContinueJob";
            this._btnContinueJob.Selected = false;
            this._btnContinueJob.TextVerticalCentered = true;
            this._btnContinueJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnContinueJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnContinueJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnContinueJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnContinueJob.Click += new System.EventHandler(this.OnOpenJobClicked);
            // 
            // _btnExternalJob
            // 
            resources.ApplyResources(this._btnExternalJob, "_btnExternalJob");
            this._btnExternalJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnExternalJob.Icon = null;
            this._btnExternalJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnExternalJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnExternalJob.InActive = false;
            this._btnExternalJob.Name = "_btnExternalJob";
            this._btnExternalJob.Selected = false;
            this._btnExternalJob.TextVerticalCentered = true;
            this._btnExternalJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnExternalJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnExternalJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnExternalJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnExternalJob.Click += new System.EventHandler(this.OnNewExternalJobClicked);
            // 
            // _lstbxProjects
            // 
            resources.ApplyResources(this._lstbxProjects, "_lstbxProjects");
            this._lstbxProjects.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._lstbxProjects.BackGroundImageSelected = null;
            this._lstbxProjects.BackGroundImageUnSelected = null;
            this._lstbxProjects.Name = "_lstbxProjects";
            this._lstbxProjects.Selected = false;
            this._lstbxProjects.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnProjectSelected);
            // 
            // _btnRenameProject
            // 
            resources.ApplyResources(this._btnRenameProject, "_btnRenameProject");
            this._btnRenameProject.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnRenameProject.Icon = null;
            this._btnRenameProject.IconLocation = new System.Drawing.Point(0, 0);
            this._btnRenameProject.IconSize = new System.Drawing.Size(0, 0);
            this._btnRenameProject.InActive = false;
            this._btnRenameProject.Name = "_btnRenameProject";
            this._btnRenameProject.Selected = false;
            this._btnRenameProject.TextVerticalCentered = true;
            this._btnRenameProject.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnRenameProject.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnRenameProject.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnRenameProject.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnRenameProject.Click += new System.EventHandler(this.OnRenameProjectClicked);
            // 
            // _btnDeleteProject
            // 
            resources.ApplyResources(this._btnDeleteProject, "_btnDeleteProject");
            this._btnDeleteProject.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnDeleteProject.Icon = null;
            this._btnDeleteProject.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDeleteProject.IconSize = new System.Drawing.Size(0, 0);
            this._btnDeleteProject.InActive = false;
            this._btnDeleteProject.Name = "_btnDeleteProject";
            this._btnDeleteProject.Selected = false;
            this._btnDeleteProject.TextVerticalCentered = true;
            this._btnDeleteProject.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnDeleteProject.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnDeleteProject.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnDeleteProject.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnDeleteProject.Click += new System.EventHandler(this.OnDeleteProjectClicked);
            // 
            // _lstbxJobs
            // 
            resources.ApplyResources(this._lstbxJobs, "_lstbxJobs");
            this._lstbxJobs.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this._lstbxJobs.BackGroundImageSelected = null;
            this._lstbxJobs.BackGroundImageUnSelected = null;
            this._lstbxJobs.Name = "_lstbxJobs";
            this._lstbxJobs.Selected = false;
            this._lstbxJobs.ListBoxItemClicked += new System.Action<AlraLio.UI.TigerStudio.ListBox.ListBoxItem>(this.OnJobSelected);
            // 
            // _btnDeleteJob
            // 
            resources.ApplyResources(this._btnDeleteJob, "_btnDeleteJob");
            this._btnDeleteJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnDeleteJob.Icon = null;
            this._btnDeleteJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDeleteJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnDeleteJob.InActive = false;
            this._btnDeleteJob.Name = "_btnDeleteJob";
            this._btnDeleteJob.Selected = false;
            this._btnDeleteJob.TextVerticalCentered = true;
            this._btnDeleteJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnDeleteJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnDeleteJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnDeleteJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnDeleteJob.Click += new System.EventHandler(this.OnDeleteJobClicked);
            // 
            // _btnRenameJob
            // 
            resources.ApplyResources(this._btnRenameJob, "_btnRenameJob");
            this._btnRenameJob.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnRenameJob.Icon = null;
            this._btnRenameJob.IconLocation = new System.Drawing.Point(0, 0);
            this._btnRenameJob.IconSize = new System.Drawing.Size(0, 0);
            this._btnRenameJob.InActive = false;
            this._btnRenameJob.Name = "_btnRenameJob";
            this._btnRenameJob.Selected = false;
            this._btnRenameJob.TextVerticalCentered = true;
            this._btnRenameJob.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnRenameJob.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnRenameJob.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnRenameJob.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnRenameJob.Click += new System.EventHandler(this.OnRenameJobClicked);
            // 
            // _lblWaitForJobToLoad
            // 
            resources.ApplyResources(this._lblWaitForJobToLoad, "_lblWaitForJobToLoad");
            this._lblWaitForJobToLoad.BackColor = System.Drawing.Color.DimGray;
            this._lblWaitForJobToLoad.BorderColor = System.Drawing.Color.Red;
            this._lblWaitForJobToLoad.CausesValidation = false;
            this._lblWaitForJobToLoad.Name = "_lblWaitForJobToLoad";
            this._lblWaitForJobToLoad.PaintBorder = false;
            this._lblWaitForJobToLoad.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._lblWaitForJobToLoad.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _btnSolraRa
            // 
            resources.ApplyResources(this._btnSolraRa, "_btnSolraRa");
            this._btnSolraRa.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnSolraRa.Icon = null;
            this._btnSolraRa.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSolraRa.IconSize = new System.Drawing.Size(0, 0);
            this._btnSolraRa.InActive = false;
            this._btnSolraRa.Name = "_btnSolraRa";
            this._btnSolraRa.Selected = false;
            this._btnSolraRa.TextVerticalCentered = true;
            this._btnSolraRa.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnSolraRa.AlraLioFontSize = AlraLio.UI.EFontSize.Large;
            this._btnSolraRa.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnSolraRa.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this._btnSolraRa.Click += new System.EventHandler(this.OnSolraRaClicked);
            // 
            // FrmJobInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this._btnSolraRa);
            this.Controls.Add(this._lblWaitForJobToLoad);
            this.Controls.Add(this._btnDeleteJob);
            this.Controls.Add(this._btnRenameJob);
            this.Controls.Add(this._lstbxJobs);
            this.Controls.Add(this._btnDeleteProject);
            this.Controls.Add(this._btnRenameProject);
            this.Controls.Add(this._lstbxProjects);
            this.Controls.Add(this._btnExternalJob);
            this.Controls.Add(this._btnContinueJob);
            this.Controls.Add(this._btnRunAgainJob);
            this.Controls.Add(this._btnNewJob);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FrmJobInfo";
            this.Controls.SetChildIndex(this._btnNewJob, 0);
            this.Controls.SetChildIndex(this._btnRunAgainJob, 0);
            this.Controls.SetChildIndex(this._btnContinueJob, 0);
            this.Controls.SetChildIndex(this._btnExternalJob, 0);
            this.Controls.SetChildIndex(this._lstbxProjects, 0);
            this.Controls.SetChildIndex(this._btnRenameProject, 0);
            this.Controls.SetChildIndex(this._btnDeleteProject, 0);
            this.Controls.SetChildIndex(this._lstbxJobs, 0);
            this.Controls.SetChildIndex(this._btnRenameJob, 0);
            this.Controls.SetChildIndex(this._btnDeleteJob, 0);
            this.Controls.SetChildIndex(this._lblWaitForJobToLoad, 0);
            this.Controls.SetChildIndex(this._btnSolraRa, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BtnNewJob _btnNewJob;
        private BtnRunAgainJob _btnRunAgainJob;
        private BtnContinueJob _btnContinueJob;
        private BtnGrayWide _btnExternalJob;
        private AlraLio.UI.TigerStudio.ListBox.ScalableListBox _lstbxProjects;
        private BtnRenameJob _btnRenameProject;
        private BtnDeleteJob _btnDeleteProject;
        private AlraLio.UI.TigerStudio.ListBox.ScalableListBox _lstbxJobs;
        private BtnDeleteJob _btnDeleteJob;
        private BtnRenameJob _btnRenameJob;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblWaitForJobToLoad;
        private BtnBelreroNewJob _btnSolraRa;
    }
}
