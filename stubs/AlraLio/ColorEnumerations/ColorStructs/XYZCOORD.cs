// Replacement for the maker's AlraLio.ColorEnumerations.ColorStructs.XYZCOORD, written from this program's calls.
namespace AlraLio.ColorEnumerations.ColorStructs
{
    /// <summary>CIE XYZ tristimulus values (Y of the perfect white is 100).</summary>
    [System.Serializable]
    public struct XYZCOORD
    {
        public double X;
        public double Y;
        public double Z;
    }
}
