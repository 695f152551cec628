/*
 * Builds a default custom chart input definition for a given ECalSpaceType.
 */
using ATSIICore.Targets;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.CustomChart
{
    public interface ICustomChartFactory
    {
        ICustomTargetInputInformation CreateDefaultChart(ECalSpaceType calSpaceType);
    }
}
