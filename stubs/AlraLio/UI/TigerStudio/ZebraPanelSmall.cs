// Replacement for the maker's AlraLio.UI.TigerStudio.ZebraPanelSmall, written from this program's
// calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio
{
    /// <summary>
    /// A panel striped in rows of two colours, as behind a small table; StartOddColor makes the
    /// first row the grey one.
    /// </summary>
    public class ZebraPanelSmall : ScalablePanel
    {
        private const int ROW_HEIGHT = 28;
        private static readonly Color OddColor = Color.FromArgb(235, 238, 241);

        private bool m_bStartOddColor;

        public bool StartOddColor
        {
            get { return m_bStartOddColor; }
            set
            {
                m_bStartOddColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            int rowHeight = Math.Max(1, (int)(ROW_HEIGHT * ScreenResolution.GetScaleFactorY()));
            using (Brush odd = new SolidBrush(OddColor))
            {
                for (int row = 0; row * rowHeight < Height; row++)
                {
                    bool isOdd = (row % 2 == 0) == m_bStartOddColor;
                    if (isOdd)
                    {
                        e.Graphics.FillRectangle(odd, 0, row * rowHeight, Width, rowHeight);
                    }
                }
            }
        }
    }
}
