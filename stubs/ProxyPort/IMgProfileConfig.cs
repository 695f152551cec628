// Replacement for the maker's ProxyPort.IMgProfileConfig, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The viewing conditions and rendering intent a profile is made for.
    /// </summary>
    public interface IMgProfileConfig
    {
        mgRenderingIntent RenderingIntent { get; set; }
        mgIlluminant Illuminant { get; set; }
        mgObserver Observer { get; set; }
    }
}
