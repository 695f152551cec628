// Replacement for the maker's PressInterface.PressFactory, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// Makes presses: a perfected kind gives a PressSuperPerfected (with its bottom zone direction
    /// and tumbler location), any other kind a Press.
    /// </summary>
    public static class PressFactory
    {
        public static Press Create(string strName, string strDescription, EPressType ePressType, int iInkUnits,
                                   double dZoneWidth, double dAlleyZoneWidth, int iZoneCount,
                                   bool bTopZoneAscending, bool bBottomZoneAscending, int iTumblerLocation)
        {
            if (Press.IsPerfectedPress(ePressType))
            {
                return new PressSuperPerfected(strName, strDescription, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth,
                                               iZoneCount, bTopZoneAscending, bBottomZoneAscending, iTumblerLocation);
            }
            return new Press(strName, strDescription, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth, iZoneCount, bTopZoneAscending);
        }
    }
}
