// Replacement for the maker's AlraLio.IntelliTraxBCP.Interpolation.ReflPoint, written from this program's calls.
namespace AlraLio.IntelliTraxBCP.Interpolation
{
    /// <summary>A point of a curve to interpolate.</summary>
    public class ReflPoint
    {
        public ReflPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; private set; }

        public double Y { get; private set; }
    }
}
