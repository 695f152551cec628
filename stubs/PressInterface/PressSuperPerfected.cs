// Replacement for the maker's PressInterface.PressSuperPerfected, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// A perfected press that also knows which way the zones of the bottom (back) side are
    /// numbered. PressFactory makes every perfected press as one of these.
    /// </summary>
    public class PressSuperPerfected : PressPerfected
    {
        private readonly bool m_bBottomZoneAscending;

        protected PressSuperPerfected()
        {
        }

        protected internal PressSuperPerfected(string strName, string strDescription, EPressType ePressType, int iInkUnits,
                                               double dZoneWidth, double dAlleyZoneWidth, int iZoneCount,
                                               bool bTopZoneAscending, bool bBottomZoneAscending, int iTumblerLocation)
            : base(strName, strDescription, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth, iZoneCount, bTopZoneAscending, iTumblerLocation)
        {
            m_bBottomZoneAscending = bBottomZoneAscending;
        }

        public virtual bool UseBottomZoneAscending()
        {
            return m_bBottomZoneAscending;
        }
    }
}
