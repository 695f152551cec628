/*
 * Turns a raw byte buffer from the instrument into spot measurements grouped by press zone. The
 * buffer is cut into fixed-size records, and each record is deserialised into a
 * TCapricornSpotMeasurement. Each record is then placed in a zone from its position, measured back
 * toward the previous record. Zone placement uses the sheet length, alignment, press geometry and
 * a sheet-flip determiner that SetReceiverParam builds. For this reason, SetReceiverParam must be
 * called before parsing. Any failure makes ParseResultsToSpotMeasurements return null. The error
 * messages, set by whichever step failed, stay readable through the getters.
 */
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.SpotMeasurement;
using ATSIICore.Util;
using PressInterface;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlraLio.Utility.Logging;

namespace ATSII.Measurement.Capricorn
{
    /// <summary>
    /// This class takes in the raw results of a SCB measurement and sorts the spot measurements
    /// into the press zones they were measured in.
    /// </summary>
    public class SolidColorbarResultParser
    {
        /// <summary>
        /// Fixed at construction and reused for every measurement; the four after the locator feed
        /// the flip-determiner factory.
        /// </summary>
        private readonly PatchToZoneLocator _patchToZoneLocator;
        private readonly SheetFlipDeterminerFactory _sheetFlipDeterminerFactory;
        private readonly bool _isCapricorn;
        private readonly bool _isBelrero;
        private readonly bool _zonesFlipOnPerfectingDefaultSetting;
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;

        #region Data Members
        /// <summary>
        /// Per-measurement state, replaced on each SetReceiverParam call.
        /// </summary>
        private IJobSheetLength _jobSheetInfo;
        private IPressSheetAlignment _sheetAlignment;
        private Press _press;
        private bool _isSheetFront;
        private SheetFlipDeterminer _sheetFlipDeterminer;
        private string _errorMessage;
        private string _detailsErrorMessage;
        /// <summary>
        /// Kept so SetReceiverParam can restore the short message before each new measurement.
        /// </summary>
        private readonly string _defaultErrorMessage;
        private readonly string _defaultDetailsErrorMessage;
        #endregion

        protected SolidColorbarResultParser() { } // default constructor needed for Ninject

        public SolidColorbarResultParser(PatchToZoneLocator patchToZoneLocator, SheetFlipDeterminerFactory sheetFlipDeterminerFactory, bool isCapricorn, bool isBelrero, PressToolOptionsFromIniFile pressToolOptionsFromINIFile)
        {
            _patchToZoneLocator = patchToZoneLocator;
            _sheetFlipDeterminerFactory = sheetFlipDeterminerFactory;
            _isCapricorn = isCapricorn;
            _isBelrero = isBelrero;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
            _defaultErrorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Solid colorbar measurement failed.  Failed to parse measurement results.");
            _defaultDetailsErrorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("If this problem continues, please cycle power to the device, reconnect and try again.");
            _errorMessage = _defaultErrorMessage;
            _detailsErrorMessage = _defaultDetailsErrorMessage;
        }

        #region Production Code
        public virtual void SetReceiverParam(bool bIsSheetFront, IJobSheetLength jobSheetInfo, IPressSheetAlignment sheetAlignment, EColorbarLocation colorbarLocation, Press press)
        {
            _jobSheetInfo = jobSheetInfo;
            _sheetAlignment = sheetAlignment;
            _press = press;
            _isSheetFront = bIsSheetFront;
            _sheetFlipDeterminer = _sheetFlipDeterminerFactory.Create(colorbarLocation, _press.GetPressType(), _isSheetFront, _pressToolOptionsFromINIFile, _isBelrero, _isCapricorn);
            // Only the short message is reset here; the details message keeps any value set by an
            // earlier failure.
            _errorMessage = _defaultErrorMessage;
        }

        public virtual string GetErrorMessage()
        {
            return _errorMessage;
        }

        public virtual string GetDetailsErrorMessage()
        {
            return _detailsErrorMessage;
        }

        /// <summary>
        /// The key is the zone number, and each list keeps the measurements in the order the
        /// instrument sent them.
        /// </summary>
        public virtual Dictionary<int, List<TCapricornSpotMeasurement>> ParseResultsToSpotMeasurements(byte[] result)
        {
            try
            {
                var spotMeasurementsByZone = new Dictionary<int, List<TCapricornSpotMeasurement>>();

                var messageSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TCapricornSpotMeasurement));
                // Integer division drops any trailing partial record. For example, with a 100-byte
                // record, a 250-byte buffer yields 2 measurements and the last 50 bytes are
                // ignored.
                var numberOfMeasurements = result.Length / messageSize;
                ATSIIScanLogger.LogEvent($"Received {numberOfMeasurements} spectral packets from solid colorbar measurement");

