/*
 * Creates MeasuredPatchIterator instances; the method is virtual so a subclass can return a
 * different iterator.
 */
using System.Collections.Generic;
using ATSII.Profile.Data;

namespace ATSII.Measurement.CustomChart
{
    public class MeasuredPatchIteratorFactory
    {
        public virtual MeasuredPatchIterator CreateMeasuredPatchIterator(MeasuredProfile measurement,Dictionary<int, CustomTargetPatch> customTargetPatches)
        {
            return new MeasuredPatchIterator(measurement,customTargetPatches);
        }
    }
}
