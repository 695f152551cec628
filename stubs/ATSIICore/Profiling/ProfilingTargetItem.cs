// Replacement for the maker's ATSIICore.Profiling.ProfilingTargetItem, written from this program's calls.
using ProxyPort;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// The chart a job profiles the press with: which chart (type and subtype) in which colour
    /// space, its ink limit, spot colours and patch order, and how it is laid out on the sheet
    /// (patch size, the width of a row, the aperture it is measured with). A new item is an
    /// IT8.7/4 CMYK chart of 6 mm patches on 700 mm rows.
    /// </summary>
    public class ProfilingTargetItem
    {
        private const string ColorSpacePrefix = "MG_CS_";

        public ProfilingTargetItem()
        {
            Name = "IT8.7/4";
            TargetType = mgOutputTargetType.MG_PROFTARGET_IT874;
            TargetSubtype = mgOutputTargetSubtype.MG_PROFTARGSUB1_BASIC;
            TargetColorSpace = mgColorSpace.MG_CS_CMYK;
            TargetInkLimit = 400;
            TargetScrambled = false;
            SpotColors = new mgColor[0];
            Aperture = eApertureType.Medium;
            PatchWidth = 6.0;
            PatchHeight = 6.0;
            Size = 700.0;
        }

        public string Name { get; set; }
        public mgOutputTargetType TargetType { get; set; }
        public mgOutputTargetSubtype TargetSubtype { get; set; }
        public mgColorSpace TargetColorSpace { get; set; }

        /// <summary>
        /// Most ink (percent, all inks together) a patch of the chart may carry.
        /// </summary>
        public int TargetInkLimit { get; set; }

        /// <summary>
        /// Whether the patches are laid out in a scrambled order.
        /// </summary>
        public bool TargetScrambled { get; set; }

        /// <summary>
        /// The spot colours printed beside the process inks (after the four locked colorants).
        /// </summary>
        public mgColor[] SpotColors { get; set; }

        public eApertureType Aperture { get; set; }

        /// <summary>
        /// Patch width (mm).
        /// </summary>
        public double PatchWidth { get; set; }

        /// <summary>
        /// Patch height (mm).
        /// </summary>
        public double PatchHeight { get; set; }

        /// <summary>
        /// The width of the chart (mm): the length of a row of patches.
        /// </summary>
        public double Size { get; set; }

        /// <summary>
        /// The colour space as a CGATS file names it (CMYK, RGB ...).
        /// </summary>
        public string GetColorSpaceStr()
        {
            string name = TargetColorSpace.ToString();
            return name.StartsWith(ColorSpacePrefix) ? name.Substring(ColorSpacePrefix.Length) : name;
        }

        /// <summary>
        /// The colour space's number.
        /// </summary>
        public int GetColorSpaceID()
        {
            return (int)TargetColorSpace;
        }
    }
}
