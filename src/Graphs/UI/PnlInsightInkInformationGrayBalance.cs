/*
 * Adds delta Ch figures below the value area of the base ink panel: a caption with its value to
 * the right, a second caption, and a neutral density caption under them. The two caption labels
 * are public fields that owners write directly, while the value and the neutral density text go
 * through ExecuteOnCreateThread. SetHeight positions all four after the base layout, and
 * SetDensityLabelsVisible switches the base panel's control and action tolerance labels together.
 */
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.Graphs.UI
{
    /// <summary>
    /// Ink information of a gray balance graph: the weighted delta Ch (median and maximum
    /// captions with the value of the last G7 summary) and the neutral density caption in place
    /// of the average and the density tolerances.
    /// </summary>
    public class PnlInsightInkInformationGrayBalance : PnlInsightInkInformation
    {
        #region Attributes

        /// <summary>
        /// Public so owners can set the caption text directly; SetHeight still decides their
        /// locations.
        /// </summary>
        public ScalableLabel m_lblDCh;
        public ScalableLabel m_lblMaxDCh;
        private ScalableLabel _lblDChValue;
        private ScalableLabel _lblND;

        #endregion

        #region Constructor

        public PnlInsightInkInformationGrayBalance()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties and methods

        /// <summary>
        /// The weighted delta Ch shown.
        /// </summary>
        public string dChVal
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblDChValue.Text = value; }); }
        }

        public void SetNDLabel(string strNeutralDensity)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblND.Text = strNeutralDensity; });
        }

        /// <summary>
        /// Shows or hides the density tolerance labels.
        /// </summary>
        public void SetDensityLabelsVisible(bool bVisible)
        {
            // Both tolerance labels always switch together; this panel offers no way to show one
            // without the other.
            ControlLabelVisible = bVisible;
            ActionLabelVisible = bVisible;
        }

        public override void SetHeight(int iNewHeight)
        {
            base.SetHeight(iNewHeight);

            // The delta Ch values stack below the average value, 5 px apart.
            int iX = GetAverageSymbolLocation().X;
            // Example: an average value at Y 80 that is 30 px high gives iY 115, so the caption
            // and its value sit at 115, the second caption at 131 and the neutral density caption
            // at 147.
            int iY = GetAverageValueLocation().Y + GetAverageValueHeight() + 5;
            m_lblDCh.Location = new Point(iX, iY);
            _lblDChValue.Location = new Point(m_lblDCh.Location.X + m_lblDCh.Width, iY);
            m_lblMaxDCh.Location = new Point(iX, iY + m_lblDCh.Height);
            _lblND.Location = new Point(iX, m_lblMaxDCh.Location.Y + m_lblMaxDCh.Height);
        }

        #endregion

        private static ScalableLabel CreateLabel(string strName, Point location, int iWidth)
        {
            var label = new ScalableLabel();
            label.Anchor = AnchorStyles.None;
            label.BackColor = Color.Transparent;
            label.BorderColor = Color.Red;
            label.CausesValidation = false;
            label.Font = new Font("Arial", 9F);
            label.Location = location;
            label.Name = strName;
            label.PaintBorder = false;
            label.Size = new Size(iWidth, 16);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.AlraLioFontSize = AlraLio.UI.EFontSize.TEXT_NORMAL;
            label.AlraLioFontStyle = AlraLio.UI.EFontStyle.TEXT_NORMAL_BOLD;
            label.AlraLioFontType = AlraLio.UI.EFontType.TEXT;
            return label;
        }

        private void InitializeComponent()
        {
            this.m_lblDCh = CreateLabel("m_lblDCh", new Point(121, 118), 56);
            this._lblDChValue = CreateLabel("_lblDChValue", new Point(177, 118), 40);
            this.m_lblMaxDCh = CreateLabel("m_lblMaxDCh", new Point(121, 134), 96);
            this._lblND = CreateLabel("_lblND", new Point(121, 150), 96);
            this.SuspendLayout();
            this.Controls.Add(this.m_lblDCh);
            this.Controls.Add(this._lblDChValue);
            this.Controls.Add(this.m_lblMaxDCh);
            this.Controls.Add(this._lblND);
            this.Name = "PnlInsightInkInformationGrayBalance";
            this.ResumeLayout(false);
        }
    }
}
