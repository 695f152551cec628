using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ATSII.View.TopToolbarTools;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;

namespace ATSII.View
{
    /// <summary>
    /// This class is the main class for the Setup page Toolbar, its purpose 
    /// is to expose individual ToolbarHelpers and provide thread-safe methods
    /// to them. It also contains the setup page's side bar
    /// </summary>
    public partial class PnlToolbarJobControls
    {
        private IContainer components;

        private VerticalDivider _divider1;
        private VerticalDivider _divider2;
        private VerticalDivider _divider3;
        private VerticalDivider _divider4;
        private BtnRightSlider _btnRightSlider;
        private PnlJobSetupTargets _pnlJobSetupTargets;
        private PnlJobSetupJobInfo _pnlJobSetupJobInfo;
        private PnlJobSetupPressInks _pnlJobSetupPressInks;
        private PnlJobSetupSheetInfo _pnlJobSetupSheetInfo;
        private PnlJobSetupColorbars _pnlJobSetupColorbars;
        private ScalablePanel _blueDivider;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // ReSharper disable once InvertIf
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlToolbarJobControls));
            this._divider1 = new VerticalDivider();
            this._divider2 = new VerticalDivider();
            this._divider3 = new VerticalDivider();
            this._divider4 = new VerticalDivider();
            this._blueDivider = new ScalablePanel();
            this._btnRightSlider = new BtnRightSlider();
            this._pnlJobSetupJobInfo = new PnlJobSetupJobInfo();
            this._pnlJobSetupTargets = new PnlJobSetupTargets();
            this._pnlJobSetupPressInks = new PnlJobSetupPressInks();
            this._pnlJobSetupSheetInfo = new PnlJobSetupSheetInfo();
            this._pnlJobSetupColorbars = new PnlJobSetupColorbars();
            this.SuspendLayout();
            // 
            // _divider1
            // 
            resources.ApplyResources(this._divider1, "_divider1");
            this._divider1.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._divider1.Name = "_divider1";
            // 
            // _divider2
            // 
            resources.ApplyResources(this._divider2, "_divider2");
            this._divider2.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._divider2.Name = "_divider2";
            // 
            // _divider3
            // 
            resources.ApplyResources(this._divider3, "_divider3");
            this._divider3.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._divider3.Name = "_divider3";
            // 
            // _divider4
            // 
            resources.ApplyResources(this._divider4, "_divider4");
            this._divider4.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._divider4.Name = "_divider4";
            // 
            // _blueDivider
            // 
            resources.ApplyResources(this._blueDivider, "_blueDivider");
            this._blueDivider.BackColor = Color.Black;
            this._blueDivider.BackGroundImageSelected = null;
            this._blueDivider.BackGroundImageUnSelected = null;
            this._blueDivider.Name = "_blueDivider";
            this._blueDivider.Selected = false;
            // 
            // _btnRightSlider
            // 
            resources.ApplyResources(this._btnRightSlider, "_btnRightSlider");
            this._btnRightSlider.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnRightSlider.Icon = null;
            this._btnRightSlider.IconLocation = new Point(0, 0);
            this._btnRightSlider.IconSize = new Size(0, 0);
            this._btnRightSlider.InActive = false;
            this._btnRightSlider.Name = "_btnRightSlider";
            this._btnRightSlider.Selected = false;
            this._btnRightSlider.TextVerticalCentered = true;
            this._btnRightSlider.TransparentColor = Color.FromArgb(255, 0, 0);
            this._btnRightSlider.AlraLioFontSize = AlraLio.UI.EFontSize.EMedium;
            this._btnRightSlider.AlraLioFontStyle = AlraLio.UI.EFontStyle.ENormal;
            this._btnRightSlider.AlraLioFontType = AlraLio.UI.EFontType.EMainFont;
            this._btnRightSlider.Click += OnRightSliderClicked;
            // 
            // _pnlJobSetupJobInfo
            // 
            resources.ApplyResources(this._pnlJobSetupJobInfo, "_pnlJobSetupJobInfo");
            this._pnlJobSetupJobInfo.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlJobSetupJobInfo.BackGroundImageSelected = null;
            this._pnlJobSetupJobInfo.BackGroundImageUnSelected = null;
            this._pnlJobSetupJobInfo.BackIndicatorVisible = true;
            this._pnlJobSetupJobInfo.ForeColor = Color.White;
            this._pnlJobSetupJobInfo.FrontIndicatorVisible = true;
            this._pnlJobSetupJobInfo.G7IconVisible = true;
            this._pnlJobSetupJobInfo.IsoIconVisible = true;
            this._pnlJobSetupJobInfo.JobName = "Sample Job";
            this._pnlJobSetupJobInfo.Name = "_pnlJobSetupJobInfo";
            this._pnlJobSetupJobInfo.NetProfilerExpired = false;
            this._pnlJobSetupJobInfo.NetProfilerLogoVisible = true;
            this._pnlJobSetupJobInfo.PantoneLiveLogoVisible = true;
            this._pnlJobSetupJobInfo.ProjectName = "Default ITX Job";
            this._pnlJobSetupJobInfo.Selected = false;
            this._pnlJobSetupJobInfo.SubstrateCompVisible = true;
            this._pnlJobSetupJobInfo.XRGALogoVisible = true;
            // 
            // _pnlJobSetupTargets
            // 
            resources.ApplyResources(this._pnlJobSetupTargets, "_pnlJobSetupTargets");
            this._pnlJobSetupTargets.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlJobSetupTargets.BackGroundImageSelected = null;
            this._pnlJobSetupTargets.BackGroundImageUnSelected = null;
            this._pnlJobSetupTargets.ForeColor = Color.White;
            this._pnlJobSetupTargets.Name = "_pnlJobSetupTargets";
            this._pnlJobSetupTargets.Selected = false;
            // 
            // _pnlJobSetupPressInks
            // 
            resources.ApplyResources(this._pnlJobSetupPressInks, "_pnlJobSetupPressInks");
            this._pnlJobSetupPressInks.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlJobSetupPressInks.BackGroundImageSelected = null;
            this._pnlJobSetupPressInks.BackGroundImageUnSelected = null;
            this._pnlJobSetupPressInks.ForeColor = Color.White;
            this._pnlJobSetupPressInks.Name = "_pnlJobSetupPressInks";
            this._pnlJobSetupPressInks.Selected = false;
            // 
            // _pnlJobSetupSheetInfo
            // 
            resources.ApplyResources(this._pnlJobSetupSheetInfo, "_pnlJobSetupSheetInfo");
            this._pnlJobSetupSheetInfo.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlJobSetupSheetInfo.BackGroundImageSelected = null;
            this._pnlJobSetupSheetInfo.BackGroundImageUnSelected = null;
            this._pnlJobSetupSheetInfo.ForeColor = Color.White;
            this._pnlJobSetupSheetInfo.Name = "_pnlJobSetupSheetInfo";
            this._pnlJobSetupSheetInfo.Selected = false;
            // 
            // _pnlJobSetupColorbars
            // 
            resources.ApplyResources(this._pnlJobSetupColorbars, "_pnlJobSetupColorbars");
            this._pnlJobSetupColorbars.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlJobSetupColorbars.BackGroundImageSelected = null;
            this._pnlJobSetupColorbars.BackGroundImageUnSelected = null;
            this._pnlJobSetupColorbars.ForeColor = Color.White;
            this._pnlJobSetupColorbars.Name = "_pnlJobSetupColorbars";
            this._pnlJobSetupColorbars.Selected = false;
            // 
            // PnlToolbarJobControls
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this._btnRightSlider);
            this.Controls.Add(this._blueDivider);
            this.Controls.Add(this._pnlJobSetupJobInfo);
            this.Controls.Add(this._divider3);
            this.Controls.Add(this._divider4);
            this.Controls.Add(this._divider2);
            this.Controls.Add(this._divider1);
            this.Controls.Add(this._pnlJobSetupTargets);
            this.Controls.Add(this._pnlJobSetupPressInks);
            this.Controls.Add(this._pnlJobSetupSheetInfo);
            this.Controls.Add(this._pnlJobSetupColorbars);
            this.ForeColor = Color.White;
            this.Name = "PnlToolbarJobControls";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion	
    }
}
