using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ATSII.View.JobSetup.Colorbars
{
    public class FrmPressToolColorbars : AlraLio.UI.TigerStudio.FrmTemplate
    {
        #region Event handler

        public event Action CancelButtonClicked;
        public event Action DoneButtonClicked;

        #endregion Event handler

        #region Properties

        private System.ComponentModel.IContainer components;
        private AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted _btnSave;
        private AlraLio.UI.TigerStudio.Buttons.BtnAction _btnCancel;
        private AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl _tabbedPanel;

        private Size PreScalingSize { get; set; }

        #endregion Properties

        #region Constructors

        public FrmPressToolColorbars()
            : this(true)
        {
        }

        #endregion Constructors

        #region Methods

        public virtual void AddTabPage(AlraLio.UI.Scalable.Control.ScalablePanel control, string tabName)
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate()
            {
                AlraLio.UI.Scalable.ScreenResolution.UpdateTargetScalingRatiosForFormSize(this.PreScalingSize);
                _tabbedPanel.AddTabPage(tabName, control);
                if (_tabbedPanel.NumberTabPages < 2)
                {
                    _tabbedPanel.UpdateBackColor(Color.FromArgb(0xC4, 0xCC, 210));
                }
                else
                {
                    _tabbedPanel.UpdateBackColor(Color.White);
                }
                _tabbedPanel.SelectedTabIndex = 0;
            }));
        }

        public virtual void RemoveAllTabs()
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate()
            {
                _tabbedPanel.ClearAllTabPages();
                InitializeScalingSettingsForForm();
            }));
        }

        protected FrmPressToolColorbars(bool bBuildUI)
        {
            if (bBuildUI)
            {
                InitializeComponent();
                FixForeignResourcesLayout();

                this.CenterPanelVisible = true;
                this.HelpVisible = true;
                this.InfoVisible = false;
                this.CloseVisible = false;

                // Set up the HelpEvent.
                AlraLio.Help.UI.HelpEvent helpEvent = ATSIICore.Help.HelpHelper.CreateHelpEvent(
                    this.GetType(), this, "PT_ScreenHelp_ColorBars.htm");
                HelpAction += helpEvent.DisplayHelpDialog;

                this.PreScalingSize = this.Size;
                this.AdjustFormToUsersResolution();

                // If the Job is SCS locked, it's enough to disable the Save button to prevent editing.
                if (JobContainer.GetInstance().GetSCSLockJob())
                {
                    this._btnSave.Enabled = false;
                }
            }
        }

        public void SetSaveEnabled(bool bEnabled)
        {
            this._btnSave.Enabled = bEnabled;
        }

        private void FixForeignResourcesLayout()
        {
            // As AlraLio fails to take all Resource Controls into consideration on the Scaling, we need to manually take
            // care of most.
            this.Size = new System.Drawing.Size(1240, 900);

            this._tabbedPanel.Location = new System.Drawing.Point(12, 71);
            this._tabbedPanel.Size = new Size(1216, 767);

            this._btnSave.Location = new System.Drawing.Point(1042, 844);
            this._btnSave.Size = new System.Drawing.Size(186, 44);

            this._btnCancel.Location = new System.Drawing.Point(850, 844);
            this._btnCancel.Size = new System.Drawing.Size(186, 44);

            this.SetTitleTextLocation(new Point(20, 20));
        }

        public virtual void OnSaveClicked(object sender, EventArgs e)
        {
            try
            {
                DoneButtonClicked?.Invoke();
            }
            finally
            {
                this._btnSave.Selected = false;
            }
        }

        public virtual void OnCancelButtonClicked()
        {
            CancelButtonClicked?.Invoke();
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.OnCancelButtonClicked();
        }
        #endregion Methods
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressToolColorbars));
            this._btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._tabbedPanel = new AlraLio.UI.TigerStudio.TabbedControl.ScalableTabControl();
            this.SuspendLayout();
            // 
            // _btnSave
            // 
            resources.ApplyResources(this._btnSave, "_btnSave");
            this._btnSave.BackColor = System.Drawing.Color.White;
            this._btnSave.ForeColor = System.Drawing.Color.White;
            this._btnSave.Icon = null;
            this._btnSave.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSave.IconSize = new System.Drawing.Size(0, 0);
            this._btnSave.InActive = false;
            this._btnSave.Name = "_btnSave";
            this._btnSave.Selected = false;
            this._btnSave.TextVerticalCentered = true;
            this._btnSave.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); //There is a hole in the button graphic, this is the RGB for that area
            this._btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.MediumLarge;
            this._btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSave.AlraLioFontType = AlraLio.UI.EFontType.Segoe;
            this._btnSave.Click += new EventHandler(this.OnSaveClicked);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(0xC4, 0xCC, 0xD2);
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); //There is a hole in the button graphic, this is the RGB for that area
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.MediumLarge;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Segoe;
            this._btnCancel.Click += new EventHandler(this.OnCancelClicked);
            // 
            // _tabbedPanel
            // 
            this._tabbedPanel.ActiveTabColor = System.Drawing.Color.FromArgb(0xC4, 0xCC, 0xD2);
            resources.ApplyResources(this._tabbedPanel, "_tabbedPanel");
            this._tabbedPanel.BackColor = System.Drawing.Color.White;
            this._tabbedPanel.BackGroundImageSelected = null;
            this._tabbedPanel.BackGroundImageUnSelected = null;
            this._tabbedPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._tabbedPanel.InactiveTabColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this._tabbedPanel.Name = "_tabbedPanel";
            this._tabbedPanel.NumberTabPages = 0;
            this._tabbedPanel.Selected = false;
            this._tabbedPanel.SelectedTabIndex = 0;
            // 
            // FrmPressToolColorbars
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CenterPanelVisible = true;
            this.Controls.Add(this._tabbedPanel);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.Name = "FrmPressToolColorbars";
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._tabbedPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
