/*
 * Assigns a press zone to each recognized patch, writing it both to the patch and to the matching
 * patch of the job color bar definition. With vertical alignment every patch gets the whole part
 * of startingZone; otherwise only patches whose zone is still -1 are located by position.
 */
using System.Collections.Generic;
using ColorBar;
using PressInterface;
using System;

namespace ATSII.Measurement.ZoneControl.ZoneDetection
{
    internal class ZoneDeterminer
    {
        private readonly ATSIICore.ZoneLocator _zoneLocator;

        internal ZoneDeterminer(ATSIICore.ZoneLocator zoneLocator)
        {
            _zoneLocator = zoneLocator;
        }

        public void UpdateZones(IList<PatchMeasured> recognizedScanData, ColorBarDefinition jobColorBarDefinition, IPress press, float startingZone, bool verticalAlignment, bool isReverseOrderZones)
        {
            foreach (var patch in recognizedScanData)
            {
                if (verticalAlignment)
                {
                    patch.UpdateZone((int)Math.Truncate(startingZone));
                }
                else if (patch.ZoneNumber == -1) //If the Zone Number is set, this must be a static ATSII3 scan, so don't need to recalculate Zone Number
                {
                    var zoneNumber = CalculateZone(press, patch, 0, startingZone, isReverseOrderZones);
                    // PatchNumber is 1-based, while GetPatch takes a 0-based index.
                    jobColorBarDefinition.GetPatch(patch.PatchNumber - 1).ZoneNumber = zoneNumber;
                    patch.UpdateZone(zoneNumber);
                }
            }
        }

        /// <summary>
        /// Finds the patch centre in mm and shifts it by the fractional part of startingZone. It
        /// then asks the ZoneLocator for a zone offset, which is added to the whole starting zone
        /// in normal order and subtracted in reverse order. Example with startingZone 3.25, zone
        /// width 40 and a patch starting at 100 with width 8: normal order gives a position of 104
        /// + 10 = 114 and a base of 2. Reverse order gives 104 + 30 - 8 = 126 and a base of 3.
        /// </summary>
        private int CalculateZone(IPress press, PatchMeasured patch, double leftEdgeOfSheetRelativeSheetEdge, float startingZone, bool isReverseOrderZones)
        {
            // The one call shown passes 0 for leftEdgeOfSheetRelativeSheetEdge.
            var patchMiddlePixelIdx = leftEdgeOfSheetRelativeSheetEdge + patch.MeasuredLeftmostStartPos + patch.MeasuredWidth / 2.0;
            var startingZoneTruncated = Math.Truncate(startingZone);
            var remainderMMZone = (startingZone - startingZoneTruncated) * press.ZoneWidth;

            //Add remainder to next zone
            if (isReverseOrderZones)
            {
                remainderMMZone = press.ZoneWidth - remainderMMZone;
            }

            patchMiddlePixelIdx += remainderMMZone;

            if (isReverseOrderZones)
            {
                patchMiddlePixelIdx -= patch.MeasuredWidth;
            }

            //because startingZone now includes remainder, don't subtract anything for Normal Zone Ordering
            if (startingZoneTruncated > 0 && !isReverseOrderZones)
            {
                startingZoneTruncated--;
            }

            var zoneIdxOffset = _zoneLocator.FindZone(patchMiddlePixelIdx, press.ZoneWidth, press.AlleyZoneWidth,
                                                      press.ZoneCount, press.PressSize, press.UseTopZoneAscending(), isReverseOrderZones);

            if (!isReverseOrderZones)
            {
                return (int)startingZoneTruncated + zoneIdxOffset;
            }

            return (int)startingZoneTruncated - zoneIdxOffset;
        }
    }
}
