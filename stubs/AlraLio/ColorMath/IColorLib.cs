// Replacement for the maker's AlraLio.ColorMath.IColorLib, written from this program's calls.
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace AlraLio.ColorMath
{
    /// <summary>ColorLib's computations behind an interface, so code that uses them can be tested
    /// with a stand-in.</summary>
    public interface IColorLib
    {
        DENSITYSTRUCT ReflToDensities(double[] refls, EDensityStatus densityStatus);

        DENSITYSTRUCT ReflToDensities(double[] refls, double[] paperRefls, EDensityStatus densityStatus);
    }
}
