/*
 * Shows the front and back paper types and the sheet alignment text, with a picture box marking
 * each side. Setters are write-only and run their UI changes through
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. When the application type is DbCenter, the
 * alignment labels are hidden on Load, and BackVisible keeps the bottom one hidden. Clicks on any
 * child or on the panel raise SheetInfoClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;
using ATSII.View.TopToolbarTools;
using ATSIICore;
using AlraLio.Localization;

namespace ATSII.View.TopToolbarTools
{
    public class PnlJobSetupSheetInfo : ScalablePanel
    {
        private IContainer components;
        private ScalablePictureBox _pctrbxTop;
        private ScalablePictureBox _pctrbxBottom;
        private ScalableLabel _lblHeader;
        private ScalableLabel _lblPaperTypeFront;
        private ScalableLabel _lblPaperTypeBack;
        private ScalableLabel _lblSheetAlignmentTop;
        private ScalableLabel _lblSheetAlignmentBottom;

        public event Action SheetInfoClicked;

        public PnlJobSetupSheetInfo()
        {
            InitializeComponent();
            // Asian-character cultures enlarge both paper labels from PX14 to PX16.
            if ( CultureManager.IsCurrentCultureAsianCharacters() )
            {
                _lblPaperTypeFront.AlraLioFontSize = EFontSize.PX16;
                _lblPaperTypeBack.AlraLioFontSize = EFontSize.PX16;
            }
        }

        #region Public
        /// <summary>
        /// One value feeds both alignment labels, so top and bottom always show the same text.
        /// </summary>
        public virtual string PressSheetAlignment
        {   set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    ()=>
                    {
                        _lblSheetAlignmentTop.Text = value;
                        _lblSheetAlignmentBottom.Text = value;
                    }
                );
            }
        }

        /// <summary>
        /// Setting the front paper also shows the top picture, even when the text is empty.
        /// </summary>
        public virtual string PaperFront
        {   set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    ()=>
                    {
                        _lblPaperTypeFront.Text = value;
                        _pctrbxTop.Visible = true;
                    }
                );
            }
        }

        /// <summary>
        /// Changes only the text; the bottom picture and label visibility come from BackVisible.
        /// </summary>
        public virtual string PaperBack
        {   set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    ()=>
                    {
                        _lblPaperTypeBack.Text = value;
                    }
                );
            }
        }

        /// <summary>
        /// Under DbCenter, setting true shows the back paper label and picture but keeps the bottom
        /// alignment label hidden.
        /// </summary>
        public virtual bool BackVisible
        {   set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    ()=>
                    {
                        _lblSheetAlignmentBottom.Visible = value && (ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.DbCenter);
                        _lblPaperTypeBack.Visible = value;
                        _pctrbxBottom.Visible = value;
                    }
                );
            }
        }

        /// <summary>
        /// PaperBack text is not blanked here; BackVisible = false only hides it.
        /// </summary>
        public void Clear()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread( this, 
                () =>    
                {
                    PressSheetAlignment = "";
                    PaperFront = "";
                    BackVisible = false;
                    // Comes after PaperFront = "" because that setter makes the top picture
                    // visible.
                    _pctrbxTop.Visible = false;
                }
            );
        }
        #endregion

        private void OnClick(object sender, EventArgs e)
        {
            this.SheetInfoClicked?.Invoke();
        }

        /// <summary>
        /// Nothing else shown sets the top alignment label's visibility, so under DbCenter it stays
        /// hidden after Load.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _lblSheetAlignmentTop.Visible = (ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.DbCenter);
            _lblSheetAlignmentBottom.Visible = (ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.DbCenter);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it is skipped while null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same designer pattern as the press panel, plus Load wired to OnLoad for the DbCenter
        /// visibility rule.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PnlJobSetupSheetInfo));
            this._pctrbxTop = new ScalablePictureBox();
            this._pctrbxBottom = new ScalablePictureBox();
            this._lblHeader = new ScalableLabel();
            this._lblPaperTypeFront = new ScalableLabel();
            this._lblPaperTypeBack = new ScalableLabel();
            this._lblSheetAlignmentTop = new ScalableLabel();
            this._lblSheetAlignmentBottom = new ScalableLabel();
            ((ISupportInitialize)(this._pctrbxTop)).BeginInit();
            ((ISupportInitialize)(this._pctrbxBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // _pctrbxTop
            // 
            resources.ApplyResources(this._pctrbxTop, "_pctrbxTop");
            this._pctrbxTop.Name = "_pctrbxTop";
            this._pctrbxTop.TabStop = false;
            this._pctrbxTop.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrbxTop.Click += new EventHandler(this.OnClick);
            // 
            // _pctrbxBottom
            // 
            resources.ApplyResources(this._pctrbxBottom, "_pctrbxBottom");
            this._pctrbxBottom.Name = "_pctrbxBottom";
            this._pctrbxBottom.TabStop = false;
            this._pctrbxBottom.TransparentColor = Color.FromArgb(255, 0, 0);
            this._pctrbxBottom.Click += new EventHandler(this.OnClick);
            // 
            // _lblHeader
            // 
            resources.ApplyResources(this._lblHeader, "_lblHeader");
            this._lblHeader.BackColor = Color.FromArgb(51, 51, 51);
            this._lblHeader.BorderColor = Color.Red;
            this._lblHeader.CausesValidation = false;
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.PaintBorder = false;
            this._lblHeader.AlraLioFontSize = EFontSize.PX24;
            this._lblHeader.AlraLioFontType = EFontType.Standard;
            this._lblHeader.Click += new EventHandler(this.OnClick);
            // 
            // _lblPaperTypeFront
            // 
            resources.ApplyResources(this._lblPaperTypeFront, "_lblPaperTypeFront");
            this._lblPaperTypeFront.BackColor = Color.FromArgb(51, 51, 51);
            this._lblPaperTypeFront.BorderColor = Color.Red;
            this._lblPaperTypeFront.CausesValidation = false;
            this._lblPaperTypeFront.Name = "_lblPaperTypeFront";
            this._lblPaperTypeFront.PaintBorder = false;
            this._lblPaperTypeFront.AlraLioFontSize = EFontSize.PX14;
            this._lblPaperTypeFront.AlraLioFontStyle = EFontStyle.Bold;
            this._lblPaperTypeFront.AlraLioFontType = EFontType.Standard;
            this._lblPaperTypeFront.Click += new EventHandler(this.OnClick);
            // 
            // _lblPaperTypeBack
            // 
            resources.ApplyResources(this._lblPaperTypeBack, "_lblPaperTypeBack");
            this._lblPaperTypeBack.BackColor = Color.FromArgb(51, 51, 51);
            this._lblPaperTypeBack.BorderColor = Color.Red;
            this._lblPaperTypeBack.CausesValidation = false;
            this._lblPaperTypeBack.Name = "_lblPaperTypeBack";
            this._lblPaperTypeBack.PaintBorder = false;
            this._lblPaperTypeBack.AlraLioFontSize = EFontSize.PX14;
            this._lblPaperTypeBack.AlraLioFontStyle = EFontStyle.Bold;
            this._lblPaperTypeBack.AlraLioFontType = EFontType.Standard;
            this._lblPaperTypeBack.Click += new EventHandler(this.OnClick);
            // 
            // _lblSheetAlignmentTop
            // 
            resources.ApplyResources(this._lblSheetAlignmentTop, "_lblSheetAlignmentTop");
            this._lblSheetAlignmentTop.BackColor = Color.FromArgb(51, 51, 51);
            this._lblSheetAlignmentTop.BorderColor = Color.Red;
            this._lblSheetAlignmentTop.CausesValidation = false;
            this._lblSheetAlignmentTop.Name = "_lblSheetAlignmentTop";
            this._lblSheetAlignmentTop.PaintBorder = false;
            this._lblSheetAlignmentTop.AlraLioFontSize = EFontSize.PX14;
            this._lblSheetAlignmentTop.AlraLioFontStyle = EFontStyle.Bold;
            this._lblSheetAlignmentTop.AlraLioFontType = EFontType.Standard;
            this._lblSheetAlignmentTop.Click += new EventHandler(this.OnClick);
            // 
            // _lblSheetAlignmentBottom
            // 
            resources.ApplyResources(this._lblSheetAlignmentBottom, "_lblSheetAlignmentBottom");
            this._lblSheetAlignmentBottom.BackColor = Color.FromArgb(51, 51, 51);
            this._lblSheetAlignmentBottom.BorderColor = Color.Red;
            this._lblSheetAlignmentBottom.CausesValidation = false;
            this._lblSheetAlignmentBottom.Name = "_lblSheetAlignmentBottom";
            this._lblSheetAlignmentBottom.PaintBorder = false;
            this._lblSheetAlignmentBottom.AlraLioFontSize = EFontSize.PX14;
            this._lblSheetAlignmentBottom.AlraLioFontStyle = EFontStyle.Bold;
            this._lblSheetAlignmentBottom.AlraLioFontType = EFontType.Standard;
            this._lblSheetAlignmentBottom.Click += new EventHandler(this.OnClick);
            // 
            // PnlJobSetupSheetInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this._lblSheetAlignmentBottom);
            this.Controls.Add(this._lblSheetAlignmentTop);
            this.Controls.Add(this._lblPaperTypeBack);
            this.Controls.Add(this._lblPaperTypeFront);
            this.Controls.Add(this._pctrbxTop);
            this.Controls.Add(this._pctrbxBottom);
            this.Controls.Add(this._lblHeader);
            this.ForeColor = Color.White;
            this.Name = "PnlJobSetupSheetInfo";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.OnLoad);
            this.Click += new EventHandler(this.OnClick);
            ((ISupportInitialize)(this._pctrbxTop)).EndInit();
            ((ISupportInitialize)(this._pctrbxBottom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
