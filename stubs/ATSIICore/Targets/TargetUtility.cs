// Replacement for the maker's ATSIICore.Targets.TargetUtility, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.TargetTolerance;

namespace ATSIICore.Targets
{
    public class TargetUtility
    {
        public virtual TargetInk CreateTargetInk(TargetColor solid, int[] tintPercents, EDeltaECalculation eDeltaECalculation,
            IValidPrintContrast validPrintContrast)
        {
            return CreateTargetInk(solid, tintPercents, eDeltaECalculation, validPrintContrast, null);
        }

        public virtual TargetInk CreateTargetInk(TargetColor solid, int[] tintPercents, EDeltaECalculation eDeltaECalculation,
            IValidPrintContrast validPrintContrast, List<DeviceMeasurementCondition> measurementConditions)
        {
            return new TargetInk(solid, tintPercents, eDeltaECalculation, validPrintContrast, measurementConditions);
        }

        /// <summary>
        /// Gives each attribute of each colour of the target the target and tolerances the job
        /// holds for it on that side; attributes the job holds none for are left as they are.
        /// </summary>
        public virtual void FillTargetFromJob(Jobs.Job job, Target target, bool bFront)
        {
            TarTolsWrapper tarTols = job.GetTarTolsWrapper();
            IValidPrintContrast validPrintContrast = job.GetValidPrintContrast(bFront);
            EStandardType standardType = job.GetSheetSideStandardTypes()[job.IsPerfecting() && !bFront ? 1 : 0];
            foreach (TargetColor targetColor in target.GetTargetColors())
            {
                foreach (EAttributeType eAttr in targetColor.GetValidAttributeTypes(validPrintContrast, standardType))
                {
                    TarTol tarTol = tarTols.FindTarTol(targetColor.ColorName, eAttr, bFront);
                    if (tarTol != null)
                    {
                        target[targetColor, eAttr] = tarTol.GetTarTolDataClone();
                    }
                }
            }
        }
    }
}
