using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Standards.G7;
using ATSIICore.TargetTolerance;
using ATSII.ZoneCalculationEngine.AttributeTraits;

namespace ATSII.Graphs
{
    /// <summary>
    /// Graph model of a G7 gray balance patch. Its tolerance is the patch's neutral density, so
    /// the target shown is the neutral density target; the density and L*a*b* tolerances of the
    /// patch stay with its attribute trait.
    /// </summary>
    public class GraphModelG7 : GraphModel
    {
        public GraphModelG7(EG7GrayBalancePatch grayBalancePatch, TarTol tarTol, string strTintType, int iNumberZones,
            EGraphMode eGraphMode, TarTol[] tarTolDensities, DeviceMeasurementCondition measCond,
            AttributeTraitG7 attributeTrait, TarTol[] tarTolsLab)
            : base(tarTol, strTintType, iNumberZones, eGraphMode, measCond)
        {
        }
    }
}
