// Replacement for the maker's AlraLio.UI.Scalable.Control.PnlGraphExpansionArrow, written from this
// program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A small arrow that points up or down (SetArrowToUp, SetArrowToDown), drawn in the colour that
    /// reads best on the background it sits on; a click raises OnArrowClicked.
    /// </summary>
    public class PnlGraphExpansionArrow : ScalablePanel
    {
        public delegate void OnArrowClickedDelegate(object sender, EventArgs e);

        private bool m_bDown = true;
        private Color m_clrArrow = Color.Black;

        public event OnArrowClickedDelegate OnArrowClicked;

        public PnlGraphExpansionArrow()
        {
            BackColor = Color.Transparent;
        }

        /// <summary>True while the arrow points down.</summary>
        public bool GraphArrowDirectionDown
        {
            get { return m_bDown; }
        }

        public void SetArrowToUp()
        {
            m_bDown = false;
            Invalidate();
        }

        public void SetArrowToDown()
        {
            m_bDown = true;
            Invalidate();
        }

        /// <summary>Draws the arrow in the colour that reads best on this background.</summary>
        public void DisplayArrowForBackgroundColor(Color clrBackground)
        {
            m_clrArrow = ColorUtil.GetBestTextColorFor(clrBackground);
            Invalidate();
        }

        /// <summary>A click raises OnArrowClicked in place of Click, so a form listening to both acts once.</summary>
        protected override void OnClick(EventArgs e)
        {
            OnArrowClickedDelegate handler = OnArrowClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Max(4, Math.Min(Width, Height) - 4);
            float left = (Width - size) / 2f;
            float top = (Height - size / 2f) / 2f;
            PointF[] arrow = m_bDown
                ? new[] { new PointF(left, top), new PointF(left + size, top), new PointF(left + size / 2f, top + size / 2f) }
                : new[] { new PointF(left, top + size / 2f), new PointF(left + size, top + size / 2f), new PointF(left + size / 2f, top) };
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(m_clrArrow))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
