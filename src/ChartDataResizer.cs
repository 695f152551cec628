using System.Collections.Generic;
using ATSII.Measurement.CustomChart;

namespace ATSII
{
    public class ChartDataResizer : IChartDataResizer
    {
        /// <summary>
        /// Returns a new map with keys 1 to patchCount, reusing existing patches by key and
        /// creating defaults for the rest; patchCount 0 gives an empty map.
        /// </summary>
        public Dictionary<int, CustomTargetPatch> Resize(Dictionary<int, CustomTargetPatch> patches, int patchCount)
        {
            // Create a new dict and add a CustomTargetPatch for each patch we need in CustomChart
            Dictionary<int, CustomTargetPatch> resizedPatches = new Dictionary<int, CustomTargetPatch>();
            int count = 0;
            foreach (KeyValuePair<int, CustomTargetPatch> pair in patches)
            {
                if (count == patchCount)
                {
                    break;
                }
                // Patch map is 1 based. "Count" is 0 based here so we index Dictionary by count + 1
                resizedPatches.Add(count + 1, patches[count + 1]);
                count++;
            }

            // count is now size of the resized map
            // Add CustomTargetPatches until we have reached the needed size - fill in the patch map to match our CustomChart
            while (count < patchCount)
            {
                // New patches take their key as both constructor arguments, for example key 7
                // gives CustomTargetPatch(7, 7).
                resizedPatches.Add(count + 1, new CustomTargetPatch(count + 1, count + 1));
                count++;
            }

            return resizedPatches;
        }
    }
}
