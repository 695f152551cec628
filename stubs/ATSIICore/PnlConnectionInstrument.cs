// Replacement for the maker's ATSIICore.PnlConnectionInstrument, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;
using ATSIICore.Connection.Handheld;

namespace ATSIICore
{
    /// <summary>The instrument connection button: shows whether the instrument is connected (and through what); a click asks to connect.</summary>
    public class PnlConnectionInstrument : ScalablePanel
    {
        public event EventHandler ePanelClicked;

        private bool m_bConnected;
        private EConnectionType m_eConnectionType = EConnectionType.Unknown;

        public PnlConnectionInstrument()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Hand;
        }

        public bool Connected
        {
            get { return m_bConnected; }
            set
            {
                m_bConnected = value;
                Invalidate();
            }
        }

        public EConnectionType HandheldConnectionType
        {
            get { return m_eConnectionType; }
            set
            {
                m_eConnectionType = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Enabled && ePanelClicked != null)
            {
                ePanelClicked(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ConnectionPainter.Paint(e.Graphics, ClientRectangle, Font, Enabled, m_bConnected, "Instrument");
        }
    }

    /// <summary>Draws a connection button: a light (green connected, red not) and a caption.</summary>
    internal static class ConnectionPainter
    {
        public static void Paint(Graphics g, Rectangle rect, Font font, bool bEnabled, bool bConnected, string strCaption)
        {
            int iLight = Math.Max(6, Math.Min(rect.Height, rect.Width) / 3);
            Color light = !bEnabled ? Color.Gray : (bConnected ? Color.LimeGreen : Color.Red);
            using (Brush brush = new SolidBrush(light))
            {
                g.FillEllipse(brush, rect.X + 4, rect.Y + (rect.Height - iLight) / 2, iLight, iLight);
            }
            Rectangle text = new Rectangle(rect.X + iLight + 8, rect.Y, Math.Max(1, rect.Width - iLight - 8), rect.Height);
            TextRenderer.DrawText(g, strCaption, font, text, bEnabled ? Color.Black : Color.Gray,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
