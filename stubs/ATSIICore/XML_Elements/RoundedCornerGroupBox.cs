// Replacement for the maker's ATSIICore.XML_Elements.RoundedCornerGroupBox, written from this program's calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ATSIICore.XML_Elements
{
    /// <summary>
    /// A panel that groups controls on a background with rounded corners.
    /// </summary>
    public class RoundedCornerGroupBox : UserControl
    {
        private int _roundCorners;

        public RoundedCornerGroupBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Radius of the corners in pixels.
        /// </summary>
        public int RoundCorners
        {
            get { return _roundCorners; }
            set
            {
                _roundCorners = value < 0 ? 0 : value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color outside = Parent != null ? Parent.BackColor : SystemColors.Control;
            e.Graphics.Clear(outside);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = CreatePath(bounds, _roundCorners))
            using (var brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(brush, path);
            }
        }

        private static GraphicsPath CreatePath(Rectangle bounds, int radius)
        {
            var path = new GraphicsPath();
            int diameter = System.Math.Min(radius * 2, System.Math.Min(bounds.Width, bounds.Height));
            if (diameter <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
