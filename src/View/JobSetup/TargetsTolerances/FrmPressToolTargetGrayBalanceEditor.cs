/*
 * Hosts a modal dialog for editing a gray-balance target through the embedded
 * PnlGrayBalanceEditor. Callers load the target and its supported measurement conditions, toggle
 * the density and G7 controls and set which attributes are editable. They then call
 * ITargetGrayBalanceView.ShowDialog. Save and Cancel just set DialogResult and close, and the
 * result is returned from ShowDialog.
 */
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.UI.Targets;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    public class FrmPressToolTargetGrayBalanceEditor : FrmTemplate, ITargetGrayBalanceView, IWin32Window
    {
        private IContainer components;
        private BtnActionHighlighted _btnSave;
        private BtnAction _btnCancel;
        private PnlGrayBalanceEditor _pnlTargetEditor;

        public FrmPressToolTargetGrayBalanceEditor()
        {
            this.InitializeComponent();
            // Help is shown, but the info and close controls are hidden, leaving Save and Cancel
            // as the ways this form sets a result.
            base.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = false;
            HelpEvent lblHelp = HelpHelper.CreateHelpEventWithOutApplicationName(this.GetType(), this, "TarTolEditor\\TE_Editor_Overprint.htm");
            base.HelpAction += new Action(lblHelp.DisplayHelpDialog);
            base.AdjustFormToUsersResolution();
        }

        public void SetOKButtonText(string text)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
            {
                _btnSave.Text = text;
            });
        }

        public void SetTargetGrayBalance(TargetGrayBalance target, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
            {
                // The gray-balance target is handed to the panel's SetTargetInk together with the
                // measurement conditions; the form itself keeps no reference to it.
                this._pnlTargetEditor.SetTargetInk(target, supportedMeasurementConditions);
            });
        }

        public void SetDensityVisibleControls(bool isDensityOnly)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
            {
                this._pnlTargetEditor.SetDensityVisibleControls(isDensityOnly);
            });
        }

        public void SetG7VisibleControls(bool showG7)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
            {
                // This passes the flag through to the panel, which decides which G7-related
                // controls are shown.
                this._pnlTargetEditor.SetG7VisibleControls(showG7);
            });
        }


        public void SetEditableTarTols(List<EAttributeType> editableTargetTypes, 
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes)
        {
            // This call runs directly on the caller's thread, without the ExecuteOnCreateThread
            // wrapper used by the other setters.
            this._pnlTargetEditor.SetEditableTarTols(editableTargetTypes, 
                editableActionToleranceTypes, editableControlToleranceTypes);
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            // OK is returned from ShowDialog without any value commit or validation in this form.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressToolTargetGrayBalanceEditor));
            this._btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._pnlTargetEditor = new ATSIICore.UI.Targets.PnlGrayBalanceEditor();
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
            this._btnSave.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnSave.AlraLioFontSize = AlraLio.UI.EFontSize.MediumBold;
            this._btnSave.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnSave.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this._btnSave.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._btnCancel.ForeColor = System.Drawing.Color.White;
            this._btnCancel.Icon = null;
            this._btnCancel.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCancel.IconSize = new System.Drawing.Size(0, 0);
            this._btnCancel.InActive = false;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Selected = false;
            this._btnCancel.TextVerticalCentered = true;
            this._btnCancel.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnCancel.AlraLioFontSize = AlraLio.UI.EFontSize.MediumBold;
            this._btnCancel.AlraLioFontStyle = AlraLio.UI.EFontStyle.Bold;
            this._btnCancel.AlraLioFontType = AlraLio.UI.EFontType.Arial;
            this._btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // _pnlTargetEditor
            // 
            resources.ApplyResources(this._pnlTargetEditor, "_pnlTargetEditor");
            this._pnlTargetEditor.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this._pnlTargetEditor.BackGroundImageSelected = null;
            this._pnlTargetEditor.BackGroundImageUnSelected = null;
            this._pnlTargetEditor.Name = "_pnlTargetEditor";
            this._pnlTargetEditor.Selected = false;
            // 
            // FrmPressToolTargetGrayBalanceEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pnlTargetEditor);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.Name = "FrmPressToolTargetGrayBalanceEditor";
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._pnlTargetEditor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// This explicit implementation forwards the interface's ShowDialog to the owner-less modal
        /// Form.ShowDialog.
        /// </summary>
        DialogResult ITargetGrayBalanceView.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
