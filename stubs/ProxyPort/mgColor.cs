// Replacement for the maker's ProxyPort.mgColor, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// A device colour: the kind of device values and one value per channel, 0 to 100 (percent
    /// ink, or percent of full RGB/gray level).
    /// </summary>
    public class mgColor
    {
        public mgColor(mgColorType colorType, double[] channels)
        {
            ColorType = colorType;
            Channels = channels ?? new double[0];
        }

        public mgColorType ColorType { get; private set; }

        public double[] Channels { get; private set; }

        /// <summary>The name of a named (spot) colour; null for a plain device colour.</summary>
        public string ClrName { get; set; }
    }
}
