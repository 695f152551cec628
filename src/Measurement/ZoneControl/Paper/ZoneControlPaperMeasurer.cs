using System;
using System.Threading;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection.Exact;
using ATSIICore.Util;

namespace ATSII.Measurement.ZoneControl.Paper
{
    /// <summary>
    /// Measures the paper with the eXact scanner of zone control: a one-patch scan is set up and
    /// started, and MeasurePaper waits until the operator has scanned the paper. The patch's
    /// spectral sets become the paper's M0, M1 and M3 reflectances.
    /// </summary>
    public class ZoneControlPaperMeasurer : ICapricornPaperMeasurer
    {
        /// <summary>
        /// Width (mm) of the one patch the paper scan is set up for.
        /// </summary>
        private const float PaperPatchWidth = 6.0f;
        private const int ScanPollingIntervalMs = 100;

        private readonly IInstrumentConnectionAries _instrument;
        private volatile bool _cancelled;

        public ZoneControlPaperMeasurer(IInstrumentConnectionAries instrument)
        {
            _instrument = instrument;
        }

        /// <summary>
        /// Blocks until the paper has been scanned. Throws when the scan cannot be started, the
        /// device reports an error or the connection is lost; a cancelled measurement
        /// (CancelMeasurePaper) throws OperationCanceledException.
        /// </summary>
        public CapricornPaperMeasurement MeasurePaper()
        {
            _cancelled = false;
            _instrument.AbortScan();
            if (!_instrument.ConfigureScan(1, PaperPatchWidth) || !_instrument.StartScan(1))
            {
                throw new ApplicationException(GetString("PaperMeasurementFailed") + ": " + _instrument.LastErrorString);
            }

            EScanStatus scanStatus = _instrument.GetScanStatus();
            while (!IsScanFinished(scanStatus))
            {
                if (_cancelled)
                {
                    throw new OperationCanceledException();
                }
                if (!_instrument.IsDeviceConnected())
                {
                    throw new ApplicationException(GetString("ConnectionLostDuringScan"));
                }
                Thread.Sleep(ScanPollingIntervalMs);
                scanStatus = _instrument.GetScanStatus();
            }

            if (_cancelled || scanStatus == EScanStatus.Cancelled)
            {
                throw new OperationCanceledException();
            }
            if (scanStatus == EScanStatus.Error || _instrument.GetNumberScannedPatches() < 1)
            {
                throw new ApplicationException(GetString("PaperMeasurementFailed") + ": " + _instrument.LastErrorString);
            }

            return CreatePaperMeasurement(new ExactScanResults(_instrument).QueryLastScanResults(_instrument.GetDeviceSwitchPosition())[0]);
        }

        /// <summary>
        /// Stops a paper measurement that is waiting for the scan.
        /// </summary>
        public void CancelMeasurePaper()
        {
            _cancelled = true;
            _instrument.AbortScan();
        }

        private static bool IsScanFinished(EScanStatus scanStatus)
        {
            return scanStatus == EScanStatus.ScanDataReady || scanStatus == EScanStatus.Cancelled ||
                   scanStatus == EScanStatus.Error;
        }

        /// <summary>
        /// Without the filter backing the scanner measures M1 only; that set then stands for M0 as
        /// well and there is no M3.
        /// </summary>
        private static CapricornPaperMeasurement CreatePaperMeasurement(TExactPatchMeasurement paper)
        {
            TCapricornPaperMeasurement measurementData = new TCapricornPaperMeasurement();
            measurementData.PaperReflsM0 = paper.PrimaryReflectances;
            measurementData.PaperReflsM1 = paper.M1Reflectances;
            measurementData.PaperReflsM3 = paper.HasM3Reflectances() ? paper.M3Reflectances : null;
            return new CapricornPaperMeasurement { MeasurementData = measurementData };
        }

        private static string GetString(string key)
        {
            return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(key);
        }
    }
}
