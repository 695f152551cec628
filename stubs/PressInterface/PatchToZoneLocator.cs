// Replacement for the maker's PressInterface.PatchToZoneLocator, written from this program's calls.
using ATSIICore;

namespace PressInterface
{
    /// <summary>
    /// Finds the ink key zone a measured patch lies in: the position measured along the bar is
    /// turned into a distance from the sheet edge (reading from the far end when the sheet is
    /// flipped), the sheet is placed on the press by its alignment, and the zone is looked up from
    /// the press's zone layout. A patch off the press has no zone.
    /// </summary>
    public class PatchToZoneLocator
    {
        private readonly ZoneLocator m_zoneLocator;

        public PatchToZoneLocator()
            : this(new ZoneLocator())
        {
        }

        public PatchToZoneLocator(ZoneLocator zoneLocator)
        {
            m_zoneLocator = zoneLocator;
        }

        /// <summary>
        /// Distance of the patch centre from the sheet edge the press counts from.
        /// </summary>
        public virtual double GetCenterOfPatchfromSheetEdge(double dMeasuredCenterMM, double dSheetLengthMM, SheetFlipDeterminer flipDeterminer)
        {
            return flipDeterminer != null && flipDeterminer.IsSheetFlipped() ? dSheetLengthMM - dMeasuredCenterMM : dMeasuredCenterMM;
        }

        /// <summary>
        /// Distance of the patch's left edge (nearest the sheet edge the press counts from).
        /// </summary>
        public virtual double GetLeftOfPatchfromSheetEdge(double dMeasuredCenterMM, double dMeasuredWidthMM, double dSheetLengthMM, SheetFlipDeterminer flipDeterminer)
        {
            return GetCenterOfPatchfromSheetEdge(dMeasuredCenterMM, dSheetLengthMM, flipDeterminer) - dMeasuredWidthMM / 2.0;
        }

        /// <summary>
        /// The zone of a patch whose centre lies dCenterFromSheetEdgeMM from the sheet edge, or -1
        /// when it falls off the press.
        /// </summary>
        public virtual int FindPatchZone(double dZoneWidth, double dAlleyZoneWidth, double dPressSize, double dCenterFromSheetEdgeMM,
                                         ESheetAlignment eSheetAlignment, double dAlignmentOffsetMM, int iZoneCount,
                                         bool bZonesAscending, double dPatchWidthMM, double dSheetLengthMM)
        {
            double dSheetStart = GetSheetStartOnPress(eSheetAlignment, dAlignmentOffsetMM, dPressSize, dSheetLengthMM);
            return FindPatchZoneRelativePressEdge(dZoneWidth, dAlleyZoneWidth, dPressSize, iZoneCount, bZonesAscending,
                                                  dSheetStart + dCenterFromSheetEdgeMM);
        }

        /// <summary>
        /// As FindPatchZone, telling by its result whether the patch lies on the press.
        /// </summary>
        public virtual bool FindPatchZone(double dZoneWidth, double dAlleyZoneWidth, double dPressSize, double dCenterFromSheetEdgeMM,
                                          ESheetAlignment eSheetAlignment, double dAlignmentOffsetMM, int iZoneCount,
                                          bool bZonesAscending, double dPatchWidthMM, double dSheetLengthMM, out int iZoneNumber)
        {
            iZoneNumber = FindPatchZone(dZoneWidth, dAlleyZoneWidth, dPressSize, dCenterFromSheetEdgeMM, eSheetAlignment,
                                        dAlignmentOffsetMM, iZoneCount, bZonesAscending, dPatchWidthMM, dSheetLengthMM);
            return iZoneNumber > 0;
        }

        /// <summary>
        /// The zone at a distance from the press edge, or -1 when that is off the press.
        /// </summary>
        public virtual int FindPatchZoneRelativePressEdge(double dZoneWidth, double dAlleyZoneWidth, double dPressSize, int iZoneCount,
                                                          bool bZonesAscending, double dCenterFromPressEdgeMM)
        {
            if (iZoneCount <= 0 || dCenterFromPressEdgeMM < 0 || dCenterFromPressEdgeMM > dPressSize)
                return -1;
            return m_zoneLocator.FindZone(dCenterFromPressEdgeMM, dZoneWidth, dAlleyZoneWidth, iZoneCount, dPressSize, bZonesAscending, false);
        }

        /// <summary>
        /// Where the sheet edge lies on the press: the given offset for a sheet placed by offset or
        /// against the left edge, the middle for a centred sheet, the far end for a right-aligned
        /// one.
        /// </summary>
        private static double GetSheetStartOnPress(ESheetAlignment eSheetAlignment, double dAlignmentOffsetMM, double dPressSize, double dSheetLengthMM)
        {
            switch (eSheetAlignment)
            {
                case ESheetAlignment.Center:
                    return (dPressSize - dSheetLengthMM) / 2.0 + dAlignmentOffsetMM;
                case ESheetAlignment.Right:
                    return dPressSize - dSheetLengthMM - dAlignmentOffsetMM;
                default:
                    return dAlignmentOffsetMM;
            }
        }
    }
}
