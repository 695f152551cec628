// Replacement for the maker's PressInterface.Press, written from this program's calls.
namespace PressInterface
{
    /// <summary>
    /// A press: its name and description, kind, number of ink units, and its ink key zones (the
    /// first and last zone are the alley zones, the others are ZoneWidth wide). Zones are numbered
    /// across the top side ascending or descending. PressFactory makes presses.
    /// </summary>
    public class Press : IPress
    {
        private readonly string m_strName;
        private readonly string m_strDescription;
        private readonly EPressType m_ePressType;
        private double m_dZoneWidth;
        private readonly double m_dAlleyZoneWidth;
        private int m_iZoneCount;
        private int m_iInkUnits;
        private bool m_bTopZoneAscending;

        protected Press()
            : this(string.Empty, string.Empty, EPressType.Undefined, 0, 0, 0, 0, true)
        {
        }

        protected internal Press(string strName, string strDescription, EPressType ePressType, int iInkUnits,
                                 double dZoneWidth, double dAlleyZoneWidth, int iZoneCount, bool bTopZoneAscending)
        {
            m_strName = strName ?? string.Empty;
            m_strDescription = strDescription ?? string.Empty;
            m_ePressType = ePressType;
            m_iInkUnits = iInkUnits;
            m_dZoneWidth = dZoneWidth;
            m_dAlleyZoneWidth = dAlleyZoneWidth;
            m_iZoneCount = iZoneCount;
            m_bTopZoneAscending = bTopZoneAscending;
        }

        /// <summary>
        /// True for the kinds that print both sides of the sheet in one pass.
        /// </summary>
        public static bool IsPerfectedPress(EPressType ePressType)
        {
            switch (ePressType)
            {
                case EPressType.Perfected:
                case EPressType.SuperPerfected:
                case EPressType.Perfector:
                case EPressType.PerfectorReverse:
                case EPressType.Tandem:
                    return true;
                default:
                    return false;
            }
        }

        public virtual string GetPressName()
        {
            return m_strName;
        }

        internal string Description
        {
            get { return m_strDescription; }
        }

        public virtual EPressType GetPressType()
        {
            return m_ePressType;
        }

        public virtual int GetInkUnits()
        {
            return m_iInkUnits;
        }

        public virtual void SetInkUnits(int iInkUnits)
        {
            m_iInkUnits = iInkUnits;
        }

        /// <summary>
        /// The number of ink key zones; a job definition from the closed loop may set it.
        /// </summary>
        public virtual int ZoneCount
        {
            get { return m_iZoneCount; }
            set { m_iZoneCount = value; }
        }

        /// <summary>
        /// Width of an inner ink key zone in millimetres.
        /// </summary>
        public virtual double ZoneWidth
        {
            get { return m_dZoneWidth; }
            set { m_dZoneWidth = value; }
        }

        /// <summary>
        /// Width of each of the two outer zones in millimetres.
        /// </summary>
        public virtual double AlleyZoneWidth
        {
            get { return m_dAlleyZoneWidth; }
        }

        /// <summary>
        /// Width of all the zones together in millimetres.
        /// </summary>
        public virtual double PressSize
        {
            get
            {
                if (m_iZoneCount <= 0)
                    return 0;
                if (m_iZoneCount == 1)
                    return m_dAlleyZoneWidth;
                return 2 * m_dAlleyZoneWidth + (m_iZoneCount - 2) * m_dZoneWidth;
            }
        }

        /// <summary>
        /// True when the zones of the top side are numbered from the sheet edge the bar is
        /// measured from.
        /// </summary>
        public virtual bool UseTopZoneAscending()
        {
            return m_bTopZoneAscending;
        }

        public virtual void SetTopZoneAscending(bool bTopZoneAscending)
        {
            m_bTopZoneAscending = bTopZoneAscending;
        }

        public override string ToString()
        {
            return m_strName;
        }
    }
}
