/*
 * Collects device tasks in insertion order and numbers them 1, 2, 3 and so on as they are added.
 */
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.Measurement.ZoneControl.TaskList
{
    internal class DeviceTaskList
    {
        private readonly List<DeviceTask> _tasks;

        internal DeviceTaskList()
        {
            _tasks = new List<DeviceTask>();
        }

        public void AddTask(int numberPatches, double patchWidth, List<CIELABCOORD> expectedPatches)
        {
            _tasks.Add(new DeviceTask(_tasks.Count + 1, numberPatches, patchWidth, expectedPatches));
        }

        public int TaskCount { get { return _tasks.Count; } }		

        public int MaxNumPatches
        {
            // LINQ Max throws InvalidOperationException when no task has been added.
            get { return _tasks.Max(x => x.MaxNumberPatches); }
        }

        public IEnumerable<DeviceTask> Tasks
        {
            get { return _tasks; }
        }
    }
}
