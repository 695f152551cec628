// Stand-in for the LabGraph ActiveX control (no COM here): a control that draws the standard, the tolerance rings and the Lab points it is given on the a*b* plane, with ΔL beside it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AxLABGRAPHLib
{
    public class AxLabGraph : UserControl, ISupportInitialize
    {
        private struct Sample
        {
            internal double DL, DA, DB;
            internal Color Color;
            internal bool Square;
        }

        private struct Ring
        {
            internal bool Cmc;
            internal double L, C, Tolerance;
            internal Color Color;
        }

        private readonly List<Sample> m_samples = new List<Sample>();
        private readonly List<Ring> m_rings = new List<Ring>();
        private double m_standardL = 50, m_standardA, m_standardB;
        private Color m_adornment = Color.Black, m_hueLine = Color.Black, m_graphColor = Color.White;
        private double m_zoom = 1;

        public AxLabGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>Kept as the designer gives it; there is no ActiveX state behind the stand-in.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>The ActiveX wrapper's right-to-left flag (a bool there).</summary>
        public new bool RightToLeft { get; set; }

        public int ShadowSize { get; set; }

        public Color GraphBorderColor { get; set; }

        public Color GraphColor
        {
            get { return m_graphColor; }
            set { m_graphColor = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Colour of the axes and labels, as ARGB.</summary>
        public void SetAdornmentColor(uint color)
        {
            m_adornment = Color.FromArgb(unchecked((int)color));
            Invalidate();
        }

        /// <summary>Colour of the line from the origin through the standard's hue, as ARGB.</summary>
        public void SetHueAngleLineColor(uint color)
        {
            m_hueLine = Color.FromArgb(unchecked((int)color));
            Invalidate();
        }

        public void SetStandardByLab(double l, double a, double b)
        {
            m_standardL = l;
            m_standardA = a;
            m_standardB = b;
            Invalidate();
        }

        /// <summary>A CMC(l:c) ellipse of the given ΔE around the standard; colour as a Win32 COLORREF.</summary>
        public void AddCMCTolerance(double l, double c, double tolerance, uint color)
        {
            m_rings.Add(new Ring { Cmc = true, L = l, C = c, Tolerance = tolerance, Color = ColorTranslator.FromWin32(unchecked((int)color)) });
            Invalidate();
        }

        /// <summary>A ΔE*ab circle of the given radius around the standard; colour as a Win32 COLORREF.</summary>
        public void AddDETolerance(double tolerance, uint color)
        {
            m_rings.Add(new Ring { Tolerance = tolerance, Color = ColorTranslator.FromWin32(unchecked((int)color)) });
            Invalidate();
        }

        public void RemoveTolerance()
        {
            m_rings.Clear();
            Invalidate();
        }

        /// <summary>A point at ΔL, Δa, Δb from the standard; colour as ARGB.</summary>
        public void AddPointByDeltaLab(double dL, double dA, double dB, string symbol, int color, int size)
        {
            m_samples.Add(new Sample { DL = dL, DA = dA, DB = dB, Color = Color.FromArgb(color), Square = symbol != null && symbol.Contains("Square") });
            Invalidate();
        }

        /// <summary>A square point at ΔL, Δa, Δb from the standard; colour as a Win32 COLORREF.</summary>
        public void AddPointByDeltaLabSquare(double dL, double dA, double dB, uint color, double size)
        {
            m_samples.Add(new Sample { DL = dL, DA = dA, DB = dB, Color = ColorTranslator.FromWin32(unchecked((int)color)), Square = true });
            Invalidate();
        }

        public void RemoveSeries()
        {
            m_samples.Clear();
            Invalidate();
        }

        public void ZoomIn()
        {
            m_zoom *= 2;
            Invalidate();
        }

        public void ZoomOut()
        {
            m_zoom /= 2;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(m_graphColor);

            // The a*b* plane around the standard on the left, a ΔL scale on the right.
            int barWidth = 40;
            Rectangle plane = new Rectangle(4, 4, Math.Max(10, Width - barWidth - 12), Math.Max(10, Height - 8));
            double extent = 2;
            foreach (Ring ring in m_rings)
                extent = Math.Max(extent, ring.Tolerance * Math.Max(ring.L, ring.C) * 1.5);
            foreach (Sample sample in m_samples)
                extent = Math.Max(extent, Math.Max(Math.Abs(sample.DA), Math.Abs(sample.DB)) * 1.2);
            extent /= m_zoom;
            float scale = (float)(Math.Min(plane.Width, plane.Height) / 2.0 / extent);
            PointF centre = new PointF(plane.Left + plane.Width / 2f, plane.Top + plane.Height / 2f);
            Func<double, double, PointF> at = (da, db) => new PointF(centre.X + (float)da * scale, centre.Y - (float)db * scale);

            using (Pen axis = new Pen(m_adornment))
            using (Brush text = new SolidBrush(m_adornment))
            {
                g.DrawLine(axis, plane.Left, centre.Y, plane.Right, centre.Y);
                g.DrawLine(axis, centre.X, plane.Top, centre.X, plane.Bottom);
                g.DrawString("+a*", Font, text, plane.Right - 24, centre.Y);
                g.DrawString("+b*", Font, text, centre.X + 2, plane.Top);
            }
            double chroma = Math.Sqrt(m_standardA * m_standardA + m_standardB * m_standardB);
            double hue = Math.Atan2(m_standardB, m_standardA);
            if (chroma > 0)
            {
                using (Pen pen = new Pen(m_hueLine) { DashStyle = DashStyle.Dash })
                    g.DrawLine(pen, centre, at(Math.Cos(hue) * extent * 2, Math.Sin(hue) * extent * 2));
            }
            foreach (Ring ring in m_rings)
                DrawRing(g, ring, chroma, hue, at);
            foreach (Sample sample in m_samples)
                DrawPoint(g, at(sample.DA, sample.DB), sample);

            // ΔL: a vertical scale with the samples' lightness differences.
            Rectangle bar = new Rectangle(plane.Right + 8, plane.Top, barWidth - 4, plane.Height);
            float barCentre = bar.Top + bar.Height / 2f;
            using (Pen axis = new Pen(m_adornment))
                g.DrawLine(axis, bar.Left + bar.Width / 2f, bar.Top, bar.Left + bar.Width / 2f, bar.Bottom);
            foreach (Sample sample in m_samples)
                DrawPoint(g, new PointF(bar.Left + bar.Width / 2f, barCentre - (float)sample.DL * scale), sample);
        }

        /// <summary>
        /// A ΔE*ab ring is a circle. A CMC(l:c) ring is the ellipse where ΔE CMC equals the
        /// tolerance: c·S_C along the standard's chroma and S_H across it (CMC weighting functions).
        /// </summary>
        private void DrawRing(Graphics g, Ring ring, double chroma, double hue, Func<double, double, PointF> at)
        {
            double along = ring.Tolerance, across = ring.Tolerance;
            if (ring.Cmc)
            {
                double sc = 0.0638 * chroma / (1 + 0.0131 * chroma) + 0.638;
                double hDeg = hue * 180 / Math.PI;
                if (hDeg < 0)
                    hDeg += 360;
                double t = hDeg >= 164 && hDeg <= 345
                    ? 0.56 + Math.Abs(0.2 * Math.Cos((hDeg + 168) * Math.PI / 180))
                    : 0.36 + Math.Abs(0.4 * Math.Cos((hDeg + 35) * Math.PI / 180));
                double c4 = Math.Pow(chroma, 4);
                double f = Math.Sqrt(c4 / (c4 + 1900));
                double sh = sc * (f * t + 1 - f);
                along = ring.Tolerance * ring.C * sc;
                across = ring.Tolerance * sh;
            }
            PointF[] outline = new PointF[72];
            for (int i = 0; i < outline.Length; i++)
            {
                double angle = 2 * Math.PI * i / outline.Length;
                double u = along * Math.Cos(angle), v = across * Math.Sin(angle);
                outline[i] = at(u * Math.Cos(hue) - v * Math.Sin(hue), u * Math.Sin(hue) + v * Math.Cos(hue));
            }
            using (Pen pen = new Pen(ring.Color, 1.5f))
                g.DrawPolygon(pen, outline);
        }

        private static void DrawPoint(Graphics g, PointF p, Sample sample)
        {
            const float r = 4;
            using (Brush brush = new SolidBrush(sample.Color))
            {
                if (sample.Square)
                    g.FillRectangle(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                else
                    g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
            }
        }
    }
}
