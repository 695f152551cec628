// Replacement for the maker's ProxyPort.CMgInkLimit, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The most ink (sum of the channels, percent) a chart's patches may carry.
    /// </summary>
    public class CMgInkLimit
    {
        public CMgInkLimit(int iNumberOfColorants)
        {
            NumberOfColorants = iNumberOfColorants;
            MaxTotalInk = 100 * iNumberOfColorants;
        }

        internal int NumberOfColorants { get; private set; }

        public int MaxTotalInk { get; set; }
    }
}
