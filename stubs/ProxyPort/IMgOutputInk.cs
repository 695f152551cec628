// Replacement for the maker's ProxyPort.IMgOutputInk, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The ink settings of a printer profile: total ink, each channel's maximum, black generation.
    /// </summary>
    public interface IMgOutputInk
    {
        /// <summary>The most ink (percent, all channels together) the profile prints.</summary>
        int TotalMaxInk { get; set; }

        void set_BlackCurve(mgBlackCurveType curveType, mgPoint[] customCurve);

        /// <summary>Under colour removal (true) or grey component replacement, and its amount (0 to 100).</summary>
        void set_BlackReplacement(bool bUnderColorRemoval, double dAmount);

        /// <summary>The most ink (percent) channel iChannel (0-based) prints.</summary>
        void set_ChannelMaxInk(int iChannel, int iMaxInk);
    }
}
