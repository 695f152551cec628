/*
 * Drives the measuring instrument through text commands. It builds a task list with one strip per
 * device task, shows up to six expected and measured colors per strip, clears measured samples and
 * switches the device menu. Nearly every command goes through TrySendCommand, which throws on an
 * empty reply, so one failed command aborts the rest of a sequence. Strip commands act on the
 * strip last chosen with Strip Select, and each strip's changes are committed with Strip Store.
 */
using AlraLio.Utility.Logging;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using System.Globalization;
using ATSIICore;
using ATSIICore.Connection.Exact;

namespace ATSII.Measurement.ZoneControl.TaskList
{
    internal class DeviceScanConfiguration
    {
        private readonly IInstrumentConnectionAries _instrument;

        internal DeviceScanConfiguration(IInstrumentConnectionAries instrument)
        {
            _instrument = instrument;
        }

        /// <summary>
        /// Throws ZoneControlScanException with the localized error text when the instrument
        /// rejects the scan setup; Details is left empty.
        /// </summary>
        public void ConfigureAutoScan(DeviceTask task)
        {
            if (!_instrument.ConfigureScan(task.MaxNumberPatches, (float)task.PatchWidth))
            {
                throw new ZoneControlScanException(
                    ATSIIAppsHelper.GetErrorString(ResourceBundlePressTool.GetResourceBundlePressTool(),
                                                   _instrument.LastErrorCode), string.Empty);
            }
        }

        //Expected to call TaskList Reset command after this command (see strip_list_manager.cpp in appsenginedll)
        public void SelectActiveTask(int taskId)
        {
            TrySendCommand(string.Format("Strip Select StripID {0}", taskId));
            TrySendCommand("TaskList Update Results");
        }

        /// <summary>
        /// Selects the strip, then resets its status and zeroes its displayed samples through
        /// ClearMeasurementFromActiveTask.
        /// </summary>
        public void SelectTaskAndClearStatus(int taskId)
        {
            TrySendCommand(string.Format("Strip Select StripID {0}", taskId));
            ClearMeasurementFromActiveTask();
        }

