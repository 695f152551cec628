// Replacement for the maker's ATSIICore.Icons.IconFactory, written from this program's calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ATSIICore.Icons
{
    /// <summary>
    /// Makes the program's window icon: a colour bar of cyan, magenta, yellow and black patches.
    /// </summary>
    public class IconFactory
    {
        public Icon GetPressToolIcon()
        {
            using (var bitmap = new Bitmap(32, 32))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    graphics.Clear(Color.Transparent);
                    Color[] inks = { Color.Cyan, Color.Magenta, Color.Yellow, Color.Black };
                    for (int i = 0; i < inks.Length; i++)
                    {
                        using (var brush = new SolidBrush(inks[i]))
                        {
                            graphics.FillRectangle(brush, 2 + i * 7, 9, 7, 14);
                        }
                    }
                    graphics.DrawRectangle(Pens.DimGray, 1, 8, 29, 15);
                }
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
