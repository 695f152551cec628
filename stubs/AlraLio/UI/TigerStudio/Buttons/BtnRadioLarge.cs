// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnRadioLarge, written from this
// program's calls: a ScalableButton that differs from it only in look (a radio disc, filled while
// Selected, before the text).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI.TigerStudio.Buttons
{
    public class BtnRadioLarge : ScalableButton
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.Clear(BackColor.A < 255 && Parent != null ? Parent.BackColor : BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int diameter = Math.Max(4, Math.Min(Height - 4, (int)(Height * 0.7)));
            Rectangle disc = new Rectangle(2, (Height - diameter) / 2, diameter, diameter);
            Color line = Enabled ? Color.FromArgb(60, 70, 80) : Color.FromArgb(150, 150, 150);
            using (Brush white = new SolidBrush(Color.White))
            using (Pen pen = new Pen(line, 2f))
            {
                g.FillEllipse(white, disc);
                g.DrawEllipse(pen, disc);
            }
            if (Selected)
            {
                Rectangle dot = Rectangle.Inflate(disc, -diameter / 4, -diameter / 4);
                using (Brush brush = new SolidBrush(Color.FromArgb(0, 122, 204)))
                {
                    g.FillEllipse(brush, dot);
                }
            }
            Rectangle textArea = new Rectangle(disc.Right + diameter / 3, 0, Math.Max(1, Width - disc.Right - diameter / 3), Height);
            TextRenderer.DrawText(g, Text, Font, textArea, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
        }
    }
}
