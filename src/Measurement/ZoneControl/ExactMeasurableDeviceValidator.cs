/*
 * Decides whether the connected Exact instrument can measure a job. It does this by mapping the
 * result of ExactUtility.IsJobMeasureable for the job's densitometric and colorimetric conditions
 * onto true or false. Each failing result stores a translated warning that GetWarningMessage
 * returns afterwards, so the message is read after a false result.
 */
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// Provides device validation for scanning on an Exact device
    /// </summary>
    public class ExactMeasurableDeviceValidator : IMeasurableDeviceValidator
    {
        private readonly IInstrumentConnectionAries _connection;
        private string warningMessage;

        public ExactMeasurableDeviceValidator(IInstrumentConnectionAries connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Validates the scanning device
        /// </summary>
        /// <param name="jobDensitometricMeasurementCondition">job density condition</param>
        /// <param name="jobColorimetricMeasurementCondition">job spec condition</param>
        /// <returns>returns true if scanning device valid for job</returns>
        public bool IsScanningDeviceValidForJob(AlraLio.ColorEnumerations.DeviceMeasurementCondition jobDensitometricMeasurementCondition, AlraLio.ColorEnumerations.DeviceMeasurementCondition jobColorimetricMeasurementCondition)
        {
            var r = ExactUtility.IsJobMeasureable(jobDensitometricMeasurementCondition, jobColorimetricMeasurementCondition);
            // Each failure case looks up its own resource key from the shared press tool bundle at
            // the time of the call, and a new failure replaces the previous message.
            switch (r)
            {
                case EMeasureable.MeasureableNoConnection:
                    warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Connection failed.  Click on the instrument connection button to attempt to reconnect.");
                    return false;
                case EMeasureable.MeasureableToolIncorrectForJob:
                    warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("InstrumentConfigurationDoesNotSupportM3");
                    return false;
                case EMeasureable.MeasureableFilterIncorrectForJob:
                    warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("InstrumentConfigurationDoesNotSupportM1P2");
                    return false;
                case EMeasureable.SideIncorrectForJob:
                    warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WrongMeasurementPositionForJobPosition1");
                    return false;
                case EMeasureable.SideIncorrectForJob0:
                    warningMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("WrongMeasurementPositionForJobPosition0");
                    return false;
                // MeasureableOkay and any result not listed above count as measurable, and the
                // stored warning is left as it was.
                case EMeasureable.MeasureableOkay:
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns the message from the most recent failing call, or null if no call has failed
        /// yet, since a successful check does not clear it.
        /// </summary>
        public string GetWarningMessage()
        {
            return warningMessage;
        }
    }
}
