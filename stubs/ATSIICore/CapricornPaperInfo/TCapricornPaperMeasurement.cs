// Replacement for the maker's ATSIICore.CapricornPaperInfo.TCapricornPaperMeasurement, written from this program's calls:
// what a paper measurement returns, the paper info for later colour bar measurements and the paper's reflectances.
using System.Runtime.InteropServices;

namespace ATSIICore.CapricornPaperInfo
{
    /// <summary>
    /// The instrument's reply to a paper measurement, read with Marshal; a reflectance array the
    /// device did not measure stays null (a handheld paper reading fills only what it measured).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCapricornPaperMeasurement
    {
        public TCapricornPaperInfo PaperInfo;

        /// <summary>Reflectances under M0 (400-700 nm in 10 nm steps).</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TCapricornPaperInfo.ReflectanceCount)]
        public double[] PaperReflsM0;

        /// <summary>Reflectances under M1.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TCapricornPaperInfo.ReflectanceCount)]
        public double[] PaperReflsM1;

        /// <summary>Reflectances under M3 (polarized).</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TCapricornPaperInfo.ReflectanceCount)]
        public double[] PaperReflsM3;
    }
}
