using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSII.ZoneCalculationEngine.AttributeTraits;

namespace ATSII.Graphs
{
    /// <summary>
    /// Graph model of a G7 neutral (black) tint: the target shown is the tint's neutral density
    /// target; the L*a*b* tolerances of the tint stay with its attribute trait.
    /// </summary>
    public class GraphModelG7Tint : GraphModel
    {
        public GraphModelG7Tint(TarTol tarTol, string strTintType, int iNumberZones, EGraphMode eGraphMode,
            DeviceMeasurementCondition measCond, AttributeTraitNeutralTintDensity attributeTrait, TarTol[] tarTolsLab)
            : base(tarTol, strTintType, iNumberZones, eGraphMode, measCond)
        {
        }
    }
}
