/*
 * Extends the base ink information panel with a retarget button and a second average value label
 * with its own symbol label, placed under the base average value. SetHeight lets the base lay out
 * first and then places the new controls relative to the base picture box and average value. The
 * setters marshal onto the control's creating thread through SynchronizedInvokeHelper. Clicking
 * the button raises RetargetToBestMatchSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AlraLio.UI;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.Graphs.UI
{
    public class PnlInsightInkInformationBestMatch : PnlInsightInkInformation
    {
        #region Attributes

        private ScalableLabel _lblAverageDeltaE;
        private ScalableLabel _lbldESymbol;
        private ATSII.View.BtnBestMatchRetarget _btnRetarget;
        /// <summary>
        /// Where the base average symbol label sits after its one-pixel downward nudge, so repeated
        /// value updates do not keep moving it.
        /// </summary>
        private Point _averageSymbolShiftedLocation;

        /// <summary>
        /// Occurs when [retarget to best match selected].
        /// </summary>
        public event GenericEventHandler RetargetToBestMatchSelected;

        #endregion

        #region Constructor

        public PnlInsightInkInformationBestMatch()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        public override void SetHeight(int iNewHeight)
        {
            base.SetHeight(iNewHeight);

            // Horizontal center of the picture box; with X 100 and width 40 this is 120, so the
            // 44-wide button goes at x 98.
            int iRatio = m_pctrbxOutOfTolerance.Location.X + (int)(m_pctrbxOutOfTolerance.Width / 2.0);
            // Centers the button on half the picture box's top; with Y 60 this gives 30 - 22 = 8.
            int iY = (int)(m_pctrbxOutOfTolerance.Location.Y / 2.0 - _btnRetarget.Height / 2.0);
            
            _btnRetarget.Location = new Point((int)(iRatio - _btnRetarget.Width / 2.0), iY);
            
            _lblAverageDeltaE.Location = new Point(GetAverageValueLocation().X, GetAverageValueLocation().Y + GetAverageValueHeight() + 5);
            // Right edge of the symbol meets the value label's left edge, one pixel lower.
            _lbldESymbol.Location = new Point(_lblAverageDeltaE.Location.X - _lbldESymbol.Width, _lblAverageDeltaE.Location.Y + 1);           
        
        }

        public override void SetAverageValueVisible(bool bVisible)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate
            {
                base.SetAverageValueVisible(bVisible);
                _lbldESymbol.Visible = bVisible;
                _lblAverageDeltaE.Visible = bVisible;

            });
        }

        public void SetAverageDeltaEValue(String averageValue)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate()
            {
                m_lblAverageSymbol.Font = new System.Drawing.Font("Symbol", _lbldESymbol.Font.Size);
                this.m_lblAverageSymbol.Text = "DE";
                // Shifts only when the label is not already at the recorded spot, which happens on
                // the first call or after something else has moved it.
                if (this.m_lblAverageSymbol.Location != _averageSymbolShiftedLocation)
                {
                    this.m_lblAverageSymbol.Location = new Point(
                     m_lblAverageSymbol.Location.X,
                     m_lblAverageSymbol.Location.Y + 1);
                    _averageSymbolShiftedLocation = this.m_lblAverageSymbol.Location;
                }

                this._lblAverageDeltaE.Text = averageValue;

                this._lbldESymbol.Font = new System.Drawing.Font("Symbol", _lbldESymbol.Font.Size);
                this._lbldESymbol.Text = "`´DE";

                // Recomputed after the font and text change so the symbol stays flush against the
                // value label.
                this._lbldESymbol.Location = new Point(
                    _lblAverageDeltaE.Location.X - _lbldESymbol.Width ,
                    _lblAverageDeltaE.Location.Y + 1);
            });
        }

        public bool RetargetEnabled
        {
            set 
            {
                // Write-only; the button is enabled on the creating thread.
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate() { this._btnRetarget.Enabled = value; });
            } 
        }

        #endregion

        /// <summary>
        /// Each SetChildIndex(…, 0) brings that control to the front, so the last one set, the
        /// symbol label, ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnRetarget = new ATSII.View.BtnBestMatchRetarget();
            this._lblAverageDeltaE = new AlraLio.UI.Scalable.Control.ScalableLabel();
            this._lbldESymbol = new AlraLio.UI.Scalable.Control.ScalableLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxOutOfTolerance)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblAverageSymbol
            // 
            this.m_lblAverageSymbol.Font = new System.Drawing.Font("Arial", 10F);
            this.m_lblAverageSymbol.Location = new System.Drawing.Point(140, 102);
            this.m_lblAverageSymbol.Size = new System.Drawing.Size(29, 16);
            this.m_lblAverageSymbol.Text = "∆E";
            this.m_lblAverageSymbol.AlraLioFontStyle = AlraLio.UI.EFontStyle.TEXT_NORMAL_BOLD;
            // 
            // _btnRetarget
            // 
            this._btnRetarget.Anchor = AnchorStyles.None;
            this._btnRetarget.BackColor = System.Drawing.Color.Transparent;
            this._btnRetarget.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this._btnRetarget.Icon = null;
            this._btnRetarget.IconLocation = new System.Drawing.Point(0, 0);
            this._btnRetarget.IconSize = new System.Drawing.Size(0, 0);
            this._btnRetarget.InActive = false;
            this._btnRetarget.Location = new System.Drawing.Point(152, 0);
            this._btnRetarget.Name = "_btnRetarget";
            this._btnRetarget.Selected = false;
            this._btnRetarget.Size = new System.Drawing.Size(44, 44);
            this._btnRetarget.TabIndex = 28;
            this._btnRetarget.TextVerticalCentered = true;
            this._btnRetarget.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this._btnRetarget.AlraLioFontSize = AlraLio.UI.EFontSize.FONT_WIZARD_BUTTON;
            this._btnRetarget.AlraLioFontSizeString = "SIZE_7";
            this._btnRetarget.AlraLioFontStyle = AlraLio.UI.EFontStyle.TEXT_NORMAL;
            this._btnRetarget.AlraLioFontType = AlraLio.UI.EFontType.TEXT;
            this._btnRetarget.Click += new System.EventHandler(btnRetarget_Click);
            // 
            // _lblAverageDeltaE
            // 
            this._lblAverageDeltaE.Anchor = AnchorStyles.None;
            this._lblAverageDeltaE.BackColor = System.Drawing.Color.Transparent;
            this._lblAverageDeltaE.BorderColor = System.Drawing.Color.Red;
            this._lblAverageDeltaE.CausesValidation = false;
            this._lblAverageDeltaE.Font = new System.Drawing.Font("Arial", 10F);
            this._lblAverageDeltaE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblAverageDeltaE.Location = new System.Drawing.Point(168, 118);
            this._lblAverageDeltaE.Name = "_lblAverageDeltaE";
            this._lblAverageDeltaE.PaintBorder = false;
            this._lblAverageDeltaE.Size = new System.Drawing.Size(48, 16);
            this._lblAverageDeltaE.TabIndex = 29;
            this._lblAverageDeltaE.Text = "NA";
            this._lblAverageDeltaE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._lblAverageDeltaE.AlraLioFontSize = AlraLio.UI.EFontSize.TEXT_NORMAL;
            this._lblAverageDeltaE.AlraLioFontSizeString = "SIZE_10";
            this._lblAverageDeltaE.AlraLioFontStyle = AlraLio.UI.EFontStyle.TEXT_NORMAL_BOLD;
            this._lblAverageDeltaE.AlraLioFontType = AlraLio.UI.EFontType.TEXT;
            // 
            // _lbldESymbol
            // 
            this._lbldESymbol.Anchor = AnchorStyles.None;
            this._lbldESymbol.BackColor = System.Drawing.Color.Transparent;
            this._lbldESymbol.BorderColor = System.Drawing.Color.Red;
            this._lbldESymbol.CausesValidation = false;
            this._lbldESymbol.Font = new System.Drawing.Font("Arial", 10F);
            this._lbldESymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbldESymbol.Location = new System.Drawing.Point(121, 118);
            this._lbldESymbol.Margin = new System.Windows.Forms.Padding(0);
            this._lbldESymbol.Name = "_lbldESymbol";
            this._lbldESymbol.PaintBorder = false;
            this._lbldESymbol.Size = new System.Drawing.Size(48, 16);
            this._lbldESymbol.TabIndex = 31;
            this._lbldESymbol.Text = "∆E";
            this._lbldESymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lbldESymbol.AlraLioFontSize = AlraLio.UI.EFontSize.TEXT_NORMAL;
            this._lbldESymbol.AlraLioFontSizeString = "SIZE_10";
            this._lbldESymbol.AlraLioFontStyle = AlraLio.UI.EFontStyle.TEXT_NORMAL_BOLD;
            this._lbldESymbol.AlraLioFontType = AlraLio.UI.EFontType.TEXT;
            // 
            // PnlInsightInkInformationBestMatch
            // 
            this.Controls.Add(this._lbldESymbol);
            this.Controls.Add(this._lblAverageDeltaE);
            this.Controls.Add(this._btnRetarget);
            this.Name = "PnlInsightInkInformationBestMatch";
            this.ShowTargetValue = false;
            this.Controls.SetChildIndex(this.m_pctrbxOutOfTolerance, 0);
            this.Controls.SetChildIndex(this.m_lblActionToleranceMin, 0);
            this.Controls.SetChildIndex(this.m_lblTargetLine, 0);
            this.Controls.SetChildIndex(this.m_lblActionToleranceMax, 0);
            this.Controls.SetChildIndex(this.m_lblCalculation, 0);
            this.Controls.SetChildIndex(this.m_lblControlToleranceMax, 0);
            this.Controls.SetChildIndex(this.m_lblAverageSymbol, 0);
            this.Controls.SetChildIndex(this.m_lblControlToleranceMin, 0);
            this.Controls.SetChildIndex(this.m_lblInkName, 0);
            this.Controls.SetChildIndex(this._lblMeasurementCondition, 0);
            this.Controls.SetChildIndex(this._btnRetarget, 0);
            this.Controls.SetChildIndex(this._lblAverageDeltaE, 0);
            this.Controls.SetChildIndex(this._lbldESymbol, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_pctrbxOutOfTolerance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnRetarget_Click(object sender, EventArgs e)
        {
            // The event is raised only when a handler is attached.
            if (RetargetToBestMatchSelected != null)
                RetargetToBestMatchSelected();
        }
    }
}
