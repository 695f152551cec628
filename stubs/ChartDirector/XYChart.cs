// Stand-in for the ChartDirector renderer: an XY chart that keeps the layers, axes and texts it is given and draws them plainly with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace ChartDirector
{
    public class XYChart
    {
        private readonly int m_width;
        private readonly int m_height;
        private readonly Axis m_xAxis = new Axis();
        private readonly Axis m_yAxis = new Axis();
        private readonly List<Layer> m_layers = new List<Layer>();
        private readonly List<KeyValuePair<Point, string>> m_texts = new List<KeyValuePair<Point, string>>();
        private int m_background = 0xffffff;
        private bool m_axesAtOrigin;
        private bool m_symmetric;
        private string m_title;
        private string m_titleFont = "Arial";
        private double m_titleSize = 12;
        private int m_titleColor, m_titleBackground = Chart.Transparent;
        private PlotArea m_plotArea;
        private LegendBox m_legend;

        public XYChart(int width, int height)
        {
            m_width = Math.Max(1, width);
            m_height = Math.Max(1, height);
            m_plotArea = new PlotArea { X = 0, Y = 0, Width = m_width, Height = m_height, BackgroundColor = Chart.Transparent, EdgeColor = -1, HGridColor = -1, VGridColor = -1 };
        }

        public void setBackground(int color)
        {
            m_background = color;
        }

        public void setAxisAtOrigin(int originMode, int symmetryMode)
        {
            m_axesAtOrigin = originMode == Chart.XYAxisAtOrigin;
            m_symmetric = symmetryMode == Chart.XYAxisSymmetric;
        }

        /// <summary>
        /// The alignment is ignored and nothing is returned, unlike ChartDirector, whose addTitle
        /// places the title by alignment and returns a TextBox; here the title is always centred
        /// across the top.
        /// </summary>
        public void addTitle(int alignment, string text, string font, double fontSize, int fontColor, int bgColor)
        {
            m_title = text;
            m_titleFont = font;
            m_titleSize = fontSize;
            m_titleColor = fontColor;
            m_titleBackground = bgColor;
        }

        public PlotArea setPlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor, int vGridColor)
        {
            // The altBgColor argument is dropped, so the plot area never gets the alternating
            // background bands that ChartDirector draws with it.
            m_plotArea = new PlotArea { X = x, Y = y, Width = Math.Max(1, width), Height = Math.Max(1, height), BackgroundColor = bgColor, EdgeColor = edgeColor, HGridColor = hGridColor, VGridColor = vGridColor };
            return m_plotArea;
        }

        public Axis xAxis()
        {
            return m_xAxis;
        }

        public Axis yAxis()
        {
            return m_yAxis;
        }

        public LegendBox addLegend(int x, int y, bool vertical, string font, double fontSize)
        {
            m_legend = new LegendBox { X = x, Y = y, Vertical = vertical, Font = font, FontSize = fontSize };
            return m_legend;
        }

        public LegendBox getLegend()
        {
            return m_legend;
        }

        /// <summary>The stand-in fills with one colour: the middle of the two.</summary>
        public int linearGradientColor(int startX, int startY, int endX, int endY, int startColor, int endColor)
        {
            int r = (((startColor >> 16) & 0xff) + ((endColor >> 16) & 0xff)) / 2;
            int g = (((startColor >> 8) & 0xff) + ((endColor >> 8) & 0xff)) / 2;
            int b = ((startColor & 0xff) + (endColor & 0xff)) / 2;
            return (r << 16) | (g << 8) | b;
        }

        public SplineLayer addSplineLayer(double[] data, int color)
        {
            return addSplineLayer(data, color, null);
        }

        public SplineLayer addSplineLayer(double[] data, int color, string name)
        {
            return Add(new SplineLayer(), data, color, name);
        }

        public LineLayer addLineLayer(double[] data, int color)
        {
            return Add(new LineLayer(), data, color, null);
        }

        /// <summary>
        /// ChartDirector returns the new ScatterLayer from addScatterLayer; this stub returns
        /// nothing.
        /// </summary>
        public void addScatterLayer(double[] xData, double[] yData, string name, int symbol, int symbolSize, int fillColor)
        {
            ScatterLayer layer = Add(new ScatterLayer(), yData, fillColor, name);
            layer.setXData(xData);
            layer.getDataSet(0).setDataSymbol(symbol, symbolSize);
        }

        /// <summary>
        /// The dataCombineMethod argument is ignored, so the data sets of a bar layer are always
        /// drawn side by side and never stacked or overlaid as ChartDirector can do.
        /// </summary>
        public BarLayer addBarLayer2(int dataCombineMethod)
        {
            BarLayer layer = new BarLayer();
            m_layers.Add(layer);
            return layer;
        }

        /// <summary>
        /// Only the position and text are kept, and the text is drawn in 8-point black Arial;
        /// ChartDirector's addText also takes font, size and colour and returns a TextBox.
        /// </summary>
        public void addText(int x, int y, string text)
        {
            m_texts.Add(new KeyValuePair<Point, string>(new Point(x, y), text));
        }

        private T Add<T>(T layer, double[] data, int color, string name) where T : Layer
        {
            layer.DataSets.Add(new DataSet(data, color, name));
            m_layers.Add(layer);
            return layer;
        }

        /// <summary>Draws the chart into a new picture of the chart's size.</summary>
        internal Bitmap Draw()
        {
            Bitmap bitmap = new Bitmap(m_width, m_height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(ToColor(m_background));
                DrawPlotArea(g);
                DrawTitle(g);
                DrawLegend(g);
                foreach (KeyValuePair<Point, string> text in m_texts)
                {
                    using (Font font = new Font("Arial", 8f))
                        g.DrawString(text.Value, font, Brushes.Black, text.Key);
                }
            }
            return bitmap;
        }

        private void DrawPlotArea(Graphics g)
        {
            PlotArea p = m_plotArea;
            Rectangle area = new Rectangle(p.X, p.Y, p.Width, p.Height);
            FillIfColour(g, p.BackgroundColor, area);
            DrawBackgroundImage(g, area);

            double xMin, xMax, xTick, yMin, yMax, yTick;
            Scale(m_xAxis, true, out xMin, out xMax, out xTick);
            Scale(m_yAxis, false, out yMin, out yMax, out yTick);
            Func<double, float> px = v => (float)(area.Left + (v - xMin) / (xMax - xMin) * area.Width);
            Func<double, float> py = v => (float)(area.Bottom - (v - yMin) / (yMax - yMin) * area.Height);

            using (Font xFont = MakeFont(m_xAxis.LabelFont, m_xAxis.LabelSize))
            using (Font yFont = MakeFont(m_yAxis.LabelFont, m_yAxis.LabelSize))
            {
                int step = 0;
                for (double v = Math.Ceiling(xMin / xTick - 1e-9) * xTick; v <= xMax + xTick / 1000; v += xTick, step++)
                {
                    if (p.VGridColor != -1)
                        using (Pen pen = new Pen(ToColor(p.VGridColor)))
                            g.DrawLine(pen, px(v), area.Top, px(v), area.Bottom);
                    if (step % m_xAxis.LabelStep == 0)
                        g.DrawString(Label(v), xFont, Brushes.Black, px(v) - 6, m_axesAtOrigin && yMin < 0 && yMax > 0 ? py(0) + 1 : area.Bottom + 1);
                }
                // Every y-axis tick gets a label, because setLabelStep is honoured only on the x
                // axis here, unlike ChartDirector, which applies it to either axis.
                for (double v = yMin; v <= yMax + yTick / 1000; v += yTick)
                {
                    if (p.HGridColor != -1)
                        using (Pen pen = new Pen(ToColor(p.HGridColor)))
                            g.DrawLine(pen, area.Left, py(v), area.Right, py(v));
                    string label = Label(v);
                    float labelX = (m_axesAtOrigin && xMin < 0 && xMax > 0 ? px(0) : area.Left) - g.MeasureString(label, yFont).Width;
                    g.DrawString(label, yFont, Brushes.Black, labelX, py(v) - yFont.Height / 2f);
                }
            }
            float xAxisY = m_axesAtOrigin && yMin < 0 && yMax > 0 ? py(0) : area.Bottom;
            float yAxisX = m_axesAtOrigin && xMin < 0 && xMax > 0 ? px(0) : area.Left;
            g.DrawLine(Pens.Black, area.Left, xAxisY, area.Right, xAxisY);
            g.DrawLine(Pens.Black, yAxisX, area.Top, yAxisX, area.Bottom);
            if (p.EdgeColor != -1)
                using (Pen pen = new Pen(ToColor(p.EdgeColor)))
                    g.DrawRectangle(pen, area);

            Region clip = g.Clip;
            g.SetClip(area);
            foreach (Layer layer in m_layers)
                DrawLayer(g, layer, px, py, yMin, yMax);
            g.Clip = clip;
        }

        private void DrawLayer(Graphics g, Layer layer, Func<double, float> px, Func<double, float> py, double yMin, double yMax)
        {
            BarLayer bars = layer as BarLayer;
            if (bars != null)
            {
                float slot = (px(1) - px(0)) * 0.8f / Math.Max(1, bars.DataSets.Count);
                float zero = py(Math.Max(yMin, Math.Min(yMax, 0)));
                for (int s = 0; s < bars.DataSets.Count; s++)
                {
                    DataSet set = bars.DataSets[s];
                    using (Brush brush = new SolidBrush(ToColor(set.Color)))
                    {
                        for (int i = 0; i < set.Values.Length; i++)
                        {
                            float left = px(layer.X(i)) - slot * bars.DataSets.Count / 2 + s * slot;
                            float top = Math.Min(zero, py(set.Values[i]));
                            g.FillRectangle(brush, left, top, slot, Math.Abs(py(set.Values[i]) - zero));
                        }
                    }
                }
                return;
            }
            foreach (DataSet set in layer.DataSets)
            {
                PointF[] points = new PointF[set.Values.Length];
                for (int i = 0; i < points.Length; i++)
                    points[i] = new PointF(px(layer.X(i)), py(set.Values[i]));
                Color color = ToColor(set.Color);
                if (!(layer is ScatterLayer) && points.Length > 1)
                {
                    using (Pen pen = new Pen(color, layer.LineWidth))
                    {
                        if (layer is SplineLayer)
                            g.DrawCurve(pen, points);
                        else
                            g.DrawLines(pen, points);
                    }
                }
                if (set.Symbol == Chart.CircleSymbol)
                {
                    float r = set.SymbolSize / 2f;
                    using (Brush brush = new SolidBrush(color))
                        foreach (PointF point in points)
                            g.FillEllipse(brush, point.X - r, point.Y - r, 2 * r, 2 * r);
                }
            }
        }

        private void DrawBackgroundImage(Graphics g, Rectangle area)
        {
            string path = m_plotArea.BackgroundImage;
            if (string.IsNullOrEmpty(path))
                return;
            if (!File.Exists(path))
                path = path.Replace('\\', Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar.ToString() + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar.ToString());
            if (!File.Exists(path))
                return;
            using (Image image = Image.FromFile(path))
            {
                int x = area.Left + (area.Width - image.Width) / 2, y = area.Top + (area.Height - image.Height) / 2;
                g.DrawImage(image, x, y, image.Width, image.Height);
            }
        }

        private void DrawTitle(Graphics g)
        {
            if (m_title == null)
                return;
            using (Font font = MakeFont(m_titleFont, m_titleSize))
            {
                SizeF size = g.MeasureString(m_title, font);
                RectangleF box = new RectangleF(0, 0, m_width, size.Height + 2);
                FillIfColour(g, m_titleBackground, Rectangle.Round(box));
                using (Brush brush = new SolidBrush(ToColor(m_titleColor)))
                    g.DrawString(m_title, font, brush, (m_width - size.Width) / 2, 1);
            }
        }

        private void DrawLegend(Graphics g)
        {
            if (m_legend == null)
                return;
            List<DataSet> named = new List<DataSet>();
            foreach (Layer layer in m_layers)
                foreach (DataSet set in layer.DataSets)
                    if (!string.IsNullOrEmpty(set.Name))
                        named.Add(set);
            if (named.Count == 0)
                return;
            using (Font font = MakeFont(m_legend.Font, m_legend.FontSize))
            {
                float x = m_legend.X, y = m_legend.Y, line = font.Height + 2;
                float width = 0;
                foreach (DataSet set in named)
                    width += g.MeasureString(set.Name, font).Width + 24;
                FillIfColour(g, m_legend.BackgroundColor, Rectangle.Round(m_legend.Vertical
                    ? new RectangleF(x, y, width, line * named.Count) : new RectangleF(x, y, width, line)));
                foreach (DataSet set in named)
                {
                    using (Pen pen = new Pen(ToColor(set.Color), m_legend.LineStyleKey ? 2 : 8))
                        g.DrawLine(pen, x + 2, y + line / 2, x + 16, y + line / 2);
                    g.DrawString(set.Name, font, Brushes.Black, x + 18, y);
                    if (m_legend.Vertical)
                        y += line;
                    else
                        x += g.MeasureString(set.Name, font).Width + 24;
                }
            }
        }

        /// <summary>The axis range: as set, or from the data (rounded out to a tick), symmetric about 0 when asked.</summary>
        private void Scale(Axis axis, bool isX, out double min, out double max, out double tick)
        {
            if (axis.Fixed && axis.Upper > axis.Lower)
            {
                min = axis.Lower;
                max = axis.Upper;
                tick = axis.Tick > 0 ? axis.Tick : (max - min) / 10;
                return;
            }
            min = double.MaxValue;
            max = double.MinValue;
            foreach (Layer layer in m_layers)
                foreach (DataSet set in layer.DataSets)
                    for (int i = 0; i < set.Values.Length; i++)
                    {
                        double v = isX ? layer.X(i) : set.Values[i];
                        if (double.IsNaN(v) || double.IsInfinity(v))
                            continue;
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            if (m_layers.Exists(l => l is BarLayer))
            {
                if (isX)
                {
                    min -= 0.5;
                    max += 0.5;
                    tick = 1;
                    return;
                }
                else
                {
                    min = Math.Min(min, 0);
                    max = Math.Max(max, 0);
                }
            }
            if (m_symmetric && m_axesAtOrigin)
            {
                double extent = Math.Max(Math.Abs(min), Math.Abs(max));
                min = -extent;
                max = extent;
            }
            if (max - min < 1e-9)
            {
                min -= 1;
                max += 1;
            }
            double raw = (max - min) / 8;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double[] nice = { 1, 2, 5, 10 };
            tick = magnitude;
            foreach (double n in nice)
            {
                if (n * magnitude >= raw)
                {
                    tick = n * magnitude;
                    break;
                }
            }
            min = Math.Floor(min / tick) * tick;
            max = Math.Ceiling(max / tick) * tick;
        }

        private static string Label(double v)
        {
            return Math.Abs(v) < 1e-9 ? "0" : v.ToString("0.###");
        }

        private static void FillIfColour(Graphics g, int color, Rectangle rect)
        {
            if (color == -1 || (color & unchecked((int)0xff000000)) == Chart.Transparent)
                return;
            using (Brush brush = new SolidBrush(ToColor(color)))
                g.FillRectangle(brush, rect);
        }

        /// <summary>ChartDirector colours are 0xRRGGBB with the transparency (not the opacity) in the top byte.</summary>
        internal static Color ToColor(int color)
        {
            int transparency = (color >> 24) & 0xff;
            return Color.FromArgb(255 - transparency, (color >> 16) & 0xff, (color >> 8) & 0xff, color & 0xff);
        }

        private static Font MakeFont(string spec, double size)
        {
            string name = spec ?? "Arial";
            FontStyle style = FontStyle.Regular;
            if (name.Contains(" Bold"))
            {
                style |= FontStyle.Bold;
                name = name.Replace(" Bold", "");
            }
            if (name.Contains(" Italic"))
            {
                style |= FontStyle.Italic;
                name = name.Replace(" Italic", "");
            }
            return new Font(name, (float)Math.Max(1, size), style);
        }
    }
}
