/*
 * Shows a two-button toggle between the Difference and Actual graph modes, with a label beside
 * each button. The current mode lives in _graphMode. Both SetGraphMode and the two click handlers
 * write it, and RefreshSelected copies it onto the buttons' Selected flags, so at most one button
 * is highlighted. A click raises DifferenceButtonClicked or ActualButtonClicked only when it
 * changes the mode. SetGraphMode changes the highlight without raising either event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSII;
using ATSIICore;
using AlraLio;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.XdsIII;

using ATSII.UI;

namespace ATSII.View.TopToolbar
{
    /// <Summary>PnlDifferenceActual</Summary>
    public class PnlDifferenceActual : ScalablePanel
    {
        /// <summary>
        /// Raised after a click switches the mode to Difference. It is not raised by SetGraphMode,
        /// or by a click while Difference is already the mode.
        /// </summary>
        public event Action DifferenceButtonClicked;

        public event Action ActualButtonClicked;

        /// <summary>
        /// Last mode set. The click handlers compare against it to decide whether a click is a real
        /// change.
        /// </summary>
        private EGraphMode _graphMode;
        /// <Summary>
        /// Constructor
        /// </Summary>
        public PnlDifferenceActual()
        {
            InitializeComponent();
            // Asian-character cultures get both labels shrunk from the designer's XS_11 to
            // ExtraSmall_10.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                _lblDifference.AlraLioFontSize = EFontSize.ExtraSmall_10;
                _lblActual.AlraLioFontSize = EFontSize.ExtraSmall_10;
            }
            // Set after InitializeComponent, so these alignments take the place of whatever the
            // designer code and resources applied.
            _lblDifference.TextAlign = ContentAlignment.TopRight;
            _lblActual.TextAlign = ContentAlignment.TopLeft;
        }
        
        /// <Summary>
        /// Sets the graph mode - Difference or Actual
        /// </Summary>
        /// <param name="eGraphMode">The graph mode</param>
        public void SetGraphMode(EGraphMode eGraphMode)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                // Only the highlight is updated here. Neither click event fires, so a mode change
                // from outside is not reported back to listeners.
                _graphMode = eGraphMode;

                RefreshSelected();
            }));
        }

        private void RefreshSelected()
        {
            SuspendLayout();
            // If _graphMode holds neither Difference nor Actual, both buttons end up unselected.
            _btnDifference.Selected = _graphMode == EGraphMode.Difference;
            _btnActual.Selected = _graphMode == EGraphMode.Actual;
            ResumeLayout();
        }

        /// <Summary>
        /// Sets a value indicating whether or not the Actual and Graph Mode buttons are enabled.
        /// TRUE = enabled, FALSE = disabled
        /// </Summary>
        public virtual bool ActualDifferenceButtonsEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this,
                                         new MethodInvoker(delegate()
                {
                    // One value drives both buttons. The property has no getter, so the state
                    // cannot be read back through it.
                    _btnDifference.Enabled = value;
                    _btnActual.Enabled = value;
                }));
            }
        }

        #region Event Handle Methods
        private void OnDifferenceClicked(object sender, System.EventArgs e)
        {
            // Selected is forced true before the check, so clicking the already active button
            // still leaves it highlighted and returns without raising the event.
            _btnDifference.Selected = true;
            if (_graphMode != EGraphMode.Difference)
            {
                _graphMode = EGraphMode.Difference;

                RefreshSelected();

                if (null != DifferenceButtonClicked)
                {
                    DifferenceButtonClicked();
                }
            }
        }

        private void OnActualClicked(object sender, System.EventArgs e)
        {
            // Same pattern as OnDifferenceClicked, for the Actual mode and ActualButtonClicked.
            _btnActual.Selected = true;
            if (_graphMode != EGraphMode.Actual)
            {
                _graphMode = EGraphMode.Actual;

                RefreshSelected();

                if (null != ActualButtonClicked)
                {
                    ActualButtonClicked();
                }
            }
        }
        #endregion


        #region Component Designer generated code

        /// <Summary>
        /// Required designer variable.
        /// </Summary>
        private System.ComponentModel.IContainer components = null;

        /// <Summary>
        /// Clean up any resources being used.
        /// </Summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlDifferenceActual));
            this._lblActual = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblDifference = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnDifference = new ATSII.View.TopToolbar.BtnDifference();
            this._btnActual = new ATSII.View.TopToolbar.BtnActual();
            this.SuspendLayout();
            // 
            // _lblActual
            // 
            resources.ApplyResources(this._lblActual, "_lblActual");
            this._lblActual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblActual.BorderColor = System.Drawing.Color.Red;
            this._lblActual.CausesValidation = false;
            this._lblActual.ForeColor = System.Drawing.Color.White;
            this._lblActual.Name = "_lblActual";
            this._lblActual.PaintBorder = false;
            this._lblActual.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblActual.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblActual.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _lblDifference
            // 
            resources.ApplyResources(this._lblDifference, "_lblDifference");
            this._lblDifference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblDifference.BorderColor = System.Drawing.Color.Red;
            this._lblDifference.CausesValidation = false;
            this._lblDifference.ForeColor = System.Drawing.Color.White;
            this._lblDifference.Name = "_lblDifference";
            this._lblDifference.PaintBorder = false;
            this._lblDifference.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblDifference.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblDifference.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _btnDifference
            // 
            resources.ApplyResources(this._btnDifference, "_btnDifference");
            this._btnDifference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnDifference.Icon = null;
            this._btnDifference.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDifference.IconSize = new System.Drawing.Size(0, 0);
            this._btnDifference.InActive = false;
            this._btnDifference.Name = "_btnDifference";
            this._btnDifference.Selected = false;
            this._btnDifference.TextVerticalCentered = true;
            this._btnDifference.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnDifference.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnDifference.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnDifference.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnDifference.Click += new System.EventHandler(this.OnDifferenceClicked);
            // 
            // _btnActual
            // 
            resources.ApplyResources(this._btnActual, "_btnActual");
            this._btnActual.BackColor = System.Drawing.Color.Transparent;
            this._btnActual.Icon = null;
            this._btnActual.IconLocation = new System.Drawing.Point(0, 0);
            this._btnActual.IconSize = new System.Drawing.Size(0, 0);
            this._btnActual.InActive = false;
            this._btnActual.Name = "_btnActual";
            this._btnActual.Selected = false;
            this._btnActual.TextVerticalCentered = true;
            this._btnActual.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnActual.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnActual.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnActual.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnActual.Click += new System.EventHandler(this.OnActualClicked);
            // 
            // PnlDifferenceActual
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.Controls.Add(this._lblActual);
            this.Controls.Add(this._lblDifference);
            this.Controls.Add(this._btnDifference);
            this.Controls.Add(this._btnActual);
            this.Name = "PnlDifferenceActual";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private BtnActual _btnActual;
        private BtnDifference _btnDifference;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblActual;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblDifference;
        #endregion
    }
}
