// Replacement for the maker's test helper AlraLio.Utility.NMock.CurrentMeasurementConditionHolderMock: a plain holder of the job's measurement conditions for tests.
using AlraLio.ColorEnumerations;
using ATSIICore;

namespace AlraLio.Utility.NMock
{
    public class CurrentMeasurementConditionHolderMock : ICurrentMeasurementConditionHolder
    {
        public DeviceMeasurementCondition ColorimetricMeasurementCondition { get; set; }

        public DeviceMeasurementCondition DensitometricMeasurementCondition { get; set; }
    }
}
