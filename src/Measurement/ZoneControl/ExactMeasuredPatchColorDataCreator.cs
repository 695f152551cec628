/*
 * Builds a ColorData record for one patch scanned on an Exact instrument. Density values come from
 * the reflectance set chosen by the densitometric measurement condition, and Lab comes from the
 * set chosen by the colorimetric condition. The two conditions can name different sets, such as M0
 * for density and M1 for Lab. The illuminant/observer, the density status and both conditions are
 * fixed at construction and reused for every patch, so one instance serves a whole scan with one
 * configuration. The injected color library does the reflectance-to-density conversion.
 */
using ATSIICore;
using ATSIICore.Connection.Exact;
using AlraLio;
using AlraLio.ColorEnumerations;
using ColorEnumerations = AlraLio.ColorEnumerations;
using ColorMath = AlraLio.ColorMath;

namespace ATSII.Measurement.ZoneControl
{
    internal class ExactMeasuredPatchColorDataCreator
    {
        private readonly EIllumObs _illumObs;
        private readonly ColorMath.IColorLib _colorLib;
        private readonly EDensityStatus _densityStatus;
        /// <summary>
        /// Assigned only in the constructor. It picks which of the patch's four reflectance arrays
        /// feeds the density calculation.
        /// </summary>
        private DeviceMeasurementCondition _densitimetricCondition;
        private DeviceMeasurementCondition _colorimetricCondition;

        public ExactMeasuredPatchColorDataCreator(ColorMath.IColorLib colorLib, EIllumObs illumObs, EDensityStatus densityStatus
                                                    , DeviceMeasurementCondition densitimetricCondition, DeviceMeasurementCondition colorimetricCondition)
        {
            _illumObs = illumObs;
            _colorLib = colorLib;
            _densityStatus = densityStatus;
            _densitimetricCondition = densitimetricCondition;
            _colorimetricCondition = colorimetricCondition;
        }

        /// <summary>
        /// Both switches read the same patch. The density set is the array passed to the ColorData
        /// constructor, and the colorimetric set is used only by SetLabFromRefls.
        /// </summary>
        public ColorData CreateColorData(TExactPatchMeasurement exactPatchMeasurement)
        {
            // Placeholder only; a condition other than M0, M1, M2 or M3 leaves this one-element array
            // in use for density.
            double[] reflectances = new double[1];

            // Set reflectances for density calc                     
            switch (_densitimetricCondition)
            {
                // Scans taken without the filter backing fill only M1Reflectances in
                // QueryLastScanResults, so choosing M0, M2 or M3 then yields a zero-filled
                // 31-value array.
                case DeviceMeasurementCondition.M0:
                    reflectances = exactPatchMeasurement.M0Reflectances;
                    break;
                case DeviceMeasurementCondition.M2:
                    reflectances = exactPatchMeasurement.M2Reflectances;
                    break;
                case DeviceMeasurementCondition.M1:
                    reflectances = exactPatchMeasurement.M1Reflectances;
                    break;
                case DeviceMeasurementCondition.M3:
                    reflectances = exactPatchMeasurement.M3Reflectances;
                    break;
            }

            // The density struct supplies v, c, m and y, which are passed to ColorData in that
            // order.
            var densityData = CreateDensityData(reflectances, _densityStatus);
            var measuredColorData = new ColorData(reflectances, densityData.v, densityData.c, densityData.m, densityData.y, _illumObs, _densityStatus, ECalSpaceType.NoType,
                                                  _colorimetricCondition, _densitimetricCondition, null /*label ID*/, 0 /*label index*/, null /*label name*/, null /*time stamp*/, null /*pl data*/);

            // Set reflectances for colorimetric calc                    
            switch (_colorimetricCondition)
            {
                case DeviceMeasurementCondition.M0:
                    reflectances = exactPatchMeasurement.M0Reflectances;
                    break;
                case DeviceMeasurementCondition.M2:
                    reflectances = exactPatchMeasurement.M2Reflectances;
                    break;
                case DeviceMeasurementCondition.M1:
                    reflectances = exactPatchMeasurement.M1Reflectances;
                    break;
                case DeviceMeasurementCondition.M3:
                    reflectances = exactPatchMeasurement.M3Reflectances;
                    break;
            }

            // If the colorimetric condition matches none of the four cases, reflectances still
            // holds the densitometric set, so Lab is computed from that set.
            measuredColorData.SetLabFromRefls(reflectances, _illumObs);
            return measuredColorData;
        }

        /// <summary>
        /// Delegates to the color library with the status given by the caller, which is always the
        /// constructor's density status here.
        /// </summary>
        private ColorEnumerations.ColorStructs.DENSITYSTRUCT CreateDensityData(double[] reflectances, EDensityStatus densityStatus)
        {
            return _colorLib.ReflToDensities(reflectances, densityStatus);
        }
    }
}
