// Replacement for the maker's AlraLio.UI.TigerStudio.VerticalDivider, written from this program's
// calls: a control that draws a vertical line down its middle in its ForeColor.
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.TigerStudio
{
    public class VerticalDivider : UserControl
    {
        public VerticalDivider()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            ForeColor = Color.FromArgb(170, 170, 170);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor))
            {
                e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }
}
