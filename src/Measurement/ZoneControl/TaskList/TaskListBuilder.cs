/*
 * Turns a color bar definition into a device task list, one task per color bar segment, with the
 * patch count, patch width and expected Lab colors taken from that segment. Expected colors are
 * computed per patch from the ink wells, paper color, density status and calibration space, under
 * the illuminant/observer chosen for on-screen color.
 */
using AlraLio.Utility.Logging;
using ColorBar;
using ATSIICore;
using ATSIICore.Connection.Exact;
using ATSIICore.Inks;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using System;
using System.Collections.Generic;

namespace ATSII.Measurement.ZoneControl.TaskList
{
    internal class TaskListBuilder
    {
        public DeviceTaskList BuildTaskList(ColorBarDefinition colorBar, InkWellsInterface inkwells, ColorData paperColor, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            var returnValue = new DeviceTaskList();
            foreach (var segment in colorBar.ColorBarSegment.GetColorBarSegments())
            {
                // The whole segment uses the width of its first patch.
                returnValue.AddTask(segment.Count, segment.FirstPatchWidth, GetExpectedLabs(segment, inkwells, paperColor, ExactUtility.GetIllumObsForBestExactOnScreenColor(), densityStatus, calSpaceType));
            }
            return returnValue;
        }

        private List<CIELABCOORD> GetExpectedLabs(ColorBarSegment segment, InkWellsInterface inkwells, ColorData paperColor, EIllumObs illumObs, EDensityStatus densityStatus, ECalSpaceType calSpaceType)
        {
            var returnValue = new List<CIELABCOORD>();
            foreach (var patch in segment.GetPatchList())
            {
                try
                {
                    var patchColorData = PatchUtility.GetPatchColorData(patch, inkwells, paperColor, illumObs, densityStatus, calSpaceType);
                    // A patch without Lab data gets a default-constructed CIELABCOORD, so there is
                    // still one entry per patch.
                    returnValue.Add(patchColorData.IsLabAvailable() ? patchColorData.GetLab() : new CIELABCOORD());
                }
                catch (Exception)
                {
                    // An exception for one patch is logged and replaced by the fixed Lab (10, 20,
                    // -20). The remaining patches are still processed, and the list stays aligned
                    // with the patch list.
                    ATSIIScanLogger.LogWarning(string.Format("Lab data could be calculated for Patch {0} when building Expected Lab for Device task list.  Defaulting to a gray color", patch.PatchNumber));

                    //Use gray if anything goes wrong
                    returnValue.Add(new CIELABCOORD(10, 20, -20));
                }
            }
            return returnValue;
        }
    }
}
