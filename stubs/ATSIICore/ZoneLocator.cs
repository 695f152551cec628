// Replacement for the maker's ATSIICore.ZoneLocator, written from this program's calls.
using System;

namespace ATSIICore
{
    /// <summary>
    /// Finds the ink key zone at a distance (mm) across the press. The first and last zones have
    /// the alley width, all others the normal zone width; zones are numbered from 1.
    /// </summary>
    public class ZoneLocator
    {
        public ZoneLocator()
        {
        }

        /// <summary>
        /// The zone (1..zoneCount) at dPositionMM from the press edge the zones count from. When
        /// the top zones do not ascend, the numbering runs from the other edge.
        /// </summary>
        public int FindZone(double dPositionMM, double dZoneWidth, double dAlleyZoneWidth, int iZoneCount, double dPressSize,
                            bool bTopZoneAscending, bool bReverseOrderZones)
        {
            int iZone;
            if (dPositionMM < dAlleyZoneWidth || dZoneWidth <= 0)
            {
                iZone = 1;
            }
            else
            {
                iZone = 2 + (int)Math.Floor((dPositionMM - dAlleyZoneWidth) / dZoneWidth);
            }
            iZone = Math.Max(1, Math.Min(iZone, Math.Max(iZoneCount, 1)));
            if (!bTopZoneAscending)
            {
                iZone = iZoneCount + 1 - iZone;
            }
            return iZone;
        }

        /// <summary>Where zone iZone (1-based) starts, in mm from the press edge.</summary>
        public double FindZoneStart(int iZone, double dZoneWidth, double dAlleyZoneWidth)
        {
            if (iZone <= 1)
            {
                return 0;
            }
            return dAlleyZoneWidth + (iZone - 2) * dZoneWidth;
        }
    }
}
