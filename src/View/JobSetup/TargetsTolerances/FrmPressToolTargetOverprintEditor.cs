/*
 * Hosts an overprint editor panel in a dialog with Save and Cancel buttons. Callers fill the panel
 * through the public setters, each of which forwards to the panel and, except SetEditableTarTols,
 * wraps the call in ExecuteOnCreateThread. The caller then reads the outcome from DialogResult:
 * Save sets OK and Cancel sets Cancel before the form closes. The constructor builds the controls,
 * shows only the help button among the frame buttons and binds help to the overprint editor topic.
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
using AlraLio.UI;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    /// <summary>
    /// Form for editting target ovrprint information.
    /// </summary>
    public class FrmPressToolTargetOverprintEditor : FrmTemplate, ITargetOverprintEditorView
    {
        private IContainer components;
        /// <summary>
        /// Closes the dialog with DialogResult.OK; SetOKButtonText can replace its caption.
        /// </summary>
        private BtnActionHighlighted _btnSave;
        /// <summary>
        /// Closes the dialog with DialogResult.Cancel.
        /// </summary>
        private BtnAction _btnCancel;
        /// <summary>
        /// Does all the editing; every data setter on this form forwards to it.
        /// </summary>
        private PnlOverprintEditor _pnlTargetEditor;

        #region Constructors
        /// <summary>
        /// Creates an instance of <see cref="FrmPressToolTargetOverprintEditor"/>
        /// </summary>
        public FrmPressToolTargetOverprintEditor()
        {
            // Controls must exist before the frame flags, the help hook and the resolution
            // adjustment act on the form.
            InitializeComponent();
            HelpVisible = true;
            InfoVisible = false;
            CloseVisible = false;

            // The help page path is relative, and binding it to HelpAction makes the visible help
            // button open that page.
            var helpEvent = HelpHelper.CreateHelpEventWithOutApplicationName(GetType(), this, @"TarTolEditor\TE_Editor_Overprint.htm");
            HelpAction += helpEvent.DisplayHelpDialog;
            AdjustFormToUsersResolution();
        }

        #endregion
        /// <summary>
        /// Sets the action button text.
        /// </summary>
        /// <param name="text">The text.</param>
        public void SetOKButtonText(string text)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _btnSave.Text = text;
            });
        }

        /// <summary>
        /// Sets the target using the supplied measurement condition list.
        /// </summary>
        /// <param name="targetOverprint">Target Overprint.</param>
        /// <param name="supportedMeasurementConditions">Supported Measurement Conditions</param>
        public void SetTargetOverprint(TargetOverprint targetOverprint, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            this.ExecuteOnCreateThread(() =>
            {
                // The overprint is handed to the panel's SetTargetInk together with the
                // measurement conditions the device supports.
                _pnlTargetEditor.SetTargetInk(targetOverprint, supportedMeasurementConditions);
            });
        }

        /// <summary>
        ///Set filters editable or not.
        /// </summary>
        /// <param name="isFilterEditable">If true, is Editable</param>
        public void SetFilterEditable(bool isFilterEditable)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlTargetEditor.SetFilterEditable(isFilterEditable);
            });
        }

        /// <summary>
        /// Sets a controls between density only.
        /// </summary>
        /// <param name="isDensityOnly">if true, is only displaying density</param>
        public void SetDensityVisibleControls(bool isDensityOnly)
        {
            this.ExecuteOnCreateThread(() =>
            {
                _pnlTargetEditor.SetDensityVisibleControls(isDensityOnly);
            });
        }

        /// <summary>
        /// Passes the three lists of editable target, action-tolerance and control-tolerance
        /// attributes straight to the panel without ExecuteOnCreateThread, so callers invoke it on
        /// the thread that created the form.
        /// </summary>
        public void SetEditableTarTols(List<EAttributeType> editableTargetTypes, List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes)
        {
            _pnlTargetEditor.SetEditableTarTols(editableTargetTypes, editableActionToleranceTypes, editableControlToleranceTypes);
        }

        #region Private Members

        /// <summary>
        /// Handles the click event of the cancel button.
        /// </summary>
        /// <param name="sender">string representing the control that raised the click event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the code that opened the dialog can tell a
            // cancel apart from a save.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Handles the cllck event of the save button.
        /// </summary>
        /// <param name="sender">string representing the control that raised the click event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            // DialogResult is set to OK before Close so the caller knows to keep the edited
            // overprint values.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Design Code

        /// <summary>
        /// Disposes the designer container only when disposing is true, then always lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to index 0 in turn. Cancel goes first, then Save
        /// pushes it to 1, then the panel pushes them to 1 and 2, which leaves the panel frontmost
        /// in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPressToolTargetOverprintEditor));
            _btnSave = new BtnActionHighlighted();
            _btnCancel = new BtnAction();
            _pnlTargetEditor = new PnlOverprintEditor();
            SuspendLayout();
            // 
            // _btnSave
            // 
            resources.ApplyResources(_btnSave, "_btnSave");
            _btnSave.BackColor = Color.White;
            _btnSave.ForeColor = Color.White;
            _btnSave.Icon = null;
            _btnSave.IconLocation = new Point(0, 0);
            _btnSave.IconSize = new Size(0, 0);
            _btnSave.InActive = false;
            _btnSave.Name = "_btnSave";
            _btnSave.Selected = false;
            _btnSave.TextVerticalCentered = true;
            _btnSave.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnSave.AlraLioFontSize = (EFontSize)5;
            _btnSave.AlraLioFontStyle = (EFontStyle)2;
            _btnSave.AlraLioFontType = (EFontType)0;
            _btnSave.Click += OnSaveClicked;
            // 
            // _btnCancel
            // 
            resources.ApplyResources(_btnCancel, "_btnCancel");
            _btnCancel.BackColor = Color.FromArgb(196, 204, 210);
            _btnCancel.ForeColor = Color.White;
            _btnCancel.Icon = null;
            _btnCancel.IconLocation = new Point(0, 0);
            _btnCancel.IconSize = new Size(0, 0);
            _btnCancel.InActive = false;
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Selected = false;
            _btnCancel.TextVerticalCentered = true;
            _btnCancel.TransparentColor = Color.FromArgb(255, 0, 0);
            _btnCancel.AlraLioFontSize = (EFontSize)5;
            _btnCancel.AlraLioFontStyle = (EFontStyle)2;
            _btnCancel.AlraLioFontType = (EFontType)0;
            _btnCancel.Click += OnCancelClicked;
            // 
            // _pnlTargetEditor
            // 
            resources.ApplyResources(_pnlTargetEditor, "_pnlTargetEditor");
            _pnlTargetEditor.BackColor = Color.FromArgb(196, 204, 210);
            _pnlTargetEditor.BackGroundImageSelected = null;
            _pnlTargetEditor.BackGroundImageUnSelected = null;
            _pnlTargetEditor.Name = "_pnlTargetEditor";
            _pnlTargetEditor.Selected = false;
            // 
            // FrmPressToolTargetOverprintEditor
            // 
            AutoScaleMode = AutoScaleMode.None;
            CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            Controls.Add(_pnlTargetEditor);
            Controls.Add(_btnSave);
            Controls.Add(_btnCancel);
            Name = "FrmPressToolTargetOverprintEditor";
            Controls.SetChildIndex(_btnCancel, 0);
            Controls.SetChildIndex(_btnSave, 0);
            Controls.SetChildIndex(_pnlTargetEditor, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
