// Replacement for the maker's ProxyPort.CMgSpectralTools, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;

namespace ProxyPort
{
    /// <summary>
    /// Spectral patches (31 bands, 400 to 700 nm) and what is computed from them: CIE L*a*b* and
    /// XYZ under an illuminant and observer, and Status T densities.
    /// </summary>
    public static class CMgSpectralTools
    {
        private static readonly double[] s_wavelengths = CreateWavelengths();

        public static double[] GetReflectances(mgPatchData patch)
        {
            return patch.vals.Reflectances;
        }

        public static double[] GetWavelengthes(mgPatchData patch)
        {
            return patch.vals.Wavelengths ?? s_wavelengths;
        }

        public static void SetReflectances(ref mgPatchData patch, double[] reflectances)
        {
            patch.type = mgPatchType.MG_ES_31_V2;
            patch.vals.Reflectances = reflectances;
        }

        public static void SetWavelengthes(ref mgPatchData patch, double[] wavelengths)
        {
            patch.type = mgPatchType.MG_ES_31_V2;
            patch.vals.Wavelengths = wavelengths;
        }

        /// <summary>
        /// The standard illuminant colours are computed under for an illuminant and observer; all
        /// the library's illuminants are tabulated for both observers, so it is the illuminant given.
        /// </summary>
        public static mgIlluminant MapStdIlluminant(mgIlluminant illuminant, mgObserver observer)
        {
            return illuminant;
        }

        public static mgPatchData[] SpectroToLab(mgPatchData[] spectral, mgObserver observer, mgIlluminant illuminant)
        {
            EIllumObs illumObs = ToIllumObs(illuminant, observer);
            var lab = new mgPatchData[spectral.Length];
            for (int i = 0; i < spectral.Length; i++)
            {
                lab[i].type = mgPatchType.MG_ES_LAB;
                lab[i].vals.Lab = ColorLib.ReflToCIELab(Reflectances(spectral[i]), illumObs);
            }
            return lab;
        }

        public static mgPatchData[] SpectroToXYZ(mgPatchData[] spectral, mgObserver observer, mgIlluminant illuminant)
        {
            EIllumObs illumObs = ToIllumObs(illuminant, observer);
            var xyz = new mgPatchData[spectral.Length];
            for (int i = 0; i < spectral.Length; i++)
            {
                CIELABCOORD lab = ColorLib.ReflToCIELab(Reflectances(spectral[i]), illumObs);
                xyz[i].type = mgPatchType.MG_ASIG_100_ABS;
                xyz[i].vals.XYZ = ColorLib.LabToXYZ(ref lab, illumObs);
            }
            return xyz;
        }

        /// <summary>Status T densities (the illuminant and observer do not enter densities).</summary>
        public static mgPatchData[] SpectroToDensity(mgPatchData[] spectral, mgObserver observer, mgIlluminant illuminant)
        {
            var density = new mgPatchData[spectral.Length];
            for (int i = 0; i < spectral.Length; i++)
            {
                density[i].type = mgPatchType.MG_ES_DENSITY;
                density[i].vals.Density = ColorLib.ReflToDensities(Reflectances(spectral[i]), null, EDensityStatus.StatusT);
            }
            return density;
        }

        internal static EIllumObs ToIllumObs(mgIlluminant illuminant, mgObserver observer)
        {
            bool ten = observer == mgObserver.MG_OBS_10DEG;
            switch (illuminant)
            {
                case mgIlluminant.MG_ILLUM_D65: return ten ? EIllumObs.IO_D65_10 : EIllumObs.D65_2;
                case mgIlluminant.MG_ILLUM_D75: return ten ? EIllumObs.IO_D75_10 : EIllumObs.IO_D75_2;
                case mgIlluminant.MG_ILLUM_A: return ten ? EIllumObs.A_10 : EIllumObs.A_2;
                case mgIlluminant.MG_ILLUM_C: return ten ? EIllumObs.IO_C_10 : EIllumObs.IO_C_2;
                case mgIlluminant.MG_ILLUM_F2: return ten ? EIllumObs.IO_F2_10 : EIllumObs.IO_F2_2;
                case mgIlluminant.MG_ILLUM_F7: return ten ? EIllumObs.IO_F7_10 : EIllumObs.IO_F7_2;
                case mgIlluminant.MG_ILLUM_F11: return ten ? EIllumObs.IO_F11_10 : EIllumObs.IO_F11_2;
                case mgIlluminant.MG_ILLUM_F12: return ten ? EIllumObs.IO_F12_10 : EIllumObs.IO_F12_2;
                default: return ten ? EIllumObs.D50_10 : EIllumObs.D50_2;
            }
        }

        private static double[] Reflectances(mgPatchData patch)
        {
            if (patch.type != mgPatchType.MG_ES_31_V2 || patch.vals.Reflectances == null)
                throw new ApplicationException("The patch holds no spectral data.");
            return patch.vals.Reflectances;
        }

        private static double[] CreateWavelengths()
        {
            var wavelengths = new double[31];
            for (int i = 0; i < wavelengths.Length; i++)
                wavelengths[i] = 400 + 10 * i;
            return wavelengths;
        }
    }
}
