// Replacement for the maker's AlraLio.Utility.Printing.ControlPrinter, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace AlraLio.Utility.Printing
{
    /// <summary>
    /// Prints what a control shows, scaled to fit the page of the default printer. A print keeps
    /// its image and document only while it runs, so disposing the printer has nothing to free.
    /// </summary>
    public class ControlPrinter : IDisposable
    {
        /// <summary>Prints on a landscape page.</summary>
        public void PrintFitToPage(Control control)
        {
            PrintFitToPage(control, true);
        }

        public void PrintFitToPage(Control control, bool landscape)
        {
            using (Bitmap image = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            using (PrintDocument document = new PrintDocument())
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    Paint(control, graphics);
                }
                document.DefaultPageSettings.Landscape = landscape;
                document.PrintPage += (sender, e) =>
                {
                    Rectangle bounds = e.MarginBounds;
                    double scale = Math.Min((double)bounds.Width / image.Width, (double)bounds.Height / image.Height);
                    int width = (int)(image.Width * scale);
                    int height = (int)(image.Height * scale);
                    e.Graphics.DrawImage(image, bounds.Left + (bounds.Width - width) / 2, bounds.Top + (bounds.Height - height) / 2, width, height);
                    e.HasMorePages = false;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Paints the control and, over it, its visible children, each on a graphics of its own as
        /// the screen shows them (Mono's DrawToBitmap paints the control alone, without its children).
        /// </summary>
        private static void Paint(Control control, Graphics graphics)
        {
            GraphicsState state = graphics.Save();
            PaintEventArgs e = new PaintEventArgs(graphics, new Rectangle(0, 0, control.Width, control.Height));
            const BindingFlags Protected = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(Control).GetMethod("OnPaintBackground", Protected).Invoke(control, new object[] { e });
            typeof(Control).GetMethod("OnPaint", Protected).Invoke(control, new object[] { e });
            graphics.Restore(state);
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible && child.Width > 0 && child.Height > 0)
                {
                    using (Bitmap image = new Bitmap(child.Width, child.Height))
                    {
                        using (Graphics childGraphics = Graphics.FromImage(image))
                        {
                            Paint(child, childGraphics);
                        }
                        graphics.DrawImage(image, child.Left, child.Top, child.Width, child.Height);
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
