/*
 * Stores the recognized patches for each task, keyed by task index; a later result for the same
 * index replaces the earlier one.
 */
using System.Collections.Generic;
using ColorBar;

//This class does NOT own the Patches in the Recognized TaskList Patches, so Do NOT delete them on reset
namespace ATSII.Measurement.ZoneControl.TaskList
{
    internal class TaskListResults
    {
        private readonly IDictionary<int, IList<PatchMeasured>> _taskTaskListResults =
            new Dictionary<int, IList<PatchMeasured>>();

        public void Reset()
        {
            _taskTaskListResults.Clear();
        }

        public int TaskCount { get { return _taskTaskListResults.Keys.Count; } }

        public void AddTaskResult(int taskIndex, IList<PatchMeasured> recognizedTaskData)
        {
            if (_taskTaskListResults.ContainsKey(taskIndex))
            {
                _taskTaskListResults[taskIndex] = recognizedTaskData;
            }
            else
            {
                _taskTaskListResults.Add(taskIndex, recognizedTaskData);
            }
        }

        public IList<PatchMeasured> GetTaskResult(int taskIndex)
        {
            // Throws KeyNotFoundException for a task index that was never added or was cleared by
            // Reset.
            return _taskTaskListResults[taskIndex];
        }
    }
}
