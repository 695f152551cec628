// Replacement for the maker's ATSIICore.Measurement.Capricorn.HandheldCapricornConfigurer, written from this program's
// calls: makes the Capricorn instrument the program's handheld (spot readings on the station button).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using AlraLio.XdsIII;
using ATSIICore.Calibration;
using ATSIICore.Connection.Instrument;
using ATSIICore.Errors;
using ATSIICore.Jobs;
using ATSIICore.SpotMeasurement;
using GenericGUI;
using Handheld;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// A push of the station button in spot measurement mode takes a spot reading on the
    /// instrument, once it is connected, calibrated and has the paper reading the job needs. The
    /// reading goes to the handheld device manager's listeners on the main window's thread: the
    /// unpolarized spectrum as a reading under the job's colorimetric condition (the instrument's
    /// one unpolarized optics serve it; M0 when the job asks a polarized one), and, when the
    /// optics have a polarizing filter, the polarized spectrum as an M3 reading. A failed reading
    /// is shown as an error.
    /// </summary>
    public static class HandheldCapricornConfigurer
    {
        private const int SpotTimeoutMs = 30000;

        public static void Configure(CapricornInstrumentConnectionWrapper connection, ICapricornCommandFactory commandFactory,
            ISynchronizeInvoke owner, IReceiverSpotMeasurementStationButtonPushed stationButtonReceiver, Shower shower,
            bool bSpotMeasurementModeEnabled, ICalibrationChecker calibrationChecker,
            ICurrentMeasurementConditionHolder measurementConditions, ICurrentSystemCalSpaceType calSpaceType,
            IPaperInfoMonitor paperInfoMonitor, CapricornConnectionCreator connectionCreator)
        {
            var commands = commandFactory as CapricornCommandFactory ?? new CapricornCommandFactory();
            var errorChecker = new SimpleResultErrorChecker();
            HandheldDeviceManager deviceManager = HandheldDeviceManager.GetInstance();
            deviceManager.UpdateConnectionStatus(connectionCreator.IsDeviceConnected);
            stationButtonReceiver.SpotMeasurementModeEnabled = bSpotMeasurementModeEnabled;
            stationButtonReceiver.AddStationButtonListener(delegate
            {
                bool bConnected = connectionCreator.IsDeviceConnected;
                deviceManager.UpdateConnectionStatus(bConnected);
                if (!bConnected || !calibrationChecker.CheckForCalibration() || !paperInfoMonitor.CheckIfPaperInfoAvailable())
                {
                    return;
                }
                List<HandheldData> readings;
                try
                {
                    readings = TakeSpotReading(connection, commands, errorChecker, connectionCreator.InstrumentOpticsType,
                        measurementConditions.ColorimetricMeasurementCondition, calSpaceType.CurrentCalSpace);
                }
                catch (Exception ex)
                {
                    SynchronizedInvokeHelper.BeginExecuteOnCreateThread(owner, () => shower.PopupErrorMessageBox(ex));
                    return;
                }
                SynchronizedInvokeHelper.BeginExecuteOnCreateThread(owner, () => deviceManager.OnHandheldMeasurement(readings));
            });
        }

        private static List<HandheldData> TakeSpotReading(ICapricornInstrumentConnectionWrapper connection, CapricornCommandFactory commands,
            SimpleResultErrorChecker errorChecker, EOpticsType opticsType, DeviceMeasurementCondition colorimetricCondition,
            ECalSpaceType calSpaceType)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornSpotMeasurement));
            SimpleResult result = connection.SendAndReceive(commands.MeasureSpot, size, SpotTimeoutMs);
            SimpleResultErrorChecker.Error error = errorChecker.GetError(result);
            if (error != null)
            {
                throw new ApplicationException(error.Message + ": " + error.Details);
            }
            if (result.Response == null || result.Response.Length < size)
            {
                throw new ApplicationException("The instrument sent no spot reading.");
            }
            var spot = (TCapricornSpotMeasurement)AlraLio.Utility.Marshal.RawDeserializeEx(result.Response, typeof(TCapricornSpotMeasurement));
            DeviceMeasurementCondition unpolarized = IsPolarized(colorimetricCondition) ? DeviceMeasurementCondition.M0 : colorimetricCondition;
            var readings = new List<HandheldData> { new HandheldData(spot.Reflectances, calSpaceType, unpolarized, unpolarized) };
            if (opticsType == EOpticsType.FULL)
            {
                readings.Add(new HandheldData(spot.PolarizedReflectances, calSpaceType, DeviceMeasurementCondition.M3, DeviceMeasurementCondition.M3));
            }
            return readings;
        }

        private static bool IsPolarized(DeviceMeasurementCondition condition)
        {
            return condition == DeviceMeasurementCondition.M3;
        }

    }
}
