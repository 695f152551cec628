/*
 * Shows extra ink figures below the value area that the base panel lays out: a neutral density
 * target line, a caption with its value beside it, and a second caption below. Callers set the
 * four texts through write-only properties, each routed through ExecuteOnCreateThread. SetHeight
 * lets the base panel lay itself out first and then places the four labels relative to the average
 * value it positioned, so the locations given at construction are only starting points.
 */
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using AlraLio.Utility;

namespace ATSII.Graphs.UI
{
    /// <summary>
    /// Ink information of a G7 graph (delta L* of the gray tints): the median delta L* of the last
    /// G7 summary in place of the average, with the neutral density target above it.
    /// </summary>
    public class PnlInsightInkInformationG7 : PnlInsightInkInformation
    {
        #region Attributes

        /// <summary>
        /// All four labels are 16 px high from CreateLabel, and SetHeight relies on those heights
        /// to stack the rows.
        /// </summary>
        private ScalableLabel _lblNeutralDensityVisualTarget;
        private ScalableLabel _lblAverageDLCaption;
        private ScalableLabel _lblAverageDL;
        private ScalableLabel _lblMaxDLCaption;

        #endregion

        #region Constructor

        public PnlInsightInkInformationG7()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The median delta L* shown.
        /// </summary>
        public string AverageDL
        {
            // Write-only: the text cannot be read back through the panel, and it is set inside the
            // delegate handed to ExecuteOnCreateThread rather than directly.
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblAverageDL.Text = value; }); }
        }

        public string AverageDLLabel
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblAverageDLCaption.Text = value; }); }
        }

        public string MaxDLLabel
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblMaxDLCaption.Text = value; }); }
        }

        /// <summary>
        /// The neutral density target of the tint, with its abbreviation.
        /// </summary>
        public string NeutralDensityVisualTarget
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, delegate { _lblNeutralDensityVisualTarget.Text = value; }); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The base layout must run first, because the average symbol and value positions read
        /// below come from it.
        /// </summary>
        public override void SetHeight(int iNewHeight)
        {
            base.SetHeight(iNewHeight);

            // The G7 values stack below the average value, 5 px apart.
            int iX = GetAverageSymbolLocation().X;
            // Example: an average value at Y 80 that is 30 px high gives iY 115, so the target
            // line sits at 115, the caption row at 131 and the second caption at 147.
            int iY = GetAverageValueLocation().Y + GetAverageValueHeight() + 5;
            _lblNeutralDensityVisualTarget.Location = new Point(iX, iY);
            _lblAverageDLCaption.Location = new Point(iX, iY + _lblNeutralDensityVisualTarget.Height);
            // The value shares the caption's row and starts at its right edge, x + 56 with the
            // initial width.
            _lblAverageDL.Location = new Point(_lblAverageDLCaption.Location.X + _lblAverageDLCaption.Width, _lblAverageDLCaption.Location.Y);
            _lblMaxDLCaption.Location = new Point(iX, _lblAverageDLCaption.Location.Y + _lblAverageDLCaption.Height);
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

        /// <summary>
        /// The labels are built before SuspendLayout, and their locations here are replaced on the
        /// next SetHeight; ResumeLayout(false) leaves the pending layout to run later instead of
        /// forcing it now.
        /// </summary>
        private void InitializeComponent()
        {
            this._lblNeutralDensityVisualTarget = CreateLabel("_lblNeutralDensityVisualTarget", new Point(121, 118), 96);
            this._lblAverageDLCaption = CreateLabel("_lblAverageDLCaption", new Point(121, 134), 56);
            this._lblAverageDL = CreateLabel("_lblAverageDL", new Point(177, 134), 40);
            this._lblMaxDLCaption = CreateLabel("_lblMaxDLCaption", new Point(121, 150), 96);
            this.SuspendLayout();
            this.Controls.Add(this._lblNeutralDensityVisualTarget);
            this.Controls.Add(this._lblAverageDLCaption);
            this.Controls.Add(this._lblAverageDL);
            this.Controls.Add(this._lblMaxDLCaption);
            this.Name = "PnlInsightInkInformationG7";
            this.ResumeLayout(false);
        }
    }
}
