// Replacement for the maker's AlraLio.UI.TigerStudio.NumericEditBox, written from this program's
// calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A number entry in a rounded frame. What the user types is taken when Enter is pressed or the
    /// box loses focus: a number is kept within MinValue and MaxValue, shown with DecimalPrecision
    /// decimals (none when DisplayValueAsInteger) and Suffix, and reported through
    /// NumericValueChanged when it differs from the value before; anything else restores the value.
    /// </summary>
    public class NumericEditBox : UserControl, IScalable
    {
        private static int s_iDecimalPrecision = 2;

        private readonly TextBox m_txtValue;
        private double m_dValue;
        private double m_dMinValue = double.MinValue;
        private double m_dMaxValue = double.MaxValue;
        private bool m_bDisplayValueAsInteger;
        private string m_strSuffix = string.Empty;
        private Color m_clrBorder = Color.FromArgb(170, 170, 170);
        private float m_fBorderWidth = 1f;
        private int m_iRoundCorners;

        /// <summary>Raised with the new value after the user entered one.</summary>
        public event Action<double> NumericValueChanged;

        public NumericEditBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            m_txtValue = new TextBox
            {
                BorderStyle = BorderStyle.None,
                TextAlign = HorizontalAlignment.Center,
                BackColor = Color.White,
            };
            m_txtValue.KeyDown += OnValueKeyDown;
            m_txtValue.Leave += (sender, e) => CommitText();
            Controls.Add(m_txtValue);
            Font = ScalableFontFactory.CreateFont(EFontType.Regular, EFontSize.Medium, EFontStyle.Regular);
            UpdateText();
        }

        /// <summary>Decimals shown by every number box that does not display integers.</summary>
        public static int DecimalPrecision
        {
            get { return s_iDecimalPrecision; }
            set { s_iDecimalPrecision = Math.Max(0, value); }
        }

        public double MinValue
        {
            get { return m_dMinValue; }
            set { m_dMinValue = value; }
        }

        public double MaxValue
        {
            get { return m_dMaxValue; }
            set { m_dMaxValue = value; }
        }

        public bool DisplayValueAsInteger
        {
            get { return m_bDisplayValueAsInteger; }
            set
            {
                m_bDisplayValueAsInteger = value;
                UpdateText();
            }
        }

        /// <summary>Text shown after the number (a unit).</summary>
        public string Suffix
        {
            get { return m_strSuffix; }
            set
            {
                m_strSuffix = value ?? string.Empty;
                UpdateText();
            }
        }

        /// <summary>The number as text, without the suffix; setting it sets the value.</summary>
        public string NumericTextValue
        {
            get { return FormatValue(m_dValue); }
            set
            {
                double dValue;
                if (TryParse(value, out dValue))
                {
                    SetValue(dValue);
                }
            }
        }

        public Color BorderColor
        {
            get { return m_clrBorder; }
            set
            {
                m_clrBorder = value;
                Invalidate();
            }
        }

        public float BorderWidth
        {
            get { return m_fBorderWidth; }
            set
            {
                m_fBorderWidth = value;
                Invalidate();
            }
        }

        /// <summary>Corner radius of the frame, in pixels.</summary>
        public int RoundCorners
        {
            get { return m_iRoundCorners; }
            set
            {
                m_iRoundCorners = value;
                Invalidate();
            }
        }

        public double GetValue()
        {
            return m_dValue;
        }

        /// <summary>Shows the value as given (no range check, no event).</summary>
        public void SetValue(double dValue)
        {
            m_dValue = dValue;
            UpdateText();
        }

        void IScalable.Scale()
        {
            ControlScaler.ScaleBounds(this);
            ControlScaler.ScaleFont(this);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_txtValue.Font = Font;
            LayoutText();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutText();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            m_txtValue.Enabled = Enabled;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float inset = Math.Max(1f, m_fBorderWidth);
            Rectangle frame = new Rectangle((int)(inset / 2), (int)(inset / 2),
                Math.Max(1, Width - (int)inset - 1), Math.Max(1, Height - (int)inset - 1));
            using (GraphicsPath path = ScalableButton.RoundedRectangle(frame, m_iRoundCorners / 2))
            using (Brush brush = new SolidBrush(m_txtValue.BackColor))
            using (Pen pen = new Pen(m_clrBorder, m_fBorderWidth))
            {
                e.Graphics.FillPath(brush, path);
                if (m_fBorderWidth > 0)
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        private void LayoutText()
        {
            int margin = Math.Max(2, m_iRoundCorners / 2);
            m_txtValue.Width = Math.Max(1, Width - 2 * margin);
            m_txtValue.Location = new Point(margin, Math.Max(0, (Height - m_txtValue.Height) / 2));
        }

        private void OnValueKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CommitText();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                UpdateText();
                e.SuppressKeyPress = true;
            }
        }

        private void CommitText()
        {
            string text = m_txtValue.Text;
            if (m_strSuffix.Length > 0 && text.EndsWith(m_strSuffix, StringComparison.Ordinal))
            {
                text = text.Substring(0, text.Length - m_strSuffix.Length);
            }
            double dValue;
            if (!TryParse(text, out dValue))
            {
                UpdateText();
                return;
            }
            dValue = Math.Max(m_dMinValue, Math.Min(m_dMaxValue, dValue));
            dValue = double.Parse(FormatValue(dValue), CultureInfo.CurrentCulture);
            bool changed = dValue != m_dValue;
            SetValue(dValue);
            Action<double> handler = NumericValueChanged;
            if (changed && handler != null)
            {
                handler(dValue);
            }
        }

        private static bool TryParse(string text, out double dValue)
        {
            text = (text ?? string.Empty).Trim();
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue) ||
                   double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
        }

        private string FormatValue(double dValue)
        {
            return dValue.ToString(m_bDisplayValueAsInteger ? "0" : "F" + s_iDecimalPrecision, CultureInfo.CurrentCulture);
        }

        private void UpdateText()
        {
            if (m_txtValue != null)
            {
                m_txtValue.Text = FormatValue(m_dValue) + m_strSuffix;
            }
        }
    }
}
