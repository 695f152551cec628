// Replacement for the maker's ATSIICore.UI.PnlInkWellAndTarget, written from this program's calls: one ink of the
// targets toolbar, its colour and its target value.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI
{
    /// <summary>A swatch of the ink's colour above the target value (shown with the program's decimal precision).</summary>
    public class PnlInkWellAndTarget : ScalablePanel
    {
        private readonly Panel _swatch;
        private readonly ScalableLabel _lblTarget;

        public PnlInkWellAndTarget()
        {
            Size = new Size(60, 70);
            _swatch = new Panel
            {
                Location = new Point(10, 4),
                Size = new Size(40, 30),
                Anchor = AnchorStyles.Top,
                BorderStyle = BorderStyle.FixedSingle
            };
            _lblTarget = new ScalableLabel
            {
                Location = new Point(0, 38),
                Size = new Size(60, 28),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                BackColor = Color.Transparent
            };
            // Clicks on the parts count as clicks on the panel.
            _swatch.Click += (sender, e) => OnClick(e);
            _lblTarget.Click += (sender, e) => OnClick(e);
            Controls.Add(_swatch);
            Controls.Add(_lblTarget);
        }

        public Color InkColor
        {
            get { return _swatch.BackColor; }
            set { _swatch.BackColor = value; }
        }

        public void SetTargetValue(double dValue)
        {
            _lblTarget.Text = dValue.ToString("F" + AlraLio.Utility.Constants.DecimalPrecision, CultureInfo.CurrentCulture);
        }
    }
}
