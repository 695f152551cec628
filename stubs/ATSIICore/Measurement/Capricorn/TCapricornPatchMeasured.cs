// Replacement for the maker's ATSIICore.Measurement.Capricorn.TCapricornPatchMeasured, written from this program's calls:
// one measured patch as the Capricorn instrument reports it (ReceiverPatch reads it with Marshal).
using System.Runtime.InteropServices;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSIICore.Measurement.Capricorn
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TCapricornPatchMeasured
    {
        public const int ReflectanceCount = 31;

        /// <summary>Index of the colour bar (tier) in the job's colour bar definitions.</summary>
        public uint ColorBarIndex;

        /// <summary>Index of the patch in its colour bar.</summary>
        public uint PatchIndex;

        /// <summary>The patch type (a ColorBar.EPatchType value).</summary>
        public uint PatchType;

        /// <summary>Centre of the patch from the start of the scan, mm.</summary>
        public double PositionCenterX;

        /// <summary>Position of the patch across the scan, mm.</summary>
        public double PositionY;

        public double MeasuredWidth;

        /// <summary>Non-zero when the reading is good (zero marks a dud).</summary>
        public uint Valid;

        /// <summary>Non-zero when the patch counts for the job.</summary>
        public uint Enabled;

        /// <summary>400-700 nm in 10 nm steps, percent.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ReflectanceCount)]
        public double[] Reflectances;

        public DENSITYSTRUCT Density;

        public DENSITYSTRUCT DensityPolarized;

        public TMeasuredCalSpaceType MeasuredCalSpaceType;
    }
}
