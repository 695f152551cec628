// Replacement for the maker's AlraLio.UI.PnlGDIInkWells, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLio.UI.Scalable.Control;

namespace AlraLio.UI
{
    /// <summary>
    /// A row of ink wells drawn side by side (8, 12 or 16 of them, InitializeInkWells): each well is
    /// filled with its ink's colour, drawn as an empty outline when it holds no ink, and left out
    /// while it is hidden. Wells are numbered from 0.
    /// </summary>
    public class PnlGDIInkWells : ScalablePanel
    {
        private sealed class InkWell
        {
            public Color Color = Color.White;
            public bool Visible = true;
            public bool Empty = true;
        }

        private readonly List<InkWell> m_inkWells = new List<InkWell>();

        public PnlGDIInkWells()
        {
            BackColor = Color.Transparent;
        }

        /// <summary>Makes the given number of wells, all visible and empty.</summary>
        public void InitializeInkWells(EInkWellAmount amount)
        {
            m_inkWells.Clear();
            for (int i = 0; i < (int)amount; i++)
            {
                m_inkWells.Add(new InkWell());
            }
            Invalidate();
        }

        public void SetInkWellColor(int iIndex, Color color)
        {
            InkWell inkWell = GetInkWell(iIndex);
            if (inkWell != null)
            {
                inkWell.Color = color;
                Invalidate();
            }
        }

        public void SetInkWellVisible(int iIndex, bool bVisible)
        {
            InkWell inkWell = GetInkWell(iIndex);
            if (inkWell != null)
            {
                inkWell.Visible = bVisible;
                Invalidate();
            }
        }

        public void SetInkWellEmpty(int iIndex, bool bEmpty)
        {
            InkWell inkWell = GetInkWell(iIndex);
            if (inkWell != null)
            {
                inkWell.Empty = bEmpty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_inkWells.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float pitch = (float)Width / m_inkWells.Count;
            float size = Math.Max(2f, Math.Min(pitch - 2f, Height - 2f));
            float top = (Height - size) / 2f;
            using (Pen outline = new Pen(Color.FromArgb(91, 91, 91)))
            {
                for (int i = 0; i < m_inkWells.Count; i++)
                {
                    InkWell inkWell = m_inkWells[i];
                    if (!inkWell.Visible)
                    {
                        continue;
                    }
                    RectangleF well = new RectangleF(i * pitch + (pitch - size) / 2f, top, size, size);
                    if (!inkWell.Empty)
                    {
                        using (Brush brush = new SolidBrush(inkWell.Color))
                        {
                            g.FillEllipse(brush, well);
                        }
                    }
                    g.DrawEllipse(outline, well.X, well.Y, well.Width, well.Height);
                }
            }
        }

        private InkWell GetInkWell(int iIndex)
        {
            return iIndex >= 0 && iIndex < m_inkWells.Count ? m_inkWells[iIndex] : null;
        }
    }
}
