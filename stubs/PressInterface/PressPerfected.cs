// Replacement for the maker's PressInterface.PressPerfected, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// A press that prints both sides in one pass; the sheet is turned after the ink unit at
    /// TumblerLocation, so the units after it print the back.
    /// </summary>
    public class PressPerfected : Press
    {
        private readonly int m_iTumblerLocation;

        protected PressPerfected()
        {
        }

        protected internal PressPerfected(string strName, string strDescription, EPressType ePressType, int iInkUnits,
                                          double dZoneWidth, double dAlleyZoneWidth, int iZoneCount,
                                          bool bTopZoneAscending, int iTumblerLocation)
            : base(strName, strDescription, ePressType, iInkUnits, dZoneWidth, dAlleyZoneWidth, iZoneCount, bTopZoneAscending)
        {
            m_iTumblerLocation = iTumblerLocation;
        }

        public virtual int TumblerLocation
        {
            get { return m_iTumblerLocation; }
        }
    }
}
