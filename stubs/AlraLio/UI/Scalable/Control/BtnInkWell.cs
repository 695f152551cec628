// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnInkWell, written from this program's
// calls: a ScalableButton drawn as an ink well, filled with InkColor.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// An ink well: a rounded swatch of InkColor with the colour's name on it (ShowInkWellLabel);
    /// a click selects and deselects it when AllowSelection is set, and a selected well has a
    /// heavy frame.
    /// </summary>
    public class BtnInkWell : ScalableButton
    {
        private Color m_clrInk = Color.White;
        private string m_strColorName = string.Empty;
        private bool m_bShowInkWellLabel = true;
        private bool m_bAllowSelection = true;

        public Color InkColor
        {
            get { return m_clrInk; }
            set
            {
                m_clrInk = value;
                Invalidate();
            }
        }

        public string ColorName
        {
            get { return m_strColorName; }
            set
            {
                m_strColorName = value ?? string.Empty;
                Invalidate();
            }
        }

        public bool ShowInkWellLabel
        {
            get { return m_bShowInkWellLabel; }
            set
            {
                m_bShowInkWellLabel = value;
                Invalidate();
            }
        }

        /// <summary>A click toggles Selected while true.</summary>
        public bool AllowSelection
        {
            get { return m_bAllowSelection; }
            set { m_bAllowSelection = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (m_bAllowSelection)
            {
                Selected = !Selected;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.Clear(BackColor.A < 255 && Parent != null ? Parent.BackColor : BackColor);
            if (BackgroundImage != null)
            {
                g.DrawImage(BackgroundImage, ClientRectangle);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle well = new Rectangle(2, 2, Math.Max(1, Width - 5), Math.Max(1, Height - 5));
            Color ink = Enabled && !InActive ? m_clrInk : ControlPaint.Light(m_clrInk, 0.6f);
            using (GraphicsPath path = RoundedRectangle(well, 6))
            using (Brush brush = new SolidBrush(ink))
            using (Pen pen = Selected ? new Pen(Color.FromArgb(0, 122, 204), 3f) : new Pen(Color.FromArgb(120, 120, 120)))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            string label = m_bShowInkWellLabel ? (string.IsNullOrEmpty(m_strColorName) ? Text : m_strColorName) : Text;
            if (string.IsNullOrEmpty(label))
            {
                return;
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis |
                (TextVerticalCentered ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top) |
                (TextCentered ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            Rectangle area = TextCentered ? well : new Rectangle(well.X + TextXOffset, well.Y, Math.Max(1, well.Width - TextXOffset), well.Height);
            TextRenderer.DrawText(g, label, Font, area, ColorUtil.GetBestTextColorFor(ink), flags);
        }
    }
}
