// Replacement for the maker's AlraLio.ColorMath.IllumObsFormatter, written from this program's calls.
using System;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.FileIO;

namespace AlraLio.ColorMath
{
    /// <summary>The illuminant ("D50") and the observer ("2" or "10") of an EIllumObs, as the
    /// custom chart files write them.</summary>
    public class IllumObsFormatter : IIllumObsFormatter
    {
        public string Illuminant(EIllumObs illumObs)
        {
            switch (illumObs)
            {
                case EIllumObs.A_2:
                case EIllumObs.A_10:
                case EIllumObs.eIllumObs_IllumAObsAuto:
                    return "A";
                case EIllumObs.IO_C_2:
                case EIllumObs.IO_C_10:
                    return "C";
                case EIllumObs.D65_2:
                case EIllumObs.IO_D65_10:
                    return "D65";
                case EIllumObs.IO_D75_2:
                case EIllumObs.IO_D75_10:
                    return "D75";
                case EIllumObs.IO_F2_2:
                case EIllumObs.IO_F2_10:
                    return "F2";
                case EIllumObs.IO_F7_2:
                case EIllumObs.IO_F7_10:
                    return "F7";
                case EIllumObs.IO_F11_2:
                case EIllumObs.IO_F11_10:
                    return "F11";
                case EIllumObs.IO_F12_2:
                case EIllumObs.IO_F12_10:
                    return "F12";
                default:
                    return "D50";
            }
        }

        public string Observer(EIllumObs illumObs)
        {
            switch (illumObs)
            {
                case EIllumObs.D50_10:
                case EIllumObs.A_10:
                case EIllumObs.IO_C_10:
                case EIllumObs.IO_D65_10:
                case EIllumObs.IO_D75_10:
                case EIllumObs.IO_F2_10:
                case EIllumObs.IO_F7_10:
                case EIllumObs.IO_F11_10:
                case EIllumObs.IO_F12_10:
                    return "10";
                default:
                    return "2";
            }
        }
    }
}
