// Replacement for the maker's ATSIICore.Targets.TargetInk, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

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
                    // A tint is named as the job names it: "Cyan 50%(1.1)" beside the solid "Cyan(1.1)".
                    TargetColor tintColor = TargetColor.CreateTint(solid.ColorName, solid.ColorGroupName, solid.ColorData, tint);
                    string strName = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(solid.ColorName);
                    tintColor.ColorName = strName + " " + tint + "%" + solid.ColorName.Substring(strName.Length);
                    AddTargetColor(tintColor);
                }
            }
        }
    }
}
