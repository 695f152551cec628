// Replacement for the maker's PressToolMessaging.TPatchMeasured, written from this program's calls.
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace PressToolMessaging
{
    /// <summary>
    /// The older layout of the patch message: one set of reflectances (31 bands) with its
    /// densities and Lab. Told apart from TPatchMeasuredV2 by its size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TPatchMeasured
    {
        public uint uiCBNum;
        public uint uiPatchNum;
        public uint ePatchType;
        public double dMeasuredWidth;
        public double dXPosCenter;
        public double dYPosStart;
        public uint uiEnabled;
        public uint uiValid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public double[] dRefls;
        public DENSITYSTRUCT tDensity;
        public CIELABCOORD tLab;
        public TMeasuredCalSpaceType tMeasuredCalSpaceType;
    }
}
