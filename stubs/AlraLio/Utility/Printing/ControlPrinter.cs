// Replacement for the maker's AlraLio.Utility.Printing.ControlPrinter, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace AlraLio.Utility.Printing
{
    /// <summary>
    /// Prints what a control shows, scaled to fit the page of the default printer. It holds the
    /// print document (with the printer settings) until it is disposed.
    /// </summary>
    public class ControlPrinter : IDisposable
    {
        private PrintDocument m_document;

        /// <summary>Prints on a landscape page.</summary>
        public void PrintFitToPage(Control control)
        {
            PrintFitToPage(control, true);
        }

        public void PrintFitToPage(Control control, bool landscape)
        {
            if (m_document == null)
            {
                m_document = new PrintDocument();
            }
            using (Bitmap image = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
            {
                control.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
                m_document.DefaultPageSettings.Landscape = landscape;
                PrintPageEventHandler printPage = (sender, e) =>
                {
                    Rectangle bounds = e.MarginBounds;
                    double scale = Math.Min((double)bounds.Width / image.Width, (double)bounds.Height / image.Height);
                    int width = (int)(image.Width * scale);
                    int height = (int)(image.Height * scale);
                    e.Graphics.DrawImage(image, bounds.Left + (bounds.Width - width) / 2, bounds.Top + (bounds.Height - height) / 2, width, height);
                    e.HasMorePages = false;
                };
                m_document.PrintPage += printPage;
                try
                {
                    m_document.Print();
                }
                finally
                {
                    m_document.PrintPage -= printPage;
                }
            }
        }

        public void Dispose()
        {
            if (m_document != null)
            {
                m_document.Dispose();
                m_document = null;
            }
        }
    }
}