                var spotMeasurements = new TCapricornSpotMeasurement[numberOfMeasurements];
                var messageBytesStartAddress = 0;

                for (var i = 0; i < spotMeasurements.Length; i++)
                {
                    spotMeasurements[i] = TryParseSpotMeasurementResult(result, messageBytesStartAddress, messageSize);
                    messageBytesStartAddress += messageSize;

                    // The first measurement is paired with itself, so its increment is 0 and its
                    // position is its own XPosMM.
                    var zone = DetermineZone(spotMeasurements[i], i > 0 ? spotMeasurements[i - 1] : spotMeasurements[i]);
                    if (!spotMeasurementsByZone.ContainsKey(zone))
                    {
                        spotMeasurementsByZone[zone] = new List<TCapricornSpotMeasurement>();
                    }
                    spotMeasurementsByZone[zone].Add(spotMeasurements[i]);
                }
                return spotMeasurementsByZone;
            }
            catch (Exception ex)
            {
                ATSIIScanLogger.LogException("Exception while parsing SolidColorbar measurement results", ex);
                return null;
            }
        }

        /// <summary>
        /// Places a spot at the midpoint between itself and the previous spot. For example, with
        /// the previous spot at 100 mm and this one at 110 mm, the increment is 10 and the position
        /// is 105. The increment is also passed on to FindPatchZone.
        /// </summary>
        private int DetermineZone(TCapricornSpotMeasurement spotMeasurement, TCapricornSpotMeasurement previousSpotMeasurement)
        {
            var spotIncrementMM = spotMeasurement.XPosMM - previousSpotMeasurement.XPosMM;
            var spotPositionMM = spotMeasurement.XPosMM - spotIncrementMM / 2;

            var distanceFromSheetEdgeMM = _patchToZoneLocator.GetCenterOfPatchfromSheetEdge(spotPositionMM, _jobSheetInfo.GetSheetLength(), _sheetFlipDeterminer);
            var zone = _patchToZoneLocator.FindPatchZone(_press.ZoneWidth, _press.AlleyZoneWidth, _press.PressSize, distanceFromSheetEdgeMM, _sheetAlignment.GetPressSheetAlignment(), _sheetAlignment.GetAlignmentOffsetMM(), _press.ZoneCount, IsPressZonesAscending(), spotIncrementMM, _jobSheetInfo.GetSheetLength());

            // A negative zone means the patch falls outside every zone. Both messages are set
            // before throwing, so the caller reports the position.
            if (zone < 0)
            {
                _errorMessage = string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not place measured patch at position {0} into a valid zone."), spotMeasurement.XPosMM);
                _detailsErrorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Please verify that the press and sheet alignment are correct for this job.");
                var e = new ApplicationException(_errorMessage);
                ATSIIScanLogger.LogException(e);
                throw e;
            }

            return zone;
        }

        /// <summary>
        /// The front side uses the press's top-zone setting. The back side needs a
        /// PressSuperPerfected press and uses its bottom-zone setting. Any other press type throws
        /// without updating the error messages.
        /// </summary>
        private bool IsPressZonesAscending()
        {
            // on perfecting presses, the back side uses the bottom zone setting
            if(_isSheetFront == false)
            {
                var perfectingPress = _press as PressInterface.PressSuperPerfected;
                if (perfectingPress == null)
                    throw new ApplicationException("attempting to get back sheet side information from a job with a non perfecting press.");

                var backSideIsAscending = perfectingPress.UseBottomZoneAscending();
                return backSideIsAscending;
            }

            // only use the top settings for single sided
            return _press.UseTopZoneAscending();
        }

        /// <summary>
        /// Copies one record-sized slice and deserialises it. Any failure replaces only the short
        /// message before rethrowing. The caller's record count keeps each slice within the buffer.
        /// </summary>
        private TCapricornSpotMeasurement TryParseSpotMeasurementResult(byte[] rawBytes, int startAddress, int sizeBytes)
        {
            try
            {
                byte[] messageBytes = new byte[sizeBytes];
                Array.Copy(rawBytes, startAddress, messageBytes, 0, messageBytes.Length);

                return (TCapricornSpotMeasurement)AlraLio.Utility.Marshal.RawDeserializeEx(messageBytes, typeof(TCapricornSpotMeasurement));
            }
            catch
            {
                _errorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Invalid measurement data received from instrument for Solid Colorbar Measurement command.");
                throw new Exception(_errorMessage);
            }
        }
        #endregion
    }
}
