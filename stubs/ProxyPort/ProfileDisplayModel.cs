// Replacement for the maker's ProxyPort.ProfileDisplayModel, written from this program's calls.
using System.Linq;

namespace ProxyPort
{
    /// <summary>
    /// Screen colours for the device colours of a profiling chart, estimated from how the inks
    /// absorb: cyan takes red light, magenta green, yellow blue, black all three.
    /// </summary>
    public class ProfileDisplayModel
    {
        /// <summary>RGB colours (0 to 100 percent) for device colours; RGB and gray ones stay as they are.</summary>
        public virtual mgColor[] EstimateDisplayReferenceColors(mgColor[] srcColors)
        {
            return srcColors.Select(Estimate).ToArray();
        }

        private static mgColor Estimate(mgColor color)
        {
            if (color == null)
                return null;
            double[] c = color.Channels.Select(v => v / 100.0).ToArray();
            switch (color.ColorType)
            {
                case mgColorType.MG_COLORTYPE_RGB:
                    return color;
                case mgColorType.MG_COLORTYPE_GRAY:
                    double gray = 100 * (1 - At(c, 0));
                    return new mgColor(mgColorType.MG_COLORTYPE_RGB, new[] { gray, gray, gray });
                default:
                    double k = 1 - At(c, 3);
                    return new mgColor(mgColorType.MG_COLORTYPE_RGB, new[]
                    {
                        100 * (1 - At(c, 0)) * k,
                        100 * (1 - At(c, 1)) * k,
                        100 * (1 - At(c, 2)) * k,
                    });
            }
        }

        private static double At(double[] values, int index)
        {
            return index < values.Length ? values[index] : 0;
        }
    }
}
