// Stand-in for the Dundas charting control: a control that keeps its chart areas and series and draws them plainly (axes, titles, lines, markers, legend) with GDI+.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] s_pastel =
        {
            Color.SkyBlue, Color.LimeGreen, Color.MediumOrchid, Color.LightCoral, Color.SteelBlue, Color.YellowGreen, Color.Turquoise, Color.HotPink,
        };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas.Changed = Invalidate;
            Series.Changed = Invalidate;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        public SeriesCollection Series { get; } = new SeriesCollection();

        /// <summary>Kept as given (a data-binding string in the designer).</summary>
        public string ChartData { get; set; }

        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            if (ChartAreas.Count == 0)
                return;
            // Only the first chart area is drawn, and it fills the whole control. The charting
            // control this imitates lays out and draws every area in the collection.
            ChartArea area = ChartAreas[0];

            double xMin, xMax, yMin, yMax;
            Range(area.AxisX, true, out xMin, out xMax);
            Range(area.AxisY, false, out yMin, out yMax);

            Font font = Font ?? SystemFonts.DefaultFont;
            int legendWidth = Series.Count > 0 ? 120 : 0;
            Rectangle plot = new Rectangle(50, 10, Math.Max(10, Width - 70 - legendWidth), Math.Max(10, Height - 50));
            using (Brush plotBrush = new SolidBrush(Color.White))
                g.FillRectangle(plotBrush, plot);
            Func<double, float> px = v => (float)(plot.Left + (v - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = v => (float)(plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height);

            DrawAxis(g, font, area.AxisX, xMin, xMax, v => new PointF(px(v), plot.Bottom), true);
            DrawAxis(g, font, area.AxisY, yMin, yMax, v => new PointF(plot.Left, py(v)), false);
            g.DrawRectangle(Pens.Black, plot);
            if (!string.IsNullOrEmpty(area.AxisX.Title))
                g.DrawString(area.AxisX.Title, font, Brushes.Black, plot.Left + plot.Width / 2f - g.MeasureString(area.AxisX.Title, font).Width / 2, plot.Bottom + font.Height + 4);
            if (!string.IsNullOrEmpty(area.AxisY.Title))
                g.DrawString(area.AxisY.Title, font, Brushes.Black, 2, plot.Top);

            Region clip = g.Clip;
            g.SetClip(plot);
            for (int s = 0; s < Series.Count; s++)
            {
                Series series = Series[s];
                PointF[] points = series.Points.Points.ConvertAll(p => new PointF(px(p.X), py(p.Y))).ToArray();
                // Palette is stored but never read. Series colours always come from the fixed
                // s_pastel list in series order, whereas the charting control colours series from
                // the chosen palette.
                Color color = s_pastel[s % s_pastel.Length];
                if (points.Length > 1)
                {
                    using (Pen pen = new Pen(color, Math.Max(1, series.BorderWidth)))
                    {
                        // Only "Spline" is told apart. Every other chart type, such as columns,
                        // bars or pies, is drawn here as a polyline, while the charting control
                        // draws each type in its own form.
                        if (series.ChartType == "Spline")
                            g.DrawCurve(pen, points);
                        else
                            g.DrawLines(pen, points);
                    }
                }
                if (series.MarkerStyle.HasValue)
                {
                    using (Brush brush = new SolidBrush(color))
                    using (Pen border = new Pen(series.MarkerBorderColor.IsEmpty ? color : series.MarkerBorderColor))
                    {
                        foreach (PointF point in points)
                            DrawMarker(g, brush, border, series.MarkerStyle.Value, point);
                    }
                }
            }
            g.Clip = clip;

            float legendY = plot.Top;
            for (int s = 0; s < Series.Count; s++)
            {
                using (Brush brush = new SolidBrush(s_pastel[s % s_pastel.Length]))
                    g.FillRectangle(brush, plot.Right + 8, legendY + 3, 10, 10);
                g.DrawString(Series[s].Name ?? "", font, Brushes.Black, plot.Right + 22, legendY);
                legendY += font.Height + 4;
            }
        }

        private static void DrawMarker(Graphics g, Brush brush, Pen border, MarkerStyle style, PointF p)
        {
            const float r = 4;
            // Diamond is the only distinct marker shape. Every other style, such as Circle,
            // Triangle or Cross, comes out as a square with a half-side of 4 pixels, unlike the
            // charting control, which draws each style as named.
            PointF[] shape = style == MarkerStyle.Diamond
                ? new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) }
                : new[] { new PointF(p.X - r, p.Y - r), new PointF(p.X + r, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) };
            g.FillPolygon(brush, shape);
            g.DrawPolygon(border, shape);
        }

        private static void DrawAxis(Graphics g, Font font, Axis axis, double min, double max, Func<double, PointF> at, bool isX)
        {
            double step = NiceStep(max - min);
            for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
            {
                PointF p = at(v);
                string label = Math.Abs(v) < 1e-9 ? "0" : v.ToString("0.##");
                SizeF size = g.MeasureString(label, font);
                if (isX)
                {
                    if (axis.MajorTickMark.Style != TickMarkStyle.None)
                        g.DrawLine(Pens.Black, p.X, p.Y, p.X, p.Y + 4);
                    g.DrawString(label, font, Brushes.Black, p.X - size.Width / 2, p.Y + 2);
                }
                else
                {
                    if (axis.MajorTickMark.Style != TickMarkStyle.None)
                        g.DrawLine(Pens.Black, p.X - 4, p.Y, p.X, p.Y);
                    g.DrawString(label, font, Brushes.Black, p.X - size.Width - 2, p.Y - size.Height / 2);
                }
            }
        }

        /// <summary>The axis range: Minimum/Maximum where set, else from the points of all series (the value axis from zero when StartFromZero).</summary>
        private void Range(Axis axis, bool isX, out double min, out double max)
        {
            double dataMin = double.MaxValue, dataMax = double.MinValue;
            foreach (Series series in Series)
                foreach (PointF p in series.Points.Points)
                {
                    double v = isX ? p.X : p.Y;
                    dataMin = Math.Min(dataMin, v);
                    dataMax = Math.Max(dataMax, v);
                }
            if (dataMin > dataMax)
            {
                dataMin = 0;
                dataMax = 1;
            }
            if (axis.StartFromZero && !isX)
            {
                dataMin = Math.Min(dataMin, 0);
                dataMax = Math.Max(dataMax, 0);
            }
            if (axis.Margin && dataMax > dataMin)
            {
                double step = NiceStep(dataMax - dataMin);
                dataMin = Math.Floor(dataMin / step) * step;
                dataMax = Math.Ceiling(dataMax / step) * step;
            }
            min = double.IsNaN(axis.Minimum) ? dataMin : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? dataMax : axis.Maximum;
            if (max - min < 1e-9)
            {
                min -= 1;
                max += 1;
            }
        }

        private static double NiceStep(double span)
        {
            double raw = span / 8;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            foreach (double n in new[] { 1.0, 2, 5, 10 })
            {
                if (n * magnitude >= raw)
                    return n * magnitude;
            }
            return 10 * magnitude;
        }
    }
}
