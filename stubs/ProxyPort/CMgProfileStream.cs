// Replacement for the maker's ProxyPort.CMgProfileStream, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// An ICC profile as it is written: its description (the profileDescriptionTag).
    /// </summary>
    public class CMgProfileStream
    {
        public string Description { get; set; }
    }
}
