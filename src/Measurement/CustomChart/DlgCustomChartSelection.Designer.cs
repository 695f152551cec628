using System.Drawing;
using AlraLio.Help;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.UI.TigerStudio.ListBox;

namespace ATSII.Measurement.CustomChart
{
    partial class DlgCustomChartSelection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCustomChartSelection));
            this.m_lblText = new ScalableLabel();
            this.m_btnMeasureTarget = new BtnActionHighlighted();
            this._btnCreate = new BtnCreate();
            this._btnDelete = new BtnDelete();
            this._btnEdit = new BtnEdit();
            this.m_ctrListCustomTargets = new ScalableListBox();
            this.SuspendLayout();
            // 
            // m_lblText
            // 
            resources.ApplyResources(this.m_lblText, "m_lblText");
            this.m_lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.m_lblText.BorderColor = System.Drawing.Color.Red;
            this.m_lblText.CausesValidation = false;
            this.m_lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.m_lblText.Name = "m_lblText";
            this.m_lblText.PaintBorder = false;
            this.m_lblText.AlraLioFontSize = AlraLio.UI.EFontSize.Size6;
            this.m_lblText.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_btnMeasureTarget
            // 
            resources.ApplyResources(this.m_btnMeasureTarget, "m_btnMeasureTarget");
            this.m_btnMeasureTarget.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMeasureTarget.ForeColor = System.Drawing.Color.White;
            this.m_btnMeasureTarget.Icon = null;
            this.m_btnMeasureTarget.IconLocation = new System.Drawing.Point(0, 0);
            this.m_btnMeasureTarget.IconSize = new System.Drawing.Size(0, 0);
            this.m_btnMeasureTarget.InActive = false;
            this.m_btnMeasureTarget.Name = "m_btnMeasureTarget";
            this.m_btnMeasureTarget.Selected = false;
            this.m_btnMeasureTarget.TextVerticalCentered = true;
            this.m_btnMeasureTarget.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_btnMeasureTarget.AlraLioFontSize = AlraLio.UI.EFontSize.Size5;
            this.m_btnMeasureTarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this.m_btnMeasureTarget.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            this.m_btnMeasureTarget.Click += new System.EventHandler(this.OnMeasureTargetButtonClicked);
            // 
            // _btnCreate
            // 
            resources.ApplyResources(this._btnCreate, "_btnCreate");
            this._btnCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnCreate.ForeColor = System.Drawing.Color.White;
            this._btnCreate.Icon = null;
            this._btnCreate.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCreate.IconSize = new System.Drawing.Size(0, 0);
            this._btnCreate.InActive = false;
            this._btnCreate.Name = "_btnCreate";
            this._btnCreate.Selected = false;
            this._btnCreate.TextVerticalCentered = true;
            this._btnCreate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCreate.AlraLioFontSize = AlraLio.UI.EFontSize.Size7;
            this._btnCreate.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnCreate.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnDelete.ForeColor = System.Drawing.Color.White;
            this._btnDelete.Icon = null;
            this._btnDelete.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDelete.IconSize = new System.Drawing.Size(0, 0);
            this._btnDelete.InActive = false;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Selected = false;
            this._btnDelete.TextVerticalCentered = true;
            this._btnDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnDelete.AlraLioFontSize = AlraLio.UI.EFontSize.Size7;
            this._btnDelete.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnDelete.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // _btnEdit
            // 
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this._btnEdit.ForeColor = System.Drawing.Color.White;
            this._btnEdit.Icon = null;
            this._btnEdit.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEdit.IconSize = new System.Drawing.Size(0, 0);
            this._btnEdit.InActive = false;
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Selected = false;
            this._btnEdit.TextVerticalCentered = true;
            this._btnEdit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEdit.AlraLioFontSize = AlraLio.UI.EFontSize.Size7;
            this._btnEdit.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnEdit.AlraLioFontType = AlraLio.UI.EFontType.Regular;
            // 
            // m_ctrListCustomTargets
            // 
            resources.ApplyResources(this.m_ctrListCustomTargets, "m_ctrListCustomTargets");
            this.m_ctrListCustomTargets.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_ctrListCustomTargets.BackGroundImageSelected = null;
            this.m_ctrListCustomTargets.BackGroundImageUnSelected = null;
            this.m_ctrListCustomTargets.Name = "m_ctrListCustomTargets";
            this.m_ctrListCustomTargets.Selected = false;
            this.m_ctrListCustomTargets.ListBoxItemClicked += new System.Action<ListBoxItem>(this.OnCustomChartItemSelected);
            // 
            // DlgCustomChartSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this.m_ctrListCustomTargets);
            this.Controls.Add(this._btnEdit);
            this.Controls.Add(this._btnDelete);
            this.Controls.Add(this._btnCreate);
            this.Controls.Add(this.m_btnMeasureTarget);
            this.Controls.Add(this.m_lblText);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.Name = "DlgCustomChartSelection";
            this.Controls.SetChildIndex(this.m_lblText, 0);
            this.Controls.SetChildIndex(this.m_btnMeasureTarget, 0);
            this.Controls.SetChildIndex(this._btnCreate, 0);
            this.Controls.SetChildIndex(this._btnDelete, 0);
            this.Controls.SetChildIndex(this._btnEdit, 0);
            this.Controls.SetChildIndex(this.m_ctrListCustomTargets, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ScalableLabel m_lblText;
        private BtnActionHighlighted m_btnMeasureTarget;
        private BtnCreate _btnCreate;
        private BtnDelete _btnDelete;
        private BtnEdit _btnEdit;
        private ScalableListBox m_ctrListCustomTargets;
    }
}
