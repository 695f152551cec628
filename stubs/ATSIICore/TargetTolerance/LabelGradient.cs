// Replacement for the maker's ATSIICore.TargetTolerance.LabelGradient, written from this program's calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// A label drawn with a vertical gradient from gradientColorOne to white, a 3D border and its
    /// text aligned as TextAlign says.
    /// </summary>
    public class LabelGradient : Control
    {
        /// <summary>
        /// Setting BorderStyle, TextAlign or Text repaints the control, which draws nothing of its
        /// own while its client area has zero width or height; text wraps at word breaks, and
        /// MiddleCenter, like any alignment not listed in the switch, centres it both ways.
        /// </summary>
        protected Color gradientColorOne = Color.LightSteelBlue;
        private Border3DStyle m_borderStyle = Border3DStyle.Flat;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        public LabelGradient()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Border3DStyle BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
            set { m_textAlign = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            if (rect.Width > 0 && rect.Height > 0)
            {
                using (var brush = new LinearGradientBrush(rect, gradientColorOne, Color.White, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                ControlPaint.DrawBorder3D(e.Graphics, rect, m_borderStyle);
                TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor, ToTextFormat(m_textAlign));
            }
            base.OnPaint(e);
        }

        private static TextFormatFlags ToTextFormat(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            switch (align)
            {
                case ContentAlignment.TopLeft: return flags | TextFormatFlags.Top | TextFormatFlags.Left;
                case ContentAlignment.TopCenter: return flags | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight: return flags | TextFormatFlags.Top | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case ContentAlignment.MiddleRight: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.BottomLeft: return flags | TextFormatFlags.Bottom | TextFormatFlags.Left;
                case ContentAlignment.BottomCenter: return flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomRight: return flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
                default: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            }
        }
    }
}
