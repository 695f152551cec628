namespace ATSII.Measurement.ZoneControl.DudDetection
{
    internal partial class DudDetectionEngine
    {
        /// <summary>
        /// Whether every ink well the patch is printed with holds an ink in the job's ink wells;
        /// a patch with no ink wells counts as full.
        /// </summary>
        private bool IsAllInkWellsOfExpectedPatchFull(int[] inkWellsOfPatch)
        {
            if (inkWellsOfPatch == null)
            {
                return true;
            }
            foreach (int inkWellNumber in inkWellsOfPatch)
            {
                if (!_inkWells.IsTurnOn(inkWellNumber))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
