/*
 * Treats two buttons as a mutually exclusive top or bottom choice and raises an event only when
 * that choice changes. _topActive records which side is active. SelectTop and SelectBottom set it
 * together with both buttons' Selected flags, and the constructor calls SelectTop so top starts
 * selected. The click handlers compare the clicked side with _topActive before they switch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.View.BottomToolbar
{
    public class PnlPerfecting : ScalablePanel
    {
        /// <summary>
        /// True while the top button is active; the click handlers read it to tell a switch from a
        /// repeat click.
        /// </summary>
        private bool _topActive;

        private IContainer components;


        private BtnPerfectingTop _btnPerfectingTop;
        private BtnPerfectingBottom _btnPerfectingBottom;

        #region Events

        /// <summary>
        /// Perfecting Top Clicked
        /// </summary>
        public event Action PerfectingTopButtonClicked;

        /// <summary>
        /// Perfecting Bottom Clicked
        /// </summary>
        public event Action PerfectingBottomButtonClicked;

        #endregion

        #region Scalable Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PnlPerfecting"/> class.
        /// </summary>
        /// <remarks>
        /// 	<para>NOTE: This Constructor is intended for use by the Scalable Window Builder
        /// 	Tool ONLY.</para>
        /// </remarks>
        public PnlPerfecting()
        {
            InitializeComponent();
            SelectTop();
        }

        #endregion Scalable Constructor

        #region Properties

        /// <summary>
        /// Set to False to disable the top perfecting button
        /// </summary>
        public bool MakeReadyButtonEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    // Only the top button changes here, and the current selection is left as it
                    // is.
                    _btnPerfectingTop.Enabled = value;
                });
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Select Top
        /// </summary>
        public void SelectTop()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // The flag and both buttons change inside one suspended layout, which is resumed
                // once after both are set.
                SuspendLayout();
                _topActive = true;
                _btnPerfectingTop.Selected = true;
                _btnPerfectingBottom.Selected = false;
                ResumeLayout(true);
            });
        }

        /// <summary>
        /// Select Bottom
        /// </summary>
        public void SelectBottom()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                SuspendLayout();
                _topActive = false;
                _btnPerfectingTop.Selected = false;
                _btnPerfectingBottom.Selected = true;
                ResumeLayout(true);
            });

        }

        #endregion Methods

        #region Events

        private void OnTopClicked(object sender, EventArgs e)
        {
            // The clicked button is marked selected first, even on a repeat click. Example: with
            // bottom active, a top click finds _topActive false, calls SelectTop, then raises
            // PerfectingTopButtonClicked once. A second click raises nothing.
            _btnPerfectingTop.Selected = true;
            if (!_topActive)
            {
                SelectTop();
                PerfectingTopButtonClicked?.Invoke();
            }
        }

        private void OnBottomClicked(object sender, EventArgs e)
        {
            // This mirrors OnTopClicked: the event fires only when top was active, after
            // SelectBottom sets _topActive to false.
            _btnPerfectingBottom.Selected = true;
            if (_topActive)
            {
                SelectBottom();
                PerfectingBottomButtonClicked?.Invoke();
            }
        }

        #endregion Events

        #region Clean Up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// Layout values for both buttons and the panel come from resources through ApplyResources,
        /// and each button's Click is wired to its own handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlPerfecting));
            this._btnPerfectingBottom = new ATSII.View.BottomToolbar.BtnPerfectingBottom();
            this._btnPerfectingTop = new ATSII.View.BottomToolbar.BtnPerfectingTop();
            this.SuspendLayout();
            // 
            // _btnPerfectingBottom
            // 
            resources.ApplyResources(this._btnPerfectingBottom, "_btnPerfectingBottom");
            this._btnPerfectingBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnPerfectingBottom.Icon = null;
            this._btnPerfectingBottom.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPerfectingBottom.IconSize = new System.Drawing.Size(0, 0);
            this._btnPerfectingBottom.InActive = false;
            this._btnPerfectingBottom.Name = "_btnPerfectingBottom";
            this._btnPerfectingBottom.Selected = false;
            this._btnPerfectingBottom.TextVerticalCentered = true;
            this._btnPerfectingBottom.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPerfectingBottom.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize10;
            this._btnPerfectingBottom.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnPerfectingBottom.AlraLioFontType = AlraLio.UI.EFontType.Medium;
            this._btnPerfectingBottom.Click += new System.EventHandler(this.OnBottomClicked);
            // 
            // _btnPerfectingTop
            // 
            resources.ApplyResources(this._btnPerfectingTop, "_btnPerfectingTop");
            this._btnPerfectingTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnPerfectingTop.Icon = null;
            this._btnPerfectingTop.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPerfectingTop.IconSize = new System.Drawing.Size(0, 0);
            this._btnPerfectingTop.InActive = false;
            this._btnPerfectingTop.Name = "_btnPerfectingTop";
            this._btnPerfectingTop.Selected = false;
            this._btnPerfectingTop.TextVerticalCentered = true;
            this._btnPerfectingTop.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPerfectingTop.AlraLioFontSize = AlraLio.UI.EFontSize.FontSize10;
            this._btnPerfectingTop.AlraLioFontStyle = AlraLio.UI.EFontStyle.Normal;
            this._btnPerfectingTop.AlraLioFontType = AlraLio.UI.EFontType.Medium;
            this._btnPerfectingTop.Click += new System.EventHandler(this.OnTopClicked);
            // 
            // PnlPerfecting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this._btnPerfectingBottom);
            this.Controls.Add(this._btnPerfectingTop);
            resources.ApplyResources(this, "$this");
            this.Name = "PnlPerfecting";
            this.ResumeLayout(false);
        }

        #endregion Designer Code
        #endregion Clean Up
    }
}
