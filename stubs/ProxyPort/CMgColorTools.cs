// Replacement for the maker's ProxyPort.CMgColorTools, written from this program's calls.
using System;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ProxyPort
{
    /// <summary>
    /// Colour space facts and conversions of the profiling library.
    /// </summary>
    public static class CMgColorTools
    {
        /// <summary>
        /// Maps a colour space to its colour type and colorant count, and turns L*a*b* patches into
        /// L*C*h with the hue in degrees from 0 to 360; unlisted spaces give the N-colour type or
        /// throw.
        /// </summary>
        public static mgColorType ColorSpaceToColorType(mgColorSpace colorSpace)
        {
            switch (colorSpace)
            {
                case mgColorSpace.MG_CS_GRAY: return mgColorType.MG_COLORTYPE_GRAY;
                case mgColorSpace.MG_CS_RGB: return mgColorType.MG_COLORTYPE_RGB;
                case mgColorSpace.MG_CS_CMY: return mgColorType.MG_COLORTYPE_CMY;
                case mgColorSpace.MG_CS_CMYK: return mgColorType.MG_COLORTYPE_CMYK;
                default: return mgColorType.MG_COLORTYPE_NCLR;
            }
        }

        /// <summary>How many colorants (inks or channels) the colour space has.</summary>
        public static int GetNumOfColorants(mgColorSpace colorSpace)
        {
            switch (colorSpace)
            {
                case mgColorSpace.MG_CS_GRAY: return 1;
                case mgColorSpace.MG_CS_RGB:
                case mgColorSpace.MG_CS_CMY: return 3;
                case mgColorSpace.MG_CS_CMYK: return 4;
                case mgColorSpace.MG_CS_5CLR: return 5;
                case mgColorSpace.MG_CS_6CLR: return 6;
                case mgColorSpace.MG_CS_7CLR: return 7;
                case mgColorSpace.MG_CS_8CLR: return 8;
                default: throw new ArgumentOutOfRangeException("colorSpace");
            }
        }

        /// <summary>L*C*h of L*a*b* patches.</summary>
        public static mgPatchData[] LabToLch(mgPatchData[] labData)
        {
            var lch = new mgPatchData[labData.Length];
            for (int i = 0; i < labData.Length; i++)
            {
                CIELABCOORD lab = labData[i].vals.Lab;
                double h = Math.Atan2(lab.b, lab.a) * 180.0 / Math.PI;
                lch[i].type = mgPatchType.MG_ES_LCH;
                lch[i].vals.LCh = new CIELCHCOORD(lab.L, Math.Sqrt(lab.a * lab.a + lab.b * lab.b), h < 0 ? h + 360 : h);
            }
            return lch;
        }
    }
}
