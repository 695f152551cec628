// P3: a replacement for the maker's type, written from this program's calls (skeleton; P3 fills it in).
namespace ATSIICore
{
    public class ZoneLocator
    {
        /// <summary>
        /// The zone (1..iZoneCount) at dPositionMM from the press edge; the first and last zones
        /// are alley-wide. (Added by P7 for PatchToZoneLocator, same signature as P3's.)
        /// </summary>
        public int FindZone(double dPositionMM, double dZoneWidth, double dAlleyZoneWidth, int iZoneCount, double dPressSize,
                            bool bTopZoneAscending, bool bReverseOrderZones)
        {
            int iZone = dPositionMM < dAlleyZoneWidth || dZoneWidth <= 0
                ? 1
                : 2 + (int)System.Math.Floor((dPositionMM - dAlleyZoneWidth) / dZoneWidth);
            iZone = System.Math.Max(1, System.Math.Min(iZone, System.Math.Max(iZoneCount, 1)));
            return bTopZoneAscending ? iZone : iZoneCount + 1 - iZone;
        }
    }
}
