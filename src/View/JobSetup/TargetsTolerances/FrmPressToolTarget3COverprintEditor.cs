/*
 * Hosts a modal dialog for editing a three-color overprint target. Callers push the target, its
 * supported measurement conditions and flags for visibility and editability into the embedded
 * Pnl3ColorOverprintEditor, then open the dialog through
 * ITargetThreeColorOverprintView.ShowDialog. Most setters wrap their panel call in a delegate
 * passed to SynchronizedInvokeHelper.ExecuteOnCreateThread with this form. Save and Cancel only
 * set DialogResult and close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSIICore.UI.Targets;
using AlraLio.ColorEnumerations;
using AlraLio.ColorLibIII;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.TargetsTolerances
{
	public class FrmPressToolTarget3COverprintEditor : FrmTemplate, ITargetThreeColorOverprintView, IWin32Window
    {
		private IContainer components;
		private BtnActionHighlighted _btnSave;
		private BtnAction _btnCancel;
		private Pnl3ColorOverprintEditor _pnlTargetEditor;
		
		public FrmPressToolTarget3COverprintEditor()
		{
			this.InitializeComponent();
            // With CloseVisible off, the Save and Cancel handlers are the only code in this form
            // that sets DialogResult.
            base.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = false;
            // The help page path is relative and passed without an application name; binding
            // DisplayHelpDialog to HelpAction makes the template's help control open that page.
            HelpEvent lblHelp = HelpHelper.CreateHelpEventWithOutApplicationName(this.GetType(), this, "TarTolEditor\\TE_Editor_Overprint.htm");
            base.HelpAction += new Action(lblHelp.DisplayHelpDialog);
            base.AdjustFormToUsersResolution();
		}
		
		public void SetOKButtonText(string text)
		{
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
			{
				this._btnSave.Text = text;
            });
		}
		
		public void SetTarget3ColorOverprint(Target3ColorOverprint targetOverprint, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
		{
            // Both arguments go to the panel unchanged, and this form keeps no reference to the
            // target.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
            {
				this._pnlTargetEditor.SetTargetInk(targetOverprint, supportedMeasurementConditions);
            });
		}
		
		public void SetFilterEditable(bool isFilterEditable)
		{
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
            {
				this._pnlTargetEditor.SetFilterEditable(isFilterEditable);
            });
		}
		
		public void SetDensityVisibleControls(bool isDensityOnly)
		{
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
            {
				this._pnlTargetEditor.SetDensityVisibleControls(isDensityOnly);
            });
		}
		
		public void SetEditableTarTols(System.Collections.Generic.List<EAttributeType> editableTargetTypes, System.Collections.Generic.List<EAttributeType> editableActionToleranceTypes, System.Collections.Generic.List<EAttributeType> editableControlToleranceTypes)
		{
			// Unlike the other setters, this call is not routed through ExecuteOnCreateThread, so
			// it runs directly on the caller's thread.
			this._pnlTargetEditor.SetEditableTarTols(editableTargetTypes, editableActionToleranceTypes, editableControlToleranceTypes);
		}
		
		private void OnCancelClicked(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}
		
		private void OnSaveClicked(object sender, EventArgs e)
		{
			// OK becomes the return value of ShowDialog, and nothing here reads the panel's values
			// before closing.
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressToolTarget3COverprintEditor));
            this._btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._pnlTargetEditor = new ATSIICore.UI.Targets.Pnl3ColorOverprintEditor();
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
            this._pnlTargetEditor.Name = "_pnlTargetEditor";
            // 
            // FrmPressToolTarget3COverprintEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pnlTargetEditor);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.Name = "FrmPressToolTarget3COverprintEditor";
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._pnlTargetEditor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This explicit implementation maps the interface's ShowDialog to the owner-less modal
        /// Form.ShowDialog, which returns whichever DialogResult the Save or Cancel handler set.
        /// </summary>
        DialogResult ITargetThreeColorOverprintView.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
