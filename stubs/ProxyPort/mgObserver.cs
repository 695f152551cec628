// Part of the replacement for the maker's ProxyPort library: the CIE standard observer.
namespace ProxyPort
{
    public enum mgObserver
    {
        MG_OBS_2DEG = 0,
        MG_OBS_10DEG = 1,
    }
}
