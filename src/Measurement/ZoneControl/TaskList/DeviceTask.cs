/*
 * Holds one strip of the device task list: its 1-based id, patch count, patch width and the
 * expected Lab color of each patch by position.
 */
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using System.Collections.Generic;

namespace ATSII.Measurement.ZoneControl.TaskList
{
    internal class DeviceTask
    {
        internal DeviceTask(int taskId, int maxNumberPatches, double patchWidth, List<CIELABCOORD> expectedPatches)
        {
            TaskId = taskId;
            MaxNumberPatches = maxNumberPatches;
            PatchWidth = patchWidth;
            // Keeps the caller's list itself, so later changes to it show through ExpectedPatches.
            ExpectedPatches = expectedPatches;
        }

        public int TaskId { get; private set; }
        public int MaxNumberPatches { get; private set; }
        public double PatchWidth { get; private set; }
        public List<CIELABCOORD> ExpectedPatches { get; private set; }
    }
}
