// Replacement for the maker's ATSIICore.Targets.TargetInk, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The target of an ink: its solid and a tint for each dot the colour bar carries.
    /// </summary>
    public class TargetInk : Target
    {
        protected TargetInk()
        {
        }

        public TargetInk(TargetColor solid, int[] tintPercents, EDeltaECalculation eDeltaECalculation,
            IValidPrintContrast validPrintContrast, List<DeviceMeasurementCondition> measurementConditions)
            : base(solid, ETargetType.INK, eDeltaECalculation, measurementConditions)
        {
            ValidPrintContrast = validPrintContrast;
            foreach (int tint in tintPercents ?? new int[0])
            {
                if (tint > 0 && tint < 100)
                {
                    AddTargetColor(TargetColor.CreateTint(solid.ColorName, solid.ColorGroupName, solid.ColorData, tint));
                }
            }
        }
    }
}
