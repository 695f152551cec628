/*
 * Holds a make ready and production button pair with captions, keeps one of them selected and
 * tracks the active mode in _makeReadyActive. The constructor starts in make ready mode.
 * SelectMakeReady and SelectProduction change the selection without raising events. The click
 * handlers raise MakeReadyButtonClicked or ProductionButtonClicked only when a click actually
 * switches mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSII.View.TopToolbar
{
    /// <summary>
    /// Panel holding the make ready and production buttons.
    /// </summary>
    public class PnlMakeReadyProduction : ScalablePanel
    {
        #region Member Variables
        /// <summary>
        /// True while make ready is the selected mode; the click handlers compare against it to
        /// decide whether a click is a real change.
        /// </summary>
        bool _makeReadyActive;
        private IContainer components;
        private ScalableLabel _lblMakeReady;
        private ScalableLabel _lblProduction;
        private BtnMakeReady _btnMakeReady;
        private BtnProduction _btnProduction;
        #endregion

        #region events
        /// <summary>
        /// Makeready Button Click
        /// </summary>
        public event Action MakeReadyButtonClicked;

        /// <summary>
        /// Production Button Click
        /// </summary>
        public event Action ProductionButtonClicked;
        #endregion

        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        public PnlMakeReadyProduction()
        {
            InitializeComponent();

            // Asian characters need to be a bit smaller
            if (CultureManager.IsCurrentCultureAsianCharacters())
            {
                // Set after InitializeComponent, so these sizes replace the Small size given
                // there.
                _lblMakeReady.AlraLioFontSize = EFontSize.XXSmall;
                _lblProduction.AlraLioFontSize = EFontSize.XXSmall;
            }

            // right align make read text
            _lblMakeReady.TextAlign = ContentAlignment.TopRight;

            // left align production text
            _lblProduction.TextAlign = ContentAlignment.TopLeft;

            // default to 'MakeReady' selected
            SelectMakeReady();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets if the make ready button is enabled.
        /// </summary>
        public bool MakeReadyButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _btnMakeReady.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Selects the 'Make Ready' button.
        /// </summary>
        public void SelectMakeReady()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // Layout is suspended so the flag and both Selected changes take effect together;
                // ResumeLayout() then performs any pending layout.
                this.SuspendLayout();

                _makeReadyActive = true;
                _btnMakeReady.Selected = true;
                _btnProduction.Selected = false;

                this.ResumeLayout();
            });
        }

        /// <summary>
        /// Selects the 'Production' button.
        /// </summary>
        public void SelectProduction()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                this.SuspendLayout();

                _makeReadyActive = false;
                _btnMakeReady.Selected = false;
                _btnProduction.Selected = true;

                this.ResumeLayout();
            });
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Production Click
        /// </summary>
        void OnProductionClicked(object sender, EventArgs e)
        {
            // Selected is set first even when this mode is already active, so a repeated click
            // leaves the button selected. Example: with make ready active, the first production
            // click switches mode and fires ProductionButtonClicked once; a second click finds
            // _makeReadyActive false and fires nothing.
            _btnProduction.Selected = true;
            if(_makeReadyActive)
            {
                SelectProduction();
                ProductionButtonClicked?.Invoke();
            }
        }

        /// <summary>
        /// Make Ready Click
        /// </summary>
        void OnMakeReadyClicked(object sender, EventArgs e)
        {
            // Mirror of the production handler: the event fires only when switching from
            // production back to make ready.
            _btnMakeReady.Selected = true;
            if (!_makeReadyActive)
            {
                SelectMakeReady();
                MakeReadyButtonClicked?.Invoke();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Click subscriptions at the end of each button block are the only links from the
        /// buttons to the handlers. Both buttons start unselected, and the constructor then selects
        /// make ready.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlMakeReadyProduction));
            this._lblMakeReady = new ScalableLabel();
            this._lblProduction = new ScalableLabel();
            this._btnProduction = new BtnProduction();
            this._btnMakeReady = new BtnMakeReady();
            this.SuspendLayout();
            // 
            // _lblMakeReady
            // 
            resources.ApplyResources(this._lblMakeReady, "_lblMakeReady");
            this._lblMakeReady.BackColor = Color.FromArgb(40, 81, 102);
            this._lblMakeReady.BorderColor = Color.Red;
            this._lblMakeReady.CausesValidation = false;
            this._lblMakeReady.ForeColor = Color.White;
            this._lblMakeReady.Name = "_lblMakeReady";
            this._lblMakeReady.PaintBorder = false;
            this._lblMakeReady.AlraLioFontSize = EFontSize.Small;
            this._lblMakeReady.AlraLioFontStyle = EFontStyle.Bold;
            this._lblMakeReady.AlraLioFontType = EFontType.Default;
            // 
            // _lblProduction
            // 
            resources.ApplyResources(this._lblProduction, "_lblProduction");
            this._lblProduction.BackColor = Color.FromArgb(40, 81, 102);
            this._lblProduction.BorderColor = Color.Red;
            this._lblProduction.CausesValidation = false;
            this._lblProduction.ForeColor = Color.White;
            this._lblProduction.Name = "_lblProduction";
            this._lblProduction.PaintBorder = false;
            this._lblProduction.AlraLioFontSize = EFontSize.Small;
            this._lblProduction.AlraLioFontStyle = EFontStyle.Bold;
            this._lblProduction.AlraLioFontType = EFontType.Default;
            // 
            // _btnProduction
            // 
            resources.ApplyResources(this._btnProduction, "_btnProduction");
            this._btnProduction.BackColor = Color.Transparent;
            this._btnProduction.Icon = null;
            this._btnProduction.IconLocation = new Point(0, 0);
            this._btnProduction.IconSize = new Size(0, 0);
            this._btnProduction.InActive = false;
            this._btnProduction.Name = "_btnProduction";
            this._btnProduction.Selected = false;
            this._btnProduction.TextVerticalCentered = true;
            this._btnProduction.TransparentColor = Color.FromArgb(255, 0, 0);
            this._btnProduction.AlraLioFontSize = EFontSize.Large;
            this._btnProduction.AlraLioFontStyle = EFontStyle.Regular;
            this._btnProduction.AlraLioFontType = EFontType.Default;
            this._btnProduction.Click += new EventHandler(this.OnProductionClicked);
            // 
            // _btnMakeReady
            // 
            resources.ApplyResources(this._btnMakeReady, "_btnMakeReady");
            this._btnMakeReady.BackColor = Color.FromArgb(40, 81, 102);
            this._btnMakeReady.Icon = null;
            this._btnMakeReady.IconLocation = new Point(0, 0);
            this._btnMakeReady.IconSize = new Size(0, 0);
            this._btnMakeReady.InActive = false;
            this._btnMakeReady.Name = "_btnMakeReady";
            this._btnMakeReady.Selected = false;
            this._btnMakeReady.TextVerticalCentered = true;
            this._btnMakeReady.TransparentColor = Color.FromArgb(255, 0, 0);
            this._btnMakeReady.AlraLioFontSize = EFontSize.Large;
            this._btnMakeReady.AlraLioFontStyle = EFontStyle.Regular;
            this._btnMakeReady.AlraLioFontType = EFontType.Default;
            this._btnMakeReady.Click += new EventHandler(this.OnMakeReadyClicked);
            // 
            // PnlMakeReadyProduction
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(40, 81, 102);
            this.Controls.Add(this._btnProduction);
            this.Controls.Add(this._btnMakeReady);
            this.Controls.Add(this._lblProduction);
            this.Controls.Add(this._lblMakeReady);
            this.Name = "PnlMakeReadyProduction";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
