// Replacement for the maker's ATSIICore.Targets.TargetPaper, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Targets
{
    /// <summary>
    /// The target of a paper.
    /// </summary>
    public class TargetPaper : Target
    {
        protected TargetPaper()
        {
        }

        public TargetPaper(TargetColor paper, EDeltaECalculation eDeltaECalculation, List<DeviceMeasurementCondition> measurementConditions)
            : base(paper, ETargetType.PAPER, eDeltaECalculation, measurementConditions)
        {
        }
    }
}
