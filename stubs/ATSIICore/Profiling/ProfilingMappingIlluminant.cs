// Replacement for the maker's ATSIICore.Profiling.ProfilingMappingIlluminant, written from this program's calls.
using AlraLio.ColorEnumerations;
using ProxyPort;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// Maps the program's illuminant/observer to the profiling library's pair.
    /// </summary>
    public class ProfilingMappingIlluminant
    {
        /// <summary>
        /// The illuminant and observer the name of the value gives (D50/2° when it gives none).
        /// </summary>
        public AItemIlluminantObserver GetMappingIlluminant(EIllumObs illumObs)
        {
            string name = illumObs.ToString().ToUpperInvariant();
            mgObserver observer = name.Contains("10") ? mgObserver.MG_OBS_10DEG : mgObserver.MG_OBS_2DEG;
            return new AItemIlluminantObserver(GetIlluminant(name), observer);
        }

        private static mgIlluminant GetIlluminant(string name)
        {
            if (name.Contains("D65"))
            {
                return mgIlluminant.MG_ILLUM_D65;
            }
            if (name.Contains("D75"))
            {
                return mgIlluminant.MG_ILLUM_D75;
            }
            if (name.Contains("F11"))
            {
                return mgIlluminant.MG_ILLUM_F11;
            }
            if (name.Contains("F12"))
            {
                return mgIlluminant.MG_ILLUM_F12;
            }
            if (name.Contains("F2"))
            {
                return mgIlluminant.MG_ILLUM_F2;
            }
            if (name.Contains("F7"))
            {
                return mgIlluminant.MG_ILLUM_F7;
            }
            if (name.Contains("D50"))
            {
                return mgIlluminant.MG_ILLUM_D50;
            }
            // The remaining names: A or C with an observer (A_2, IO_A_10, kC_02deg ...).
            string trimmed = name.Replace("IO_", string.Empty).Replace("K", string.Empty).TrimStart('_');
            if (trimmed.StartsWith("A_") || trimmed == "A")
            {
                return mgIlluminant.MG_ILLUM_A;
            }
            if (trimmed.StartsWith("C_"))
            {
                return mgIlluminant.MG_ILLUM_C;
            }
            return mgIlluminant.MG_ILLUM_D50;
        }
    }
}
