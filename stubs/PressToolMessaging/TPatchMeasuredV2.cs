// Replacement for the maker's PressToolMessaging.TPatchMeasuredV2, written from this program's calls.
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace PressToolMessaging
{
    /// <summary>
    /// One measured patch as the scanning instrument sends it (message W_PTAPP_PATCH_DATA_AVAIL),
    /// with reflectances (31 bands, 400-700 nm) under M0, M1 and M3 (UV excluded), the M0
    /// densities and Lab (-1,-1,-1 when the reading has no colour), where the patch lay and
    /// whether it was enabled and valid. Laid out as the packed message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TPatchMeasuredV2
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
        public double[] dM0Refls;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public double[] dM1Refls;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public double[] dM3Refls;
        public DENSITYSTRUCT tM0Density;
        public CIELABCOORD tM0Lab;
        public TMeasuredCalSpaceType tMeasuredCalSpaceType;
    }
}
