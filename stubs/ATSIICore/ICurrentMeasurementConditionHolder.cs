// Replacement for the maker's ATSIICore.ICurrentMeasurementConditionHolder, written from this program's calls.
using AlraLio.ColorEnumerations;

namespace ATSIICore
{
    /// <summary>The measurement conditions (M0/M1/M3…) the current job scores colour and density in.</summary>
    public interface ICurrentMeasurementConditionHolder
    {
        DeviceMeasurementCondition ColorimetricMeasurementCondition { get; set; }
        DeviceMeasurementCondition DensitometricMeasurementCondition { get; set; }
    }
}
