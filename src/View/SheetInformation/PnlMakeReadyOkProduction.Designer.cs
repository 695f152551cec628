using System;
using System.Windows.Forms;

namespace ATSII.View.SheetInformation
{
    public class PnlMakeReadyOkProduction : AlraLio.UI.Scalable.Control.ScalablePanel
    {
        public event Action MakeReadyButtonClicked;
        public event Action ProductionButtonClicked;
        public event Action OKSheetButtonClicked;
        public event System.Action<ATSIICore.Sheets.ESheetState> EnableOrDisableSaveBtn;

        private ATSIICore.Sheets.ESheetState _currentState;

        public PnlMakeReadyOkProduction()
        {
            this.InitializeComponent();
        }

        public bool OKSheetButtonEnabled
        {
            get { return _btnMakeOk.Enabled; }
            set { AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { _btnMakeOk.Enabled = value; })); }
        }
        public bool MakeReadyButtonEnabled
        {
            get { return _btnMakeReady.Enabled; }
            set { AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new System.Windows.Forms.MethodInvoker(() => { _btnMakeReady.Enabled = value; })); }
        }

        public void SelectMakeReady()
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                SuspendLayout();
                _currentState = ATSIICore.Sheets.ESheetState.MakeReady;
                _btnMakeReady.Selected = true;
                _btnMakeOk.Selected = false;
                _btnProduction.Selected = false;
                ResumeLayout(true);
                EnableOrDisableSaveBtn?.Invoke(_currentState);
            }));
        }

        public void SelectProduction()
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                SuspendLayout();
                _currentState = ATSIICore.Sheets.ESheetState.Production;
                _btnMakeReady.Selected = false;
                _btnMakeOk.Selected = false;
                _btnProduction.Selected = true;
                ResumeLayout(true);
                EnableOrDisableSaveBtn?.Invoke(_currentState);
            }));
        }

        public void SelectOKSheet()
        {
            AlraLio.Utility.SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                SuspendLayout();
                _currentState = ATSIICore.Sheets.ESheetState.OKSheet;
                _btnMakeReady.Selected = false;
                _btnMakeOk.Selected = true;
                _btnProduction.Selected = false;
                ResumeLayout(true);
                EnableOrDisableSaveBtn?.Invoke(_currentState);
            }));
        }

        private void OnMakeReadyClicked(object sender, EventArgs e)
        {
            _btnMakeReady.Selected = true;
            if (_currentState != ATSIICore.Sheets.ESheetState.MakeReady)
            {
                SelectMakeReady();
                MakeReadyButtonClicked?.Invoke();
            }
        }

        private void OnMakeOkClicked(object sender, EventArgs e)
        {
            _btnMakeOk.Selected = true;
            if (_currentState != ATSIICore.Sheets.ESheetState.OKSheet)
            {
                SelectOKSheet();
                OKSheetButtonClicked?.Invoke();
            }
        }

        private void OnProductionClicked(object sender, EventArgs e)
        {
            _btnProduction.Selected = true;
            if (_currentState != ATSIICore.Sheets.ESheetState.Production)
            {
                SelectProduction();
                ProductionButtonClicked?.Invoke();
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ATSII.View.TopToolbar.BtnProduction _btnProduction;
        private ATSII.View.Controls.BtnMakeOk _btnMakeOk;
        private ATSII.View.TopToolbar.BtnMakeReady _btnMakeReady;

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
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlMakeReadyOkProduction));
            this._btnProduction = new ATSII.View.TopToolbar.BtnProduction();
            this._btnMakeOk = new ATSII.View.Controls.BtnMakeOk();
            this._btnMakeReady = new ATSII.View.TopToolbar.BtnMakeReady();
            this.SuspendLayout();
            // 
            // _btnProduction
            // 
            this._btnProduction.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._btnProduction, "_btnProduction");
            this._btnProduction.Icon = null;
            this._btnProduction.IconLocation = new System.Drawing.Point(0, 0);
            this._btnProduction.IconSize = new System.Drawing.Size(0, 0);
            this._btnProduction.InActive = false;
            this._btnProduction.Name = "_btnProduction";
            this._btnProduction.Selected = false;
            this._btnProduction.TextVerticalCentered = true;
            this._btnProduction.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnProduction.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this._btnProduction.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnProduction.AlraLioFontType = AlraLio.UI.EFontType.System;
            this._btnProduction.Click += new System.EventHandler(this.OnProductionClicked);
            // 
            // _btnMakeOk
            // 
            this._btnMakeOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._btnMakeOk, "_btnMakeOk");
            this._btnMakeOk.Icon = null;
            this._btnMakeOk.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMakeOk.IconSize = new System.Drawing.Size(0, 0);
            this._btnMakeOk.InActive = false;
            this._btnMakeOk.Name = "_btnMakeOk";
            this._btnMakeOk.Selected = false;
            this._btnMakeOk.TextVerticalCentered = true;
            this._btnMakeOk.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMakeOk.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this._btnMakeOk.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnMakeOk.AlraLioFontType = AlraLio.UI.EFontType.System;
            this._btnMakeOk.Click += new System.EventHandler(this.OnMakeOkClicked);
            // 
            // _btnMakeReady
            // 
            this._btnMakeReady.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._btnMakeReady, "_btnMakeReady");
            this._btnMakeReady.Icon = null;
            this._btnMakeReady.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMakeReady.IconSize = new System.Drawing.Size(0, 0);
            this._btnMakeReady.InActive = false;
            this._btnMakeReady.Name = "_btnMakeReady";
            this._btnMakeReady.Selected = false;
            this._btnMakeReady.TextVerticalCentered = true;
            this._btnMakeReady.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMakeReady.AlraLioFontSize = AlraLio.UI.EFontSize.Default;
            this._btnMakeReady.AlraLioFontStyle = AlraLio.UI.EFontStyle.Regular;
            this._btnMakeReady.AlraLioFontType = AlraLio.UI.EFontType.System;
            this._btnMakeReady.Click += new System.EventHandler(this.OnMakeReadyClicked);
            // 
            // PnlMakeReadyOkProduction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.Controls.Add(this._btnMakeReady);
            this.Controls.Add(this._btnMakeOk);
            this.Controls.Add(this._btnProduction);
            this.Name = "PnlMakeReadyOkProduction";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
