// Replacement for the maker's ProxyPort.IMgOutputTable, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The size of a profile's tables.
    /// </summary>
    public interface IMgOutputTable
    {
        /// <summary>Grid points per input channel.</summary>
        int GridSize { get; set; }

        /// <summary>How much neighbouring table entries are smoothed together (0 for none).</summary>
        int BlendLevel { get; set; }
    }
}
