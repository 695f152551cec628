/*
 * Shows the current job's project name, job name, job sheet status and a last-modified time stamp
 * as four labels, plus two perfecting indicator images that can be shown or hidden. Every setter
 * passes its change to SynchronizedInvokeHelper.ExecuteOnCreateThread instead of touching the
 * control directly. The getters read values straight from the labels, except TimeStamp, which
 * returns its stored field. The time stamp text is rebuilt from that field each time it is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.UI;
using AlraLio.Utility;
using AlraLio.Localization;

namespace ATSII.View.TopToolbar
{
    /// <summary>
    /// Job Info Panel.  Used to display information about the current job.
    /// </summary>
    public class PnlJobInformation : ScalablePanel
    {
        #region Member Variables
        /// <summary>
        /// Backing value for TimeStamp; DateTime.MinValue stands for no time stamp and blanks the
        /// label.
        /// </summary>
        private DateTime _dateTime;
        private IContainer components;
        private ScalableLabel _lblProject;
        private ScalableLabel _lblJobName;
        private ScalableLabel _lblJobSheetStatus;
        private ScalableLabel _lblTimeStamp;
        private ScalablePictureBox _pctrbxPerfectingTop;
        private ScalablePictureBox _pctrbxPerfectingBottom;
        #endregion

        #region Ctor
        /// <summary>
        /// Construction
        /// </summary>
        public PnlJobInformation()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Toggles display of front perfecting indicator on job info screen
        /// </summary>
        public bool FrontIndicatorVisible
        {
            // There is no getter, so the current visibility cannot be read back through this
            // property.
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _pctrbxPerfectingTop.Visible = value;
                });
            }
        }

        /// <summary>
        /// Toggles display of back perfecting indicator on job info screen
        /// </summary>
        public bool BackIndicatorVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _pctrbxPerfectingBottom.Visible = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the job name.
        /// </summary>
        public string JobName
        {
            // Reads the label itself; there is no separate field holding the name.
            get { return _lblJobName.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblJobName.Text = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the the project name.
        /// </summary>
        public string ProjectName
        {
            get { return _lblProject.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblProject.Text = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the order status.
        /// </summary>
        public string JobSheetStatus
        {
            get { return _lblJobSheetStatus.Text; }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblJobSheetStatus.Text = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the Job Sheet color which is also the color for the current measurement standard.
        /// </summary>
        public virtual Color JobSheetStatusColor
        {
            get
            {
                // Until a value is set, this returns the (255, 183, 77) colour assigned in
                // InitializeComponent.
                return _lblJobSheetStatus.ForeColor;
            }
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
                {
                    _lblJobSheetStatus.ForeColor = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the time stamp of when the job data was last modified.
        /// </summary>
        public virtual DateTime TimeStamp
        {
            get { return _dateTime; }
            set
            {
                // The field is stored on the calling thread before the label refresh, so the
                // getter returns the new value at once, even if the label update runs later.
                _dateTime = value;
                UpdateTimeStamp();
            }
        }

        private void UpdateTimeStamp()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                // MinValue means unset, so the label is cleared instead of showing the minimum
                // date.
                if (_dateTime == DateTime.MinValue)
                {
                    _lblTimeStamp.Text = "";
                    return;
                }

                // we only want date and time displayed, not milli or micro contained in 'f'
                _lblTimeStamp.Text = _dateTime.ToString("d", DateTimeFormatInfo.CurrentInfo) + " " + _dateTime.ToString("T", DateTimeFormatInfo.CurrentInfo);

            });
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
        /// The labels and the panel share the same dark background colour, so the labels blend into
        /// the panel. ApplyResources supplies each control's layout, and the panel's own resources
        /// are applied last, after its child controls have been added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlJobInformation));
            this._lblProject = new ScalableLabel();
            this._lblJobName = new ScalableLabel();
            this._lblJobSheetStatus = new ScalableLabel();
            this._lblTimeStamp = new ScalableLabel();
            this._pctrbxPerfectingTop = new ScalablePictureBox();
            this._pctrbxPerfectingBottom = new ScalablePictureBox();
            ((ISupportInitialize)(this._pctrbxPerfectingTop)).BeginInit();
            ((ISupportInitialize)(this._pctrbxPerfectingBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblProject
            // 
            resources.ApplyResources(this._lblProject, "_lblProject");
            this._lblProject.BackColor = Color.FromArgb(51, 51, 51);
            this._lblProject.BorderColor = Color.Red;
            this._lblProject.CausesValidation = false;
            this._lblProject.ForeColor = Color.White;
            this._lblProject.Name = "_lblProject";
            this._lblProject.PaintBorder = false;
            this._lblProject.AlraLioFontSize = EFontSize.XSmall;
            this._lblProject.AlraLioFontStyle = EFontStyle.Bold;
            this._lblProject.AlraLioFontType = EFontType.Default;
            // 
            // _lblJobName
            // 
            resources.ApplyResources(this._lblJobName, "_lblJobName");
            this._lblJobName.BackColor = Color.FromArgb(51, 51, 51);
            this._lblJobName.BorderColor = Color.Red;
            this._lblJobName.CausesValidation = false;
            this._lblJobName.ForeColor = Color.White;
            this._lblJobName.Name = "_lblJobName";
            this._lblJobName.PaintBorder = false;
            this._lblJobName.AlraLioFontSize = EFontSize.XSmall;
            this._lblJobName.AlraLioFontStyle = EFontStyle.Bold;
            this._lblJobName.AlraLioFontType = EFontType.Default;
            // 
            // _lblJobSheetStatus
            // 
            resources.ApplyResources(this._lblJobSheetStatus, "_lblJobSheetStatus");
            this._lblJobSheetStatus.BackColor = Color.FromArgb(51, 51, 51);
            this._lblJobSheetStatus.BorderColor = Color.Red;
            this._lblJobSheetStatus.CausesValidation = false;
            this._lblJobSheetStatus.ForeColor = Color.FromArgb(255, 183, 77);
            this._lblJobSheetStatus.Name = "_lblJobSheetStatus";
            this._lblJobSheetStatus.PaintBorder = false;
            this._lblJobSheetStatus.AlraLioFontSize = EFontSize.XSmall;
            this._lblJobSheetStatus.AlraLioFontStyle = EFontStyle.Bold;
            this._lblJobSheetStatus.AlraLioFontType = EFontType.Default;
            // 
            // _lblTimeStamp
            // 
            resources.ApplyResources(this._lblTimeStamp, "_lblTimeStamp");
            this._lblTimeStamp.BackColor = Color.FromArgb(51, 51, 51);
            this._lblTimeStamp.BorderColor = Color.Red;
            this._lblTimeStamp.CausesValidation = false;
            this._lblTimeStamp.ForeColor = Color.White;
            this._lblTimeStamp.Name = "_lblTimeStamp";
            this._lblTimeStamp.PaintBorder = false;
            this._lblTimeStamp.AlraLioFontSize = EFontSize.XSmall;
            this._lblTimeStamp.AlraLioFontStyle = EFontStyle.Bold;
            this._lblTimeStamp.AlraLioFontType = EFontType.Default;
            // 
            // _pctrbxPerfectingTop
            // 
            resources.ApplyResources(this._pctrbxPerfectingTop, "_pctrbxPerfectingTop");
            this._pctrbxPerfectingTop.Name = "_pctrbxPerfectingTop";
            this._pctrbxPerfectingTop.TabStop = false;
            this._pctrbxPerfectingTop.TransparentColor = Color.FromArgb(255, 0, 0);
            // 
            // _pctrbxPerfectingBottom
            // 
            resources.ApplyResources(this._pctrbxPerfectingBottom, "_pctrbxPerfectingBottom");
            this._pctrbxPerfectingBottom.Name = "_pctrbxPerfectingBottom";
            this._pctrbxPerfectingBottom.TabStop = false;
            this._pctrbxPerfectingBottom.TransparentColor = Color.FromArgb(255, 0, 0);
            // 
            // PnlJobInformation
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this._pctrbxPerfectingBottom);
            this.Controls.Add(this._pctrbxPerfectingTop);
            this.Controls.Add(this._lblTimeStamp);
            this.Controls.Add(this._lblJobSheetStatus);
            this.Controls.Add(this._lblJobName);
            this.Controls.Add(this._lblProject);
            this.Name = "PnlJobInformation";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(this._pctrbxPerfectingTop)).EndInit();
            ((ISupportInitialize)(this._pctrbxPerfectingBottom)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
