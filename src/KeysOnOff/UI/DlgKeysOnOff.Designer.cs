using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore.UI.Keys;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;

namespace ATSII.KeysOnOff.UI
{
    partial class DlgKeysOnOff
    {
        private ATSIICore.PnlPressSideInkWells m_pnlPressSideInkWells;
        private ScalableLabel m_lblSelectInks;
        private PnlKeysView m_pnlKeysViewDetailed;
        private PnlKeysView m_pnlKeysViewGlobal;
        private ScalableLabel m_lblApplyChangesToFutureScans;
        private ScalableLabel m_lblApplyChangesToExistingScans;
        private ScalableLabel m_lblApplyChangesToExistingScansWarning;
        private BtnAction m_btnTurnOn;
        private BtnAction m_btnTurnOff;
        private BtnActionHighlighted m_btnOK;
        private Checkbox _ckbxApplyChangesToExistingScans;
        private Checkbox _ckbxApplyChangesToFutureScans;
        private BtnAction m_btnTurnOnAll;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgKeysOnOff));
            this.m_pnlPressSideInkWells = new ATSIICore.PnlPressSideInkWells();
            this.m_lblSelectInks = new ScalableLabel();
            this.m_pnlKeysViewDetailed = new PnlKeysView();
            this.m_pnlKeysViewGlobal = new PnlKeysView();
            this.m_lblApplyChangesToFutureScans = new ScalableLabel();
            this.m_lblApplyChangesToExistingScans = new ScalableLabel();
            this.m_lblApplyChangesToExistingScansWarning = new ScalableLabel();
            this.m_btnTurnOn = new BtnAction();
            this.m_btnTurnOff = new BtnAction();
            this.m_btnTurnOnAll = new BtnAction();
            this.m_btnOK = new BtnActionHighlighted();
            this._ckbxApplyChangesToExistingScans = new Checkbox();
            this._ckbxApplyChangesToFutureScans = new Checkbox();
            this.SuspendLayout();
            // 
            // m_pnlPressSideInkWells
            // 
            resources.ApplyResources(this.m_pnlPressSideInkWells, "m_pnlPressSideInkWells");
            this.m_pnlPressSideInkWells.BackColor = Color.Transparent;
            this.m_pnlPressSideInkWells.BackGroundImageSelected = null;
            this.m_pnlPressSideInkWells.BackGroundImageUnSelected = null;
            this.m_pnlPressSideInkWells.Name = "m_pnlPressSideInkWells";
            this.m_pnlPressSideInkWells.Selected = false;
            // 
            // m_lblSelectInks
            // 
            resources.ApplyResources(this.m_lblSelectInks, "m_lblSelectInks");
            this.m_lblSelectInks.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblSelectInks.BorderColor = Color.Red;
            this.m_lblSelectInks.CausesValidation = false;
            this.m_lblSelectInks.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblSelectInks.Name = "m_lblSelectInks";
            this.m_lblSelectInks.PaintBorder = false;
            this.m_lblSelectInks.AlraLioFontSize = EFontSize.Size10;
            this.m_lblSelectInks.AlraLioFontType = EFontType.Regular;
            // 
            // m_pnlKeysViewDetailed
            // 
            resources.ApplyResources(this.m_pnlKeysViewDetailed, "m_pnlKeysViewDetailed");
            this.m_pnlKeysViewDetailed.BackColor = Color.Transparent;
            this.m_pnlKeysViewDetailed.BackGroundImageSelected = null;
            this.m_pnlKeysViewDetailed.BackGroundImageUnSelected = null;
            this.m_pnlKeysViewDetailed.Name = "m_pnlKeysViewDetailed";
            this.m_pnlKeysViewDetailed.Selected = false;
            this.m_pnlKeysViewDetailed.SeriesHolderHeight = 100;
            // 
            // m_pnlKeysViewGlobal
            // 
            resources.ApplyResources(this.m_pnlKeysViewGlobal, "m_pnlKeysViewGlobal");
            this.m_pnlKeysViewGlobal.BackColor = Color.Transparent;
            this.m_pnlKeysViewGlobal.BackGroundImageSelected = null;
            this.m_pnlKeysViewGlobal.BackGroundImageUnSelected = null;
            this.m_pnlKeysViewGlobal.Name = "m_pnlKeysViewGlobal";
            this.m_pnlKeysViewGlobal.ScrollLeftButtonVisible = false;
            this.m_pnlKeysViewGlobal.ScrollRightButtonVisible = false;
            this.m_pnlKeysViewGlobal.Selected = false;
            this.m_pnlKeysViewGlobal.SeriesHolderHeight = 100;
            // 
            // m_lblApplyChangesToFutureScans
            // 
            resources.ApplyResources(this.m_lblApplyChangesToFutureScans, "m_lblApplyChangesToFutureScans");
            this.m_lblApplyChangesToFutureScans.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblApplyChangesToFutureScans.BorderColor = Color.Red;
            this.m_lblApplyChangesToFutureScans.CausesValidation = false;
            this.m_lblApplyChangesToFutureScans.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblApplyChangesToFutureScans.Name = "m_lblApplyChangesToFutureScans";
            this.m_lblApplyChangesToFutureScans.PaintBorder = false;
            this.m_lblApplyChangesToFutureScans.AlraLioFontSize = EFontSize.Size8;
            this.m_lblApplyChangesToFutureScans.AlraLioFontStyle = EFontStyle.Bold;
            this.m_lblApplyChangesToFutureScans.AlraLioFontType = EFontType.Regular;
            // 
            // m_lblApplyChangesToExistingScans
            // 
            resources.ApplyResources(this.m_lblApplyChangesToExistingScans, "m_lblApplyChangesToExistingScans");
            this.m_lblApplyChangesToExistingScans.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblApplyChangesToExistingScans.BorderColor = Color.Red;
            this.m_lblApplyChangesToExistingScans.CausesValidation = false;
            this.m_lblApplyChangesToExistingScans.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblApplyChangesToExistingScans.Name = "m_lblApplyChangesToExistingScans";
            this.m_lblApplyChangesToExistingScans.PaintBorder = false;
            this.m_lblApplyChangesToExistingScans.AlraLioFontSize = EFontSize.Size8;
            this.m_lblApplyChangesToExistingScans.AlraLioFontStyle = EFontStyle.Bold;
            this.m_lblApplyChangesToExistingScans.AlraLioFontType = EFontType.Regular;
            // 
            // m_lblApplyChangesToExistingScansWarning
            // 
            resources.ApplyResources(this.m_lblApplyChangesToExistingScansWarning, "m_lblApplyChangesToExistingScansWarning");
            this.m_lblApplyChangesToExistingScansWarning.BackColor = Color.FromArgb(196, 204, 210);
            this.m_lblApplyChangesToExistingScansWarning.BorderColor = Color.Red;
            this.m_lblApplyChangesToExistingScansWarning.CausesValidation = false;
            this.m_lblApplyChangesToExistingScansWarning.ForeColor = Color.FromArgb(91, 91, 91);
            this.m_lblApplyChangesToExistingScansWarning.Name = "m_lblApplyChangesToExistingScansWarning";
            this.m_lblApplyChangesToExistingScansWarning.PaintBorder = false;
            this.m_lblApplyChangesToExistingScansWarning.AlraLioFontSize = EFontSize.Size5;
            this.m_lblApplyChangesToExistingScansWarning.AlraLioFontStyle = EFontStyle.Bold;
            this.m_lblApplyChangesToExistingScansWarning.AlraLioFontType = EFontType.Regular;
            // 
            // m_btnTurnOn
            // 
            resources.ApplyResources(this.m_btnTurnOn, "m_btnTurnOn");
            this.m_btnTurnOn.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnTurnOn.ForeColor = Color.White;
            this.m_btnTurnOn.Icon = null;
            this.m_btnTurnOn.IconLocation = new Point(0, 0);
            this.m_btnTurnOn.IconSize = new Size(0, 0);
            this.m_btnTurnOn.InActive = false;
            this.m_btnTurnOn.Name = "m_btnTurnOn";
            this.m_btnTurnOn.Selected = false;
            this.m_btnTurnOn.TextVerticalCentered = true;
            this.m_btnTurnOn.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnTurnOn.AlraLioFontSize = EFontSize.Size5;
            this.m_btnTurnOn.AlraLioFontStyle = EFontStyle.Bold;
            this.m_btnTurnOn.AlraLioFontType = EFontType.Regular;
            this.m_btnTurnOn.Click += new System.EventHandler(this.OnTurnOnButtonClicked);
            // 
            // m_btnTurnOff
            // 
            resources.ApplyResources(this.m_btnTurnOff, "m_btnTurnOff");
            this.m_btnTurnOff.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnTurnOff.ForeColor = Color.White;
            this.m_btnTurnOff.Icon = null;
            this.m_btnTurnOff.IconLocation = new Point(0, 0);
            this.m_btnTurnOff.IconSize = new Size(0, 0);
            this.m_btnTurnOff.InActive = false;
            this.m_btnTurnOff.Name = "m_btnTurnOff";
            this.m_btnTurnOff.Selected = false;
            this.m_btnTurnOff.TextVerticalCentered = true;
            this.m_btnTurnOff.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnTurnOff.AlraLioFontSize = EFontSize.Size5;
            this.m_btnTurnOff.AlraLioFontStyle = EFontStyle.Bold;
            this.m_btnTurnOff.AlraLioFontType = EFontType.Regular;
            this.m_btnTurnOff.Click += new System.EventHandler(this.OnTurnOffButtonClicked);
            // 
            // m_btnTurnOnAll
            // 
            resources.ApplyResources(this.m_btnTurnOnAll, "m_btnTurnOnAll");
            this.m_btnTurnOnAll.BackColor = Color.FromArgb(196, 204, 210);
            this.m_btnTurnOnAll.ForeColor = Color.White;
            this.m_btnTurnOnAll.Icon = null;
            this.m_btnTurnOnAll.IconLocation = new Point(0, 0);
            this.m_btnTurnOnAll.IconSize = new Size(0, 0);
            this.m_btnTurnOnAll.InActive = false;
            this.m_btnTurnOnAll.Name = "m_btnTurnOnAll";
            this.m_btnTurnOnAll.Selected = false;
            this.m_btnTurnOnAll.TextVerticalCentered = true;
            this.m_btnTurnOnAll.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnTurnOnAll.AlraLioFontSize = EFontSize.Size5;
            this.m_btnTurnOnAll.AlraLioFontStyle = EFontStyle.Bold;
            this.m_btnTurnOnAll.AlraLioFontType = EFontType.Regular;
            this.m_btnTurnOnAll.Click += new System.EventHandler(this.OnTurnOnAllInksButtonClicked);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.BackColor = Color.White;
            this.m_btnOK.ForeColor = Color.White;
            this.m_btnOK.Icon = null;
            this.m_btnOK.IconLocation = new Point(0, 0);
            this.m_btnOK.IconSize = new Size(0, 0);
            this.m_btnOK.InActive = false;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Selected = false;
            this.m_btnOK.TextVerticalCentered = true;
            this.m_btnOK.TransparentColor = Color.FromArgb(255, 0, 0);
            this.m_btnOK.AlraLioFontSize = EFontSize.Size5;
            this.m_btnOK.AlraLioFontStyle = EFontStyle.Bold;
            this.m_btnOK.AlraLioFontType = EFontType.Regular;
            this.m_btnOK.Click += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // _ckbxApplyChangesToExistingScans
            // 
            resources.ApplyResources(this._ckbxApplyChangesToExistingScans, "_ckbxApplyChangesToExistingScans");
            this._ckbxApplyChangesToExistingScans.BackColor = Color.FromArgb(196, 204, 210);
            this._ckbxApplyChangesToExistingScans.BackGroundImageSelected = null;
            this._ckbxApplyChangesToExistingScans.BackGroundImageUnSelected = null;
            this._ckbxApplyChangesToExistingScans.IsChecked = false;
            this._ckbxApplyChangesToExistingScans.IsEnabled = true;
            this._ckbxApplyChangesToExistingScans.Name = "_ckbxApplyChangesToExistingScans";
            this._ckbxApplyChangesToExistingScans.Selected = false;
            this._ckbxApplyChangesToExistingScans.CheckBoxCheckedChanged += new System.Action<bool>(this.OnApplyChangesToExistingScans_CheckedChanged);
            // 
            // _ckbxApplyChangesToFutureScans
            // 
            resources.ApplyResources(this._ckbxApplyChangesToFutureScans, "_ckbxApplyChangesToFutureScans");
            this._ckbxApplyChangesToFutureScans.BackColor = Color.FromArgb(196, 204, 210);
            this._ckbxApplyChangesToFutureScans.BackGroundImageSelected = null;
            this._ckbxApplyChangesToFutureScans.BackGroundImageUnSelected = null;
            this._ckbxApplyChangesToFutureScans.IsChecked = false;
            this._ckbxApplyChangesToFutureScans.IsEnabled = true;
            this._ckbxApplyChangesToFutureScans.Name = "_ckbxApplyChangesToFutureScans";
            this._ckbxApplyChangesToFutureScans.Selected = false;
            this._ckbxApplyChangesToFutureScans.CheckBoxCheckedChanged += new System.Action<bool>(this.OnApplyChangesToFutureScans_CheckedChanged);
            // 
            // DlgKeysOnOff
            // 
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this._ckbxApplyChangesToFutureScans);
            this.Controls.Add(this._ckbxApplyChangesToExistingScans);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnTurnOnAll);
            this.Controls.Add(this.m_btnTurnOff);
            this.Controls.Add(this.m_btnTurnOn);
            this.Controls.Add(this.m_lblApplyChangesToExistingScansWarning);
            this.Controls.Add(this.m_lblApplyChangesToExistingScans);
            this.Controls.Add(this.m_lblApplyChangesToFutureScans);
            this.Controls.Add(this.m_pnlKeysViewGlobal);
            this.Controls.Add(this.m_pnlKeysViewDetailed);
            this.Controls.Add(this.m_lblSelectInks);
            this.Controls.Add(this.m_pnlPressSideInkWells);
            this.Name = "DlgKeysOnOff";
            this.Controls.SetChildIndex(this.m_pnlPressSideInkWells, 0);
            this.Controls.SetChildIndex(this.m_lblSelectInks, 0);
            this.Controls.SetChildIndex(this.m_pnlKeysViewDetailed, 0);
            this.Controls.SetChildIndex(this.m_pnlKeysViewGlobal, 0);
            this.Controls.SetChildIndex(this.m_lblApplyChangesToFutureScans, 0);
            this.Controls.SetChildIndex(this.m_lblApplyChangesToExistingScans, 0);
            this.Controls.SetChildIndex(this.m_lblApplyChangesToExistingScansWarning, 0);
            this.Controls.SetChildIndex(this.m_btnTurnOn, 0);
            this.Controls.SetChildIndex(this.m_btnTurnOff, 0);
            this.Controls.SetChildIndex(this.m_btnTurnOnAll, 0);
            this.Controls.SetChildIndex(this.m_btnOK, 0);
            this.Controls.SetChildIndex(this._ckbxApplyChangesToExistingScans, 0);
            this.Controls.SetChildIndex(this._ckbxApplyChangesToFutureScans, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