        public void ClearMeasurementFromActiveTask()
        {
            TrySendCommand(string.Format("Strip Set Status {0}", 0));
            // Sent directly rather than through TrySendCommand, so an empty or non-numeric reply
            // skips the zeroing instead of throwing; the strip is still stored and results
            // updated.
            var sPatchCount = _instrument.SendCommand("Strip Get PatchCount");
            System.Console.WriteLine("Strip Get PatchCount:  " + sPatchCount);
            int iPatchCount;
            if (!string.IsNullOrEmpty(sPatchCount) && int.TryParse(sPatchCount, out iPatchCount))
            {
                var numSamples = System.Math.Min(iPatchCount, 6);
                // Zeroes the same 1-based slots that GetPatchIndexToDisplay fills: with 10
                // patches, slots 1, 2, 3, 8, 9 and 10. With fewer than six patches, slots 1 to the
                // count are zeroed.
                if (numSamples >= 6)
                {
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", 1, 0, 0, 0));
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", 2, 0, 0, 0));
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", 3, 0, 0, 0));
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", iPatchCount - 2, 0, 0, 0));
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", iPatchCount - 1, 0, 0, 0));
                    TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", iPatchCount, 0, 0, 0));
                }
                else
                {
                    for (var index = 0; index < numSamples; index++)
                    {
                        TrySendCommand(string.Format(CultureInfo.InvariantCulture, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", index + 1, 0, 0, 0));
                    }
                }
            }
            TrySendCommand("Strip Store");
            TrySendCommand("TaskList Update Results");
        }

        public void ConfigureVisiblePatches(DeviceTask task, int startingIndex, int numberPatches, System.Collections.Generic.IList<TExactPatchMeasurement> scanResults)
        {
            // en-US formatting keeps a dot as the decimal separator in the numeric arguments.
            var cultureInfo = new CultureInfo("en-US");
            TrySendCommand(string.Format("Strip Set PatchCount {0}", numberPatches));
            TrySendCommand(string.Format(cultureInfo, "Strip Set PatchWidth {0:0.000}", task.PatchWidth)); 
            var numSamples = System.Math.Min(numberPatches, 6);
            for (var i = 0; i < numSamples; i++)
            {
                var patchIndexToDisplay = GetPatchIndexToDisplay(i, numberPatches);
                // Expected colors are offset by startingIndex but scanResults is indexed without
                // it, so scanResults must already begin at the lock patch.
                var expectedLab = task.ExpectedPatches[patchIndexToDisplay + startingIndex];
                TrySendCommand(string.Format(cultureInfo, "Strip Set StandardColor {0} {1:0.00} {2:0.00} {3:0.00}", patchIndexToDisplay + 1, expectedLab.L, expectedLab.a, expectedLab.b));

                // Measured reflectances are converted to Lab under the same illuminant/observer
                // that TaskListBuilder uses for the expected colors.
                var measuredLab = ColorLib.ReflToCIELab(scanResults[patchIndexToDisplay].PrimaryReflectances, ExactUtility.GetIllumObsForBestExactOnScreenColor());
                TrySendCommand(string.Format(cultureInfo, "Strip Set SampleColor {0} {1:0.00} {2:0.00} {3:0.00}", patchIndexToDisplay + 1, measuredLab.L, measuredLab.a, measuredLab.b));
            }
            TrySendCommand("Strip Store");
        }

        public void GoToTaskListMeasureMode()
        {
            TrySendCommand("Menu Go TaskListMeasure");
        }

        /// <summary>
        /// Replaces everything on the device: deletes all task lists, creates a new one, sets its
        /// name, filter position and strip count, then configures each strip. index is each task's
        /// 0-based position, which is what patternRecognition is queried with, while the device
        /// strip is selected by the 1-based TaskId.
        /// </summary>
        public void LoadTaskListToDevice(DeviceTaskList taskList, string projectName, string jobName, PatternRecognition.ZoneControlPatternRecognition patternRecognition, ExactSwitchPosition switchPosition)
        {
            TrySendCommand("TaskList Delete All");
            TrySendCommand("TaskList New");
            TrySetTaskListName(projectName, jobName);
            // Only ESwitchZero maps to filter 0; any other switch position sends 1.
            TrySendCommand(string.Format("TaskList Set FilterPosition {0}", switchPosition == ExactSwitchPosition.ESwitchZero ? 0 : 1));
            TrySendCommand(string.Format("TaskList Set StripCount {0}", taskList.TaskCount));
            TrySendCommand("TaskList Store");
            TrySendCommand("TaskList Select TaskID 1");

            var index = 0;
            var cultureInfo = new CultureInfo("en-US");
            foreach (var task in taskList.Tasks)
            {
                var startingIndex = 0;
                var numberPatches = task.MaxNumberPatches;
                // A recognized task's strip covers only the recognized patches, starting at the
                // lock patch; otherwise it covers all expected patches from 0.
                if (patternRecognition.IsRecognized(index))
                {
                    startingIndex = patternRecognition.GetLockPatchIndex(index);
                    numberPatches = patternRecognition.GetNumberRecognizedPatches(index);
                }
                
                TrySendCommand(string.Format("Strip Select StripID {0}", task.TaskId));
                TrySendCommand(string.Format("Strip Set PatchCount {0}", numberPatches));
                TrySendCommand(string.Format(cultureInfo, "Strip Set PatchWidth {0:0.000}", task.PatchWidth)); 
                TrySendCommand(string.Format("Strip Set Status {0}", 0));
                var ofString = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("of");
                // Help text gives the task's 1-based position out of the total, such as 2 of 5
                // with the localized word between.
                var help = ExactUtility.CreateUCNCompliantString(string.Format("{0} {1} {2}", index + 1, ofString, taskList.TaskCount));
                TrySendCommand(string.Format("Strip Set Help {0}", help));
                var numSamples = System.Math.Min(numberPatches, 6);
                for(var i = 0; i < numSamples; i++)
                {
                    var patchIndexToDisplay = GetPatchIndexToDisplay(i, numberPatches);
                    var expectedLab = task.ExpectedPatches[patchIndexToDisplay + startingIndex];
                    TrySendCommand(string.Format(cultureInfo, "Strip Set StandardColor {0} {1:0.00} {2:0.00} {3:0.00}", patchIndexToDisplay + 1, expectedLab.L, expectedLab.a, expectedLab.b));
                }
                TrySendCommand("Strip Store");
                index++;
            }
        }

        /// <summary>
        /// Maps display slot 0 to 5 to a strip index. Slots 0 to 2 are the first three patches, and
        /// when there are at least six patches, slots 3 to 5 are the last three. With 10 patches,
        /// slot 3 gives 10 - 3 + 0 = 7 and slot 5 gives 9.
        /// </summary>
        private static int GetPatchIndexToDisplay(int displayIndex, int taskPatchCount)
        {
            if (displayIndex > 2 && taskPatchCount >= 6)
            {
                //this is bringing along the Middle 3 while also keeping the End 3 displayed
                var targetIndex = displayIndex - 3;
                return taskPatchCount - 3 + targetIndex;
            }
            return displayIndex;
        }

        private void TrySetTaskListName(string projectName, string jobName)
        {
            var tlName = "";
            // Any failure here, including the exception TrySendCommand throws, is only logged as a
            // warning, so a naming problem does not stop the load.
            try
            {
                tlName = string.Format("{0}:{1}", projectName, jobName);
                // The project:job name is cut to at most 30 characters before UCN conversion.
                tlName = tlName.Substring(0, System.Math.Min(30, tlName.Length));
                var help = ExactUtility.CreateUCNCompliantString(tlName);
                TrySendCommand(string.Format("TaskList Set Name {0}", help));
            }
            catch (System.Exception e)
            {
                ATSIIScanLogger.LogWarning(string.Format("Failed to send TaskList Set Name {0} command with error [{1}].  Ignoring and continuing with TaskList load", tlName, e.Message));
            }
        }

        private void TrySendCommand(string cmd)
        {
            // An empty reply is the failure signal; any non-empty text counts as success.
            if (_instrument.SendCommand(cmd) == "")
            {
                throw new System.Exception(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("ExactXDS4Error"), _instrument.LastErrorCode));
            }
        }
    }
}
