/*
 * Keeps one IColorLib and, on each Create call, passes it into a new
 * ExactMeasuredPatchColorDataCreator together with the illuminant/observer, density status and the
 * densitometric and colorimetric measurement conditions.
 */
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;

namespace ATSII.Measurement.ZoneControl
{
    public class ExactMeasuredPatchColorDataCreatorFactory
    {
        private readonly IColorLib _colorLib;

        internal ExactMeasuredPatchColorDataCreatorFactory(IColorLib colorLib)
        {
            _colorLib = colorLib;
        }

        internal ExactMeasuredPatchColorDataCreator Create(EIllumObs illumObs, EDensityStatus densityStatus, DeviceMeasurementCondition densitimetricCondition, DeviceMeasurementCondition colorimetricCondition)
        {
            return new ExactMeasuredPatchColorDataCreator(_colorLib, illumObs, densityStatus, densitimetricCondition, colorimetricCondition);
        }
    }
}
