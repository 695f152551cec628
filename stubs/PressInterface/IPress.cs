// Replacement for the maker's PressInterface.IPress, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// The ink key zone layout of a press: how many zones, how wide the inner zones and the two
    /// outer (alley) zones are, the total width, which way the zones are numbered, and its kind.
    /// </summary>
    public interface IPress
    {
        int ZoneCount { get; }
        double ZoneWidth { get; }
        double AlleyZoneWidth { get; }
        double PressSize { get; }
        bool UseTopZoneAscending();
        EPressType GetPressType();
    }
}
