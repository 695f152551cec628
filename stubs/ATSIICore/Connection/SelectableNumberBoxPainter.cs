// Replacement for the maker's ATSIICore.Connection.SelectableNumberBoxPainter, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.UI;
using AlraLio.UI.SeriesHolder;

namespace ATSIICore.Connection
{
    /// <summary>
    /// Draws each element of a series as a box with its number (one-based); the boxes of the
    /// current selection are highlighted.
    /// </summary>
    public class SelectableNumberBoxPainter : APainter
    {
        private static readonly Color SelectedBackColor = Color.FromArgb(40, 81, 102);
        private static readonly Color BackColor = Color.FromArgb(196, 204, 210);

        private readonly OneStepSelectorBusinessLogic _selector;

        public SelectableNumberBoxPainter(OneStepSelectorBusinessLogic selector)
        {
            _selector = selector;
        }

        public override Type GetWeightedObjectType()
        {
            return typeof(WeightedObjectWithIndex);
        }

        public override void DrawImpl(PanelObjectContainer poc, Graphics g)
        {
            Size size = ((Control)poc).Size;
            int index = ((WeightedObjectWithIndex)poc.GetWeightedObject()).GetIndex();
            bool selected = _selector != null && index >= _selector.GetStartSelection() && index <= _selector.GetEndSelection();
            using (var brush = new SolidBrush(selected ? SelectedBackColor : BackColor))
            {
                g.FillRectangle(brush, 0, 0, size.Width, size.Height);
            }
            PainterUtility.PaintString((index + 1).ToString(), selected ? Color.White : Color.Black,
                new Rectangle(Point.Empty, size), EFontSize.ELARGESIZE, g);
            using (var pen = new Pen(Color.Black))
            {
                g.DrawRectangle(pen, 0, 0, size.Width - 1, size.Height - 1);
            }
        }
    }
}
