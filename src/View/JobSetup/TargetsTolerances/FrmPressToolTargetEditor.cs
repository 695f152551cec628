/*
 * Hosts a modal dialog for editing an ink target through the embedded PnlTargetEditor. Callers
 * load the target with one of two SetTargetInk overloads, configure visibility and editability,
 * and may feed handheld measurements in. Each setter runs its panel call through
 * SynchronizedInvokeHelper.ExecuteOnCreateThread with this form. Unlike the sibling editors, Save
 * first asks the panel to commit its values with UpdateValues. The dialog closes with OK only when
 * that succeeds; otherwise it stays open and, if a Shower was supplied, shows an error popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Help;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.UI.Targets;
using GenericGUI;
using AlraLio.ColorEnumerations;
using AlraLio.ColorLibIII;
using AlraLio.Help.UI;
using AlraLio.UI;
using AlraLio.UI.Scalable.Form;
using AlraLio.UI.TigerStudio;
using AlraLio.UI.TigerStudio.Buttons;
using AlraLio.Utility;

namespace ATSII.View.JobSetup.TargetsTolerances
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Necessary because of UI.")]
    public class FrmPressToolTargetEditor : FrmTemplate, ITargetInkEditorView, IWin32Window, IKeyCallThrough
    {
        /// <summary>
        /// This field is null when the form is built with the parameterless constructor, and
        /// SaveAndClose then fails silently.
        /// </summary>
        private readonly Shower _shower;
        private IContainer components;
        private BtnActionHighlighted _btnSave;
        private BtnAction _btnCancel;
        private PnlTargetEditor _pnlTargetEditor;

        /// <summary>
        /// Specialized constructor to allow calls to the shower.
        /// </summary>
        /// <param name="shower">Shower to use.</param>
        public FrmPressToolTargetEditor(Shower shower)
            : this()
        {
            // This is assigned after the chained constructor has run, so the help wiring and
            // layout are already done when the shower is stored.
            _shower = shower;
        }
        
        public FrmPressToolTargetEditor()
        {
            this.InitializeComponent();
            base.HelpVisible = true;
            this.InfoVisible = false;
            this.CloseVisible = false;
            HelpEvent lblHelp = HelpHelper.CreateHelpEventWithOutApplicationName(this.GetType(), this, "TarTolEditor\\TE_Editor_Ink.htm");
            base.HelpAction += new Action(lblHelp.DisplayHelpDialog);
            base.AdjustFormToUsersResolution();
        }

        public void SetTargetInk(TargetInk targetInk)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
                { 
                    _pnlTargetEditor.SetTargetInk(targetInk);
                });
        }

        /// <summary>
        /// This overload also hands the panel the measurement conditions the device supports; the
        /// single-argument overload passes only the target.
        /// </summary>
        public void SetTargetInk(TargetInk targetInk, IList<DeviceMeasurementCondition> supportedMeasurementConditions)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
            {
                this._pnlTargetEditor.SetTargetInk(targetInk, supportedMeasurementConditions);
            });
        }

        public void SetDensityVisibleControls(bool isDensityOnly)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
                { 
                    _pnlTargetEditor.SetDensityVisibleControls(isDensityOnly);
                });
        }

        public void SetFilterEditable(bool isFilterEditable)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker)delegate
                { 
                    _pnlTargetEditor.SetFilterEditable(isFilterEditable);
                });
        }

        /// <summary>
        /// This property is an automatic property that nothing in this form reads or sets.
        /// </summary>
        public bool CreateAnotherTargetNext { get; set; }

        public void SetSaveAndCreateAnotherVisible(bool visible)
        {
            // Do nothing. This doesn't have this visible at all.
        }

        public void UpdateTargetFromHandheldData(IList<global::Handheld.HandheldData> handheldDatas)
        {
            // The handheld readings go straight to the panel's UpdateLABValues, which updates the
            // values currently shown in the editor.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                (MethodInvoker) delegate
                                    { _pnlTargetEditor.UpdateLABValues(handheldDatas); }
                );
        }

        public void SetOKButtonText(string text)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
            {
                _btnSave.Text = text;
            });
        }

        public void SetEditableTarTols(List<EAttributeType> editableTargetTypes,
            List<EAttributeType> editableActionToleranceTypes, List<EAttributeType> editableControlToleranceTypes)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, (MethodInvoker) delegate
            {
                _pnlTargetEditor.SetEditableTarTols(editableTargetTypes, editableActionToleranceTypes,
                    editableControlToleranceTypes);
            });
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            // Cancel does not call UpdateValues, so the panel's edits are never committed on this
            // path.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void SaveAndClose()
        {
            // UpdateValues both commits the panel's edits and reports success, so it must run
            // before the form closes; the OK result is only possible when it returns true.
            if (_pnlTargetEditor.UpdateValues())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (_shower != null)
            {
                // On failure the form remains open with no DialogResult set. The message and its
                // "Error" title are looked up from the press-tool resource bundle.
                _shower.PopupMessageBoxWithTitle(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("CouldNotGenerateReflCurve"), 
                    ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error"));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPressToolTargetEditor));
            this._btnSave = new AlraLio.UI.TigerStudio.Buttons.BtnActionHighlighted();
            this._btnCancel = new AlraLio.UI.TigerStudio.Buttons.BtnAction();
            this._pnlTargetEditor = new ATSIICore.UI.Targets.PnlTargetEditor();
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
            // FrmPressToolTargetEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CenterPanelVisible = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pnlTargetEditor);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnCancel);
            this.Name = "FrmPressToolTargetEditor";
            this.Controls.SetChildIndex(this._btnCancel, 0);
            this.Controls.SetChildIndex(this._btnSave, 0);
            this.Controls.SetChildIndex(this._pnlTargetEditor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion

        /// <summary>
        /// This explicit implementation routes the view interface's ShowDialog to the modal
        /// Form.ShowDialog. It returns OK only after SaveAndClose succeeds, and Cancel otherwise.
        /// </summary>
        DialogResult ITargetInkEditorView.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
