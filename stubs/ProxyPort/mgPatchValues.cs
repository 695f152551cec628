// Part of the replacement for the maker's ProxyPort library: the values of a patch, read as its
// mgPatchData.type says (Lab, LCh, XYZ, densities, or reflectances at their wavelengths).
using AlraLio.ColorEnumerations.ColorStructs;

namespace ProxyPort
{
    public struct mgPatchValues
    {
        public CIELABCOORD Lab;
        public CIELCHCOORD LCh;
        public XYZCOORD XYZ;
        public DENSITYSTRUCT Density;
        public double[] Reflectances;
        public double[] Wavelengths;
    }
}
