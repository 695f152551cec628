// Replacement for the maker's ATSIICore.UI.Keys.ClassicTickPainter, written from this program's calls: the marks under
// the keys of the keys overview.
using System.Drawing;
using System.Globalization;
using AlraLio.UI.SeriesHolder;

namespace ATSIICore.UI.Keys
{
    /// <summary>A tick under every key, a longer one with the key number under every fifth key and the first.</summary>
    public class ClassicTickPainter : ATickPainter
    {
        public override int Height
        {
            get { return 18; }
        }

        public override void Draw(Graphics g, Rectangle area, int index)
        {
            int keyNumber = index + 1;
            int x = area.Left + area.Width / 2;
            bool labelled = keyNumber == 1 || keyNumber % 5 == 0;
            using (var pen = new Pen(Color.FromArgb(91, 91, 91)))
            {
                g.DrawLine(pen, x, area.Top, x, area.Top + (labelled ? 6 : 3));
            }
            if (labelled)
            {
                using (var font = new Font(FontFamily.GenericSansSerif, 7f))
                using (var format = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(keyNumber.ToString(CultureInfo.CurrentCulture), font, Brushes.Black,
                        new RectangleF(area.Left - 10, area.Top + 6, area.Width + 20, area.Height - 6), format);
                }
            }
        }
    }
}
