// Replacement for the maker's AlraLio.Utility.Printing.ControlPrinter, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Printing;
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
                control.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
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

        public void Dispose()
        {
        }
    }
}
