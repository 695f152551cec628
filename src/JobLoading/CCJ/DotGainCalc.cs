/*
 * Fits a cubic spline through 21 curve points at inputs 0, 5, …, 100 and reports dot gain as the
 * interpolated output minus the input.
 */
using NUnit.Framework;
using AlraLio.ColorEnumerations;

using AlraLio.IntelliTraxBCP.Interpolation;

namespace ATSII.JobLoading.CCJ
{
    public class DotGainCalc
    {
        private CubicSpline _spline;

        public DotGainCalc(double[] dgCurve)
        {
            _spline = new CubicSpline();
            for (int i = 0; i < 21; i++)
            {
                _spline.AddPoint(new ReflPoint(i*5, dgCurve[i]));
            }
        }

        public double GetDotGain(int x)
        {
            return _spline.FindInterpolatedPoint(x) - x;
        }
    }
}
