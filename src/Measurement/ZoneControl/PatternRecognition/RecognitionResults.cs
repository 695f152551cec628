/*
 * Stores at most one recognition result per task index. A second add replaces the result, and
 * clear or reset drops it.
 */
using System.Collections.Generic;

namespace ATSII.Measurement.ZoneControl.PatternRecognition
{
    internal class RecognitionResults
    {
        private readonly IDictionary<int, RecognitionResult> _taskPatternRecResults = new Dictionary<int, RecognitionResult>();

        public void Reset()
        {
            _taskPatternRecResults.Clear();
        }

        public int ResultsCount
        {
            get { return _taskPatternRecResults.Keys.Count; }
        }

        /// <summary>
        /// Behaves like an indexer assignment; the ContainsKey check only stops Add from throwing
        /// on a duplicate key.
        /// </summary>
        public void AddRecognitionResult(int taskIndex, RecognitionResult recognitionResult)
        {
            if (_taskPatternRecResults.ContainsKey(taskIndex))
            {
                _taskPatternRecResults[taskIndex] = recognitionResult;
            }
            else
            {
                _taskPatternRecResults.Add(taskIndex, recognitionResult);
            }
        }

        public void ClearRecognitionResult(int taskIndex)
        {
            if (_taskPatternRecResults.ContainsKey(taskIndex))
            {
                _taskPatternRecResults.Remove(taskIndex);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the task has no result, and GetLockPatchIndex and
        /// GetNumberRecognizedPatches inherit this.
        /// </summary>
        public RecognitionResult GetRecognitionResult(int taskIndex)
        {
            return _taskPatternRecResults[taskIndex];
        }

        /// <summary>
        /// A stored result with zero recognized patches does not count as recognized.
        /// </summary>
        public bool IsTaskRecognized(int taskIndex)
        {
            return _taskPatternRecResults.ContainsKey(taskIndex) &&
                   _taskPatternRecResults[taskIndex].NumberRecognizedPatches > 0;
        }

        public int GetLockPatchIndex(int taskIndex)
        {
            return GetRecognitionResult(taskIndex).LockPatchIndex;
        }

        public int GetNumberRecognizedPatches(int taskIndex)
        {
            return GetRecognitionResult(taskIndex).NumberRecognizedPatches;
        }
    }
}
