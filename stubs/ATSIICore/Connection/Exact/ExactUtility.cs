// Replacement for the maker's ATSIICore.Connection.Exact.ExactUtility, written from this program's calls.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using AlraLio.ColorEnumerations;
using ATSIICore.Jobs;
using Handheld;

namespace ATSIICore.Connection.Exact
{
    /// <summary>
    /// Helpers around the eXact device the program is connected to (the one the handheld device
    /// factory holds).
    /// </summary>
    public static class ExactUtility
    {
        private const string ModelQuery = "Device Get Model";

        /// <summary>
        /// Makes a text safe to send as one argument of a device command: spaces, quotes,
        /// backslashes, line breaks and every character outside printable ASCII are written as
        /// \uXXXX escapes.
        /// </summary>
        public static string CreateUCNCompliantString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            var builder = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c > ' ' && c < 0x7F && c != '"' && c != '\\')
                {
                    builder.Append(c);
                }
                else
                {
                    builder.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:X4}", (int)c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Colours shown on the device's screen are computed for D65 and the 2° observer, the
        /// white of a display.
        /// </summary>
        public static EIllumObs GetIllumObsForBestExactOnScreenColor()
        {
            return EIllumObs.D65_2;
        }

        /// <summary>
        /// The XP model has no polarisation filter, so it measures no M3.
        /// </summary>
        public static bool IsExactXP()
        {
            IInstrumentConnectionAries device = HandheldDeviceFactory.GetDeviceExact();
            if (device == null || !device.IsDeviceConnected())
            {
                return false;
            }
            string model = device.SendCommand(ModelQuery);
            return model != null && model.ToUpperInvariant().Contains("XP");
        }

        /// <summary>
        /// Whether the connected device, as it is set now, can measure a job with these
        /// measurement conditions. M0, M2 and M3 need the filter position; M3 needs a model with
        /// a polarisation filter.
        /// </summary>
        public static EMeasureable IsJobMeasureable(DeviceMeasurementCondition densitometricCondition,
            DeviceMeasurementCondition colorimetricCondition)
        {
            IInstrumentConnectionAries device = HandheldDeviceFactory.GetDeviceExact();
            if (device == null || !device.IsDeviceConnected())
            {
                return EMeasureable.MeasureableNoConnection;
            }

            string densitometric = ConditionName(densitometricCondition);
            string colorimetric = ConditionName(colorimetricCondition);
            bool needsM3 = densitometric == "M3" || colorimetric == "M3";
            if (needsM3 && IsExactXP())
            {
                return EMeasureable.MeasureableToolIncorrectForJob;
            }

            bool needsFilter = needsM3 || IsFilterCondition(densitometric) || IsFilterCondition(colorimetric);
            if (needsFilter && device.GetDeviceSwitchPosition() != ExactSwitchPosition.Filter)
            {
                return EMeasureable.SideIncorrectForJob;
            }
            return EMeasureable.MeasureableOkay;
        }

        /// <summary>
        /// Whether handheld readings hold the measurement conditions the job measures with. Without
        /// a job that states its conditions, any reading will do.
        /// </summary>
        public static bool IsMeasurementDataValidForJob(IList<HandheldData> handheldDatas, IJobMeasurable jobMeasurable)
        {
            if (handheldDatas == null || handheldDatas.Count == 0)
            {
                return false;
            }
            var conditions = jobMeasurable as ICurrentMeasurementConditionHolder;
            if (conditions == null)
            {
                return true;
            }

            string colorimetric = ConditionName(conditions.ColorimetricMeasurementCondition);
            string densitometric = ConditionName(conditions.DensitometricMeasurementCondition);
            bool hasColorimetric = false;
            bool hasDensitometric = false;
            foreach (HandheldData data in handheldDatas)
            {
                hasColorimetric |= ConditionName(data.ColorimetricMeasurementCondition) == colorimetric;
                hasDensitometric |= ConditionName(data.DensitometricMeasurementCondition) == densitometric;
            }
            return hasColorimetric && hasDensitometric;
        }

        public static void SetExactToHomeMode()
        {
            SendToDevice("Menu Go Home");
        }

        public static void SetExactToTetheredMode()
        {
            SendToDevice("Menu Go Tethered");
        }

        private static void SendToDevice(string command)
        {
            IInstrumentConnectionAries device = HandheldDeviceFactory.GetDeviceExact();
            if (device != null && device.IsDeviceConnected())
            {
                device.SendCommand(command);
            }
        }

        private static bool IsFilterCondition(string condition)
        {
            return condition == "M0" || condition == "M2";
        }

        /// <summary>
        /// A device reports its readings as M1Device etc., a job names M1: both are the same
        /// condition here.
        /// </summary>
        private static string ConditionName(DeviceMeasurementCondition condition)
        {
            string name = condition.ToString();
            return name.EndsWith("Device") ? name.Substring(0, name.Length - "Device".Length) : name;
        }
    }
}
