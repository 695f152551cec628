// Replacement for the maker's ATSIICore.Profiling.ProfilingOptionsItem, written from this program's calls.
using ProxyPort;

namespace ATSIICore.Profiling
{
    /// <summary>
    /// How a printer profile is built: ink limits, black generation, the rendering intent and the
    /// size of the profile's table. A new item: 320 % total ink, 100 % black, medium GCR at 50 %,
    /// perceptual, a 33-point table.
    /// </summary>
    public class ProfilingOptionsItem
    {
        public ProfilingOptionsItem()
        {
            TotalInkMax = 320;
            BlackInkMax = 100;
            BlackCurveType = mgBlackCurveType.MG_BLACK_MEDIUM;
            BlackGenType = eBlackGenerationType.GCR;
            BlackGenAmount = 50;
            RenderingIntent = mgRenderingIntent.MG_INTENT_PERCEPTUAL;
            TableResolution = 33;
        }

        /// <summary>
        /// Most ink (percent, all inks together) the profile lays down.
        /// </summary>
        public int TotalInkMax { get; set; }

        /// <summary>
        /// Most black ink (percent).
        /// </summary>
        public int BlackInkMax { get; set; }

        public mgBlackCurveType BlackCurveType { get; set; }
        public eBlackGenerationType BlackGenType { get; set; }

        /// <summary>
        /// How much of the grey black replaces (percent).
        /// </summary>
        public int BlackGenAmount { get; set; }

        public mgRenderingIntent RenderingIntent { get; set; }

        /// <summary>
        /// Grid points per channel of the profile's table.
        /// </summary>
        public int TableResolution { get; set; }
    }
}
