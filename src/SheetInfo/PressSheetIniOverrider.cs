/*
 * Chooses the press sheet alignment for a sheet side. The front side always keeps the job's sheet,
 * and so does the back side when the options do not enable the override. Otherwise the back gets a
 * centered sheet, or an offset sheet whose distance from the edge comes from the configured
 * whole-zone and partial-zone offsets.
 */
using ATSII.SheetInfo.UI;
using ATSIICore.Util;
using System;
using ATSIICore;

namespace ATSII.SheetInfo
{
    public class PressSheetIniOverrider
    {
        private readonly IPressToolOptions _pressToolOptions;
        private readonly ISheetAlignmentMath _sheetAlignmentMath;

        public PressSheetIniOverrider(IPressToolOptions pressToolOptions, ISheetAlignmentMath sheetAlignmentMath)
        {
            _pressToolOptions = pressToolOptions;
            _sheetAlignmentMath = sheetAlignmentMath;
        }

        public IPressSheetAlignment GetPressSheet(IPressSheetAlignment jobPressSheet, bool isFront, double alleyZoneWidth, double zoneWidth, int numberZones)
        {
            if (isFront)
            {
                return jobPressSheet;
            }

            if (IsPressSheetIniSettingSet())
            {
                if (IsPressSheetIniSettingCentered())
                {
                    return new PressSheet(ESheetAlignment.eCenter, jobPressSheet.GetSheetWidth(), 0);
                }
                else
                {
                    // The configured zone offset is clamped to 0..numberZones: with 24 zones, 30
                    // becomes 24 and -2 becomes 0.
                    int zoneOffset = Math.Max(Math.Min(_pressToolOptions.GetSheetAlignmentZoneOffset(), numberZones), 0);
                    ESheetOffset partialZoneOffset = GetPartialKeyOffset();
                    double offsetOffsetFromEdge = _sheetAlignmentMath.CalculateAlignmentOffsetMM(zoneOffset, partialZoneOffset, alleyZoneWidth, zoneWidth, numberZones);
                    // The sheet width still comes from the job's sheet; only the alignment and the
                    // offset change.
                    return new PressSheet(ESheetAlignment.eOffset, jobPressSheet.GetSheetWidth(), offsetOffsetFromEdge);
                }
            }
            
            return jobPressSheet;
        }

        private ESheetOffset GetPartialKeyOffset()
        {
            // An options value of 1, 2 or 3 selects a quarter, a half or three quarters of a zone;
            // any other value means no partial offset.
            switch (_pressToolOptions.GetSheetAlignmentPartialZoneOffset())
            {
                case 3: return ESheetOffset.THREE_QUARTERS;
                case 2: return ESheetOffset.ONE_HALF;
                case 1: return ESheetOffset.ONE_QUARTER;
                default: return ESheetOffset.ZERO;
            }
        }

        private bool IsPressSheetIniSettingCentered()
        {
            return _pressToolOptions.IsSheetAlignmentCentered();
        }

        private bool IsPressSheetIniSettingSet()
        {
            return _pressToolOptions.IsSheetAlignmentOverrideEnabled();
        }
    }
}
