// Replacement for the maker's AlraLio.ColorMath.TestableColorLib, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace AlraLio.ColorMath
{
    /// <summary>IColorLib on the static ColorLib.</summary>
    public class TestableColorLib : IColorLib
    {
        /// <summary>Densities relative to the perfect white.</summary>
        public DENSITYSTRUCT ReflToDensities(double[] refls, EDensityStatus densityStatus)
        {
            return ColorLib.ReflToDensities(refls, null, densityStatus);
        }

        public DENSITYSTRUCT ReflToDensities(double[] refls, double[] paperRefls, EDensityStatus densityStatus)
        {
            return ColorLib.ReflToDensities(refls, paperRefls, densityStatus);
        }
    }
}
