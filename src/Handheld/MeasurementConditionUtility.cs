using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace Handheld
{
    /// <summary>
    /// Measurement conditions as the program shows and uses them.
    /// </summary>
    public static class MeasurementConditionUtility
    {
        /// <summary>
        /// The attributes calculated from densities; every other attribute is calculated from
        /// colour (L*a*b*).
        /// </summary>
        private static readonly HashSet<EAttributeType> s_densitometricAttributes = new HashSet<EAttributeType>
        {
            EAttributeType.Density,
            EAttributeType.DotGain,
            EAttributeType.Trapping,
            EAttributeType.PrintContrast,
            EAttributeType.HueError,
            EAttributeType.Gray,
            EAttributeType.NeutralTintDensity,
            EAttributeType.eApparentDensity,
        };

        /// <summary>
        /// The text shown for a condition: M0, M1, M2, M3; nothing for an unknown condition.
        /// </summary>
        public static string GetDescription(DeviceMeasurementCondition measurementCondition)
        {
            switch (measurementCondition)
            {
                case DeviceMeasurementCondition.M0:
                    return "M0";
                case DeviceMeasurementCondition.M1:
                    return "M1";
                case DeviceMeasurementCondition.M2:
                    return "M2";
                case DeviceMeasurementCondition.M3:
                    return "M3";
                case DeviceMeasurementCondition.Undefined:
                    return string.Empty;
                default:
                    return measurementCondition.ToString();
            }
        }

        /// <summary>
        /// The condition an attribute is measured under: a density attribute under the job's
        /// densitometric condition, a colour attribute under its colorimetric condition.
        /// </summary>
        public static DeviceMeasurementCondition GetMeasurementConditionForAttributeType(EAttributeType eAttributeType,
            DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
        {
            return s_densitometricAttributes.Contains(eAttributeType)
                ? densitometricMeasurementCondition
                : colorimetricMeasurementCondition;
        }
    }
}

namespace ATSII.Handheld
{
    /// <summary>
    /// The same texts for the program's own screens in ATSII namespaces, where the name Handheld
    /// means this namespace.
    /// </summary>
    public static class MeasurementConditionUtility
    {
        public static string GetDescription(AlraLio.ColorEnumerations.DeviceMeasurementCondition measurementCondition)
        {
            return global::Handheld.MeasurementConditionUtility.GetDescription(measurementCondition);
        }
    }
}
