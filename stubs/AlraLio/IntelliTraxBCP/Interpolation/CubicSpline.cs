// Replacement for the maker's AlraLio.IntelliTraxBCP.Interpolation.CubicSpline, written from this program's calls.
using System;
using System.Collections.Generic;

namespace AlraLio.IntelliTraxBCP.Interpolation
{
    /// <summary>
    /// A natural cubic spline through the points added (in any order of x): a smooth curve that
    /// passes through each point, straight beyond the ends' curvature. Past the first or last
    /// point it continues the end piece.
    /// </summary>
    public class CubicSpline
    {
        private readonly List<ReflPoint> m_points = new List<ReflPoint>();
        private double[] m_x;
        private double[] m_y;
        private double[] m_secondDerivatives;

        public void AddPoint(ReflPoint point)
        {
            m_points.Add(point);
            m_secondDerivatives = null;
        }

        public double FindInterpolatedPoint(double x)
        {
            if (m_points.Count == 0)
            {
                throw new InvalidOperationException("The spline has no points");
            }
            if (m_secondDerivatives == null)
            {
                Solve();
            }
            int n = m_x.Length;
            if (n == 1)
            {
                return m_y[0];
            }
            int upper = 1;
            while (upper < n - 1 && x > m_x[upper])
            {
                upper++;
            }
            int lower = upper - 1;
            double h = m_x[upper] - m_x[lower];
            double a = (m_x[upper] - x) / h;
            double b = (x - m_x[lower]) / h;
            return a * m_y[lower] + b * m_y[upper]
                   + ((a * a * a - a) * m_secondDerivatives[lower] + (b * b * b - b) * m_secondDerivatives[upper]) * h * h / 6.0;
        }

        /// <summary>The second derivatives at the points (zero at both ends), by the tridiagonal
        /// system of the spline's continuity conditions.</summary>
        private void Solve()
        {
            List<ReflPoint> points = new List<ReflPoint>(m_points);
            points.Sort((p1, p2) => p1.X.CompareTo(p2.X));
            int n = points.Count;
            m_x = new double[n];
            m_y = new double[n];
            for (int i = 0; i < n; i++)
            {
                m_x[i] = points[i].X;
                m_y[i] = points[i].Y;
            }
            double[] second = new double[n];
            double[] u = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double sig = (m_x[i] - m_x[i - 1]) / (m_x[i + 1] - m_x[i - 1]);
                double p = sig * second[i - 1] + 2.0;
                second[i] = (sig - 1.0) / p;
                u[i] = (m_y[i + 1] - m_y[i]) / (m_x[i + 1] - m_x[i]) - (m_y[i] - m_y[i - 1]) / (m_x[i] - m_x[i - 1]);
                u[i] = (6.0 * u[i] / (m_x[i + 1] - m_x[i - 1]) - sig * u[i - 1]) / p;
            }
            if (n > 1)
            {
                second[n - 1] = 0.0;
            }
            for (int k = n - 2; k >= 0; k--)
            {
                second[k] = second[k] * second[k + 1] + u[k];
            }
            m_secondDerivatives = second;
        }
    }
}
