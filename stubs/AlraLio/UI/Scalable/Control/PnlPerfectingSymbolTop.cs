// Replacement for the maker's AlraLio.UI.Scalable.Control.PnlPerfectingSymbolTop, written from this
// program's calls: the symbol of the top side of a perfected sheet, a sheet whose upper half is
// shaded (unless its designer code gave it pictures).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    public class PnlPerfectingSymbolTop : ScalablePanel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if ((Selected ? BackGroundImageSelected : BackGroundImageUnSelected) != null)
            {
                return;
            }
            int width = Math.Max(4, Math.Min(Width, Height * 3 / 4) - 2);
            int height = Math.Max(4, Height - 2);
            Rectangle sheet = new Rectangle((Width - width) / 2, 1, width, height);
            using (Brush paper = new SolidBrush(Color.White))
            using (Brush top = new SolidBrush(Color.FromArgb(0, 122, 204)))
            using (Pen pen = new Pen(Color.FromArgb(91, 91, 91)))
            {
                e.Graphics.FillRectangle(paper, sheet);
                e.Graphics.FillRectangle(top, sheet.X, sheet.Y, sheet.Width, sheet.Height / 2);
                e.Graphics.DrawRectangle(pen, sheet);
            }
        }
    }
}
