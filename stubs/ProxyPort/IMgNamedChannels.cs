// Replacement for the maker's ProxyPort.IMgNamedChannels, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// Names of the colorants of a profile (for the spot colours beyond the process inks).
    /// </summary>
    public interface IMgNamedChannels
    {
        void set_ColorantName(int iChannel, string strName);
    }
}
