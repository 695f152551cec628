/*
 * Shows a row of five graph-view buttons (Density, DotGain, CTV, Trapping, More), each with a
 * label. Selection has no field of its own: it exists only in the buttons' Selected flags, which
 * SetSelectedGraphView clears and then sets for the matching view. Each click handler first
 * selects its view and then raises GraphViewClicked with it, so listeners see the highlight
 * already updated. Callers can enable single buttons, read each button's size and position, and
 * hide the CTV button, which slides Trapping and More left into its space.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATSII;
using AlraLio;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.XdsIII;

using ATSII.UI;

namespace ATSII.View.TopToolbar
{
    /// <Summary>PnlGraphViewDefault</Summary>
    public class PnlGraphViewDefault : ScalablePanel, IPnlGraphView
    {
        /// <summary>
        /// Raised when one of the buttons is clicked
        /// </summary>
        public event Action<EGraphView> GraphViewClicked;

        /// <Summary>
        /// Constructor
        /// </Summary>
        public PnlGraphViewDefault()
        {
            InitializeComponent();
            // Asian-character cultures shrink all five labels from XS_11 to ExtraSmall_10. The
            // buttons keep S_14.
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                _lblDensity.AlraLioFontSize = EFontSize.ExtraSmall_10;
                _lblDot.AlraLioFontSize = EFontSize.ExtraSmall_10;
                _lblCTV.AlraLioFontSize = EFontSize.ExtraSmall_10;
                _lblTrapping.AlraLioFontSize = EFontSize.ExtraSmall_10;
                _lblMore.AlraLioFontSize = EFontSize.ExtraSmall_10;
            }
        }

        /// <Summary>
        /// Sets the selected graph view
        /// </Summary>
        public void SetSelectedGraphView(EGraphView view)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                // Every button is cleared first, so at most one stays selected. A view value not
                // in the switch leaves none selected.
                SuspendLayout();
                _btnSolidInkDensity.Selected = false;
                _btnDot.Selected = false;
                _btnCTV.Selected = false;
                _btnTrapping.Selected = false;
                _btnMore.Selected = false;

                switch (view)
                {
                    case EGraphView.Density:
                        _btnSolidInkDensity.Selected = true;
                        break;
                    case EGraphView.DotGain:
                        _btnDot.Selected = true;
                        break;
                    case EGraphView.CTV:
                        _btnCTV.Selected = true;
                        break;
                    case EGraphView.Trapping:
                        _btnTrapping.Selected = true;
                        break;
                    case EGraphView.More:
                        _btnMore.Selected = true;
                        break;
                }

                ResumeLayout(true);
            }));
        }
        
        /// <Summary>
        /// UnSelect the SelectedScalableControl
        /// </Summary>
        public void UnSelectCurrentScalableControl()
        {
            // Same clearing as SetSelectedGraphView, without choosing a new button afterwards.
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
            {
                SuspendLayout();
                _btnSolidInkDensity.Selected = false;
                _btnDot.Selected = false;
                _btnCTV.Selected = false;
                _btnTrapping.Selected = false;
                _btnMore.Selected = false;

                ResumeLayout();
            }));
        }

        /// <Summary>
        /// Sets the enabled/disabled state of the specified view button
        /// </Summary>
        public void SetViewEnabled(EGraphView view, bool enabled)
        {
            // Unlike the selection methods, this sets Enabled directly on the calling thread. A
            // view not in the switch changes nothing.
            switch (view)
            {
                case EGraphView.Density:
                    _btnSolidInkDensity.Enabled = enabled;
                    break;
                case EGraphView.DotGain:
                    _btnDot.Enabled = enabled;
                    break;
                case EGraphView.CTV:
                    _btnCTV.Enabled = enabled;
                    break;
                case EGraphView.Trapping:
                    _btnTrapping.Enabled = enabled;
                    break;
                case EGraphView.More:
                    _btnMore.Enabled = enabled;
                    break;
            }
        }

        /// <Summary>
        /// Gets the height of the specified view button
        /// </Summary>
        public int GetButtonHeight(EGraphView view)
        {
            // Uses the same view-to-button mapping as SetViewEnabled.
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Height;
                case EGraphView.DotGain:
                    return _btnDot.Height;
                case EGraphView.CTV:
                    return _btnCTV.Height;
                case EGraphView.Trapping:
                    return _btnTrapping.Height;
                case EGraphView.More:
                    return _btnMore.Height;
            }

            // Fallback for a view value not covered by the switch.
            return 0;
        }

        /// <Summary>
        /// Gets the location of the specified view button
        /// </Summary>
        public Point GetButtonLocation(EGraphView view)
        {
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Location;
                case EGraphView.DotGain:
                    return _btnDot.Location;
                case EGraphView.CTV:
                    return _btnCTV.Location;
                case EGraphView.Trapping:
                    return _btnTrapping.Location;
                case EGraphView.More:
                    // For More, X moves right by a quarter of the amount the width exceeds the
                    // height. Example: Location.X 200, Width 100 and Height 40 give 200 + (60 /
                    // 4.0 = 15) = 215. If Height exceeds Width, the offset is negative and the
                    // cast truncates toward zero, so (30 - 40) / 4.0 = -2.5 becomes -2. Y is
                    // unchanged.
                    return new Point(_btnMore.Location.X + (int)((_btnMore.Width - _btnMore.Height) / 4.0), _btnMore.Location.Y);
            }

            // Origin returned for a view value not covered by the switch.
            return new Point(0, 0);
        }

        /// <Summary>
        /// Gets the width of the specified view button
        /// </Summary>
        public int GetButtonWidth(EGraphView view)
        {
            // Unlike GetButtonLocation, More gets its plain width here, with no adjustment.
            switch (view)
            {
                case EGraphView.Density:
                    return _btnSolidInkDensity.Width;
                case EGraphView.DotGain:
                    return _btnDot.Width;
                case EGraphView.CTV:
                    return _btnCTV.Width;
                case EGraphView.Trapping:
                    return _btnTrapping.Width;
                case EGraphView.More:
                    return _btnMore.Width;
            }

            return 0;
        }

        /// <Summary>
        /// Sets the visibililty of the CTV tab
        /// </Summary>
        public void IsCTV_Visible(bool visible)
        {
            // Passing true does nothing, so this cannot restore a hidden CTV button. Each call
            // with false hides it again and shifts the later controls another 60 pixels.
            if(!visible)
            {
                _btnCTV.Visible = false;
                _lblCTV.Visible = false;
                // Trapping and More, with their labels, move 60 pixels left to close the gap. The
                // shift is a fixed pixel count and does not read the CTV button's width.
                _btnTrapping.Location = new Point(_btnTrapping.Location.X - 60, _btnTrapping.Location.Y);
                _lblTrapping.Location = new Point(_lblTrapping.Location.X - 60, _lblTrapping.Location.Y);
                _btnMore.Location = new Point(_btnMore.Location.X - 60, _btnMore.Location.Y);
                _lblMore.Location = new Point(_lblMore.Location.X - 60, _lblMore.Location.Y);
            }
        }

        #region Event Handling Methods

        private void OnDensityClicked(object sender, EventArgs e)
        {
            // Selecting before raising the event means handlers see the new highlight already in
            // place. The other four handlers follow the same order.
            SetSelectedGraphView(EGraphView.Density);
            
            if (null != GraphViewClicked)
            {
                GraphViewClicked(EGraphView.Density);
            }
        }

        private void OnDotClicked(object sender, EventArgs e)
        {
            SetSelectedGraphView(EGraphView.DotGain);

            if (null != GraphViewClicked)
            {
                GraphViewClicked(EGraphView.DotGain);
            }
        }
        private void OnCTVClicked(object sender, EventArgs e)
        {
            SetSelectedGraphView(EGraphView.CTV);

            if (null != GraphViewClicked)
            {
                GraphViewClicked(EGraphView.CTV);
            }
        }
        
        private void OnTrapClicked(object sender, EventArgs e)
        {
            SetSelectedGraphView(EGraphView.Trapping);
            if (null != GraphViewClicked)
            {
                GraphViewClicked(EGraphView.Trapping);
            }
        }
         private void OnMoreClicked(object sender, EventArgs e)
        {
            SetSelectedGraphView(EGraphView.More);
            if (null != GraphViewClicked)
            {
                GraphViewClicked(EGraphView.More);
            }
        }

        #endregion


        #region IPnlGraphView Members

        /// <summary>
        /// Explicit interface member: setting Enabled through IPnlGraphView forwards to the panel's
        /// own Enabled, which turns every child button on or off at once. It has no getter.
        /// </summary>
        bool IPnlGraphView.Enabled
        {
            set
            {
                Enabled = value;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlGraphViewDefault));
            this._lblDensity = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblDot = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblTrapping = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblMore = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lblCTV = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._btnCTV = new ATSII.View.TopToolbar.BtnDot();
            this._btnMore = new ATSII.View.TopToolbar.BtnMore();
            this._btnTrapping = new ATSII.View.TopToolbar.BtnTrapping();
            this._btnDot = new ATSII.View.TopToolbar.BtnDot();
            this._btnSolidInkDensity = new ATSII.View.TopToolbar.BtnSolidInkDensity();
            this.SuspendLayout();
            // 
            // _lblDensity
            // 
            resources.ApplyResources(this._lblDensity, "_lblDensity");
            this._lblDensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblDensity.BorderColor = System.Drawing.Color.Red;
            this._lblDensity.CausesValidation = false;
            this._lblDensity.Name = "_lblDensity";
            this._lblDensity.PaintBorder = false;
            this._lblDensity.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblDensity.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _lblDot
            // 
            resources.ApplyResources(this._lblDot, "_lblDot");
            this._lblDot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblDot.BorderColor = System.Drawing.Color.Red;
            this._lblDot.CausesValidation = false;
            this._lblDot.Name = "_lblDot";
            this._lblDot.PaintBorder = false;
            this._lblDot.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblDot.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblDot.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _lblTrapping
            // 
            resources.ApplyResources(this._lblTrapping, "_lblTrapping");
            this._lblTrapping.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblTrapping.BorderColor = System.Drawing.Color.Red;
            this._lblTrapping.CausesValidation = false;
            this._lblTrapping.Name = "_lblTrapping";
            this._lblTrapping.PaintBorder = false;
            this._lblTrapping.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblTrapping.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblTrapping.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _lblMore
            // 
            resources.ApplyResources(this._lblMore, "_lblMore");
            this._lblMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblMore.BorderColor = System.Drawing.Color.Red;
            this._lblMore.CausesValidation = false;
            this._lblMore.Name = "_lblMore";
            this._lblMore.PaintBorder = false;
            this._lblMore.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblMore.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _lblCTV
            // 
            resources.ApplyResources(this._lblCTV, "_lblCTV");
            this._lblCTV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._lblCTV.BorderColor = System.Drawing.Color.Red;
            this._lblCTV.CausesValidation = false;
            this._lblCTV.Name = "_lblCTV";
            this._lblCTV.PaintBorder = false;
            this._lblCTV.AlraLioFontSize = AlraLio.UI.EFontSize.XS_11;
            this._lblCTV.AlraLioFontStyle = AlraLio.UI.EFontStyle.Italic_2;
            this._lblCTV.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            // 
            // _btnCTV
            // 
            resources.ApplyResources(this._btnCTV, "_btnCTV");
            this._btnCTV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnCTV.Icon = null;
            this._btnCTV.IconLocation = new System.Drawing.Point(0, 0);
            this._btnCTV.IconSize = new System.Drawing.Size(0, 0);
            this._btnCTV.InActive = false;
            this._btnCTV.Name = "_btnCTV";
            this._btnCTV.Selected = false;
            this._btnCTV.TextVerticalCentered = true;
            this._btnCTV.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnCTV.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnCTV.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnCTV.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnCTV.Click += new System.EventHandler(this.OnCTVClicked);
            // 
            // _btnMore
            // 
            resources.ApplyResources(this._btnMore, "_btnMore");
            this._btnMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnMore.Icon = null;
            this._btnMore.IconLocation = new System.Drawing.Point(0, 0);
            this._btnMore.IconSize = new System.Drawing.Size(0, 0);
            this._btnMore.InActive = false;
            this._btnMore.Name = "_btnMore";
            this._btnMore.Selected = false;
            this._btnMore.TextVerticalCentered = true;
            this._btnMore.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnMore.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnMore.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnMore.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnMore.Click += new System.EventHandler(this.OnMoreClicked);
            // 
            // _btnTrapping
            // 
            resources.ApplyResources(this._btnTrapping, "_btnTrapping");
            this._btnTrapping.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnTrapping.Icon = null;
            this._btnTrapping.IconLocation = new System.Drawing.Point(0, 0);
            this._btnTrapping.IconSize = new System.Drawing.Size(0, 0);
            this._btnTrapping.InActive = false;
            this._btnTrapping.Name = "_btnTrapping";
            this._btnTrapping.Selected = false;
            this._btnTrapping.TextVerticalCentered = true;
            this._btnTrapping.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnTrapping.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnTrapping.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnTrapping.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnTrapping.Click += new System.EventHandler(this.OnTrapClicked);
            // 
            // _btnDot
            // 
            resources.ApplyResources(this._btnDot, "_btnDot");
            this._btnDot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnDot.Icon = null;
            this._btnDot.IconLocation = new System.Drawing.Point(0, 0);
            this._btnDot.IconSize = new System.Drawing.Size(0, 0);
            this._btnDot.InActive = false;
            this._btnDot.Name = "_btnDot";
            this._btnDot.Selected = false;
            this._btnDot.TextVerticalCentered = true;
            this._btnDot.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnDot.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnDot.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnDot.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnDot.Click += new System.EventHandler(this.OnDotClicked);
            // 
            // _btnSolidInkDensity
            // 
            resources.ApplyResources(this._btnSolidInkDensity, "_btnSolidInkDensity");
            this._btnSolidInkDensity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this._btnSolidInkDensity.Icon = null;
            this._btnSolidInkDensity.IconLocation = new System.Drawing.Point(0, 0);
            this._btnSolidInkDensity.IconSize = new System.Drawing.Size(0, 0);
            this._btnSolidInkDensity.InActive = false;
            this._btnSolidInkDensity.Name = "_btnSolidInkDensity";
            this._btnSolidInkDensity.Selected = false;
            this._btnSolidInkDensity.TextVerticalCentered = true;
            this._btnSolidInkDensity.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnSolidInkDensity.AlraLioFontSize = AlraLio.UI.EFontSize.S_14;
            this._btnSolidInkDensity.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal_0;
            this._btnSolidInkDensity.AlraLioFontType = AlraLio.UI.EFontType.Inter_0;
            this._btnSolidInkDensity.Click += new System.EventHandler(this.OnDensityClicked);
            // 
            // PnlGraphViewDefault
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(81)))), ((int)(((byte)(102)))));
            this.Controls.Add(this._lblCTV);
            this.Controls.Add(this._btnCTV);
            this.Controls.Add(this._lblMore);
            this.Controls.Add(this._lblTrapping);
            this.Controls.Add(this._lblDot);
            this.Controls.Add(this._lblDensity);
            this.Controls.Add(this._btnMore);
            this.Controls.Add(this._btnTrapping);
            this.Controls.Add(this._btnDot);
            this.Controls.Add(this._btnSolidInkDensity);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PnlGraphViewDefault";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private BtnSolidInkDensity _btnSolidInkDensity;
        private BtnDot _btnDot;
        private BtnTrapping _btnTrapping;
        private BtnMore _btnMore;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblDensity;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblDot;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblTrapping;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblMore;
        private BtnDot _btnCTV;
        private AlraLio.UI.Scalable.Control.ScalableLabel _lblCTV;
        #endregion
    }
}
