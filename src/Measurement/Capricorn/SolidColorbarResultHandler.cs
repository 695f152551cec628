/*
 * Processes one solid-colorbar measurement. Raw instrument bytes are first sorted into zones by
 * the parser. The converter then averages each zone's spot readings into measured patches. Those
 * patches are fed to the zone generator and the patch collector, and the generator is told to
 * broadcast remaining segments and completion. SetReceiverParam must be called before
 * HandleMeasurementResults, because it supplies the generator and collector and configures the
 * parser and converter. If the call fails, the error messages come from the parser.
 */
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.OutputGenerator;
using ColorBar;
using PressInterface;
using AlraLio.ColorEnumerations;

namespace ATSII.Measurement.Capricorn
{
    public class SolidColorbarResultHandler : ISolidColorbarResultHandler
    {
        private readonly SolidColorbarResultParser _resultParser;
        private readonly SolidColorSpotMeasurementToMeasuredPatchConverter _spotMeasurementConverter;

        #region Data Members

        /// <summary>
        /// Null until SetReceiverParam runs; both are used on every successful
        /// HandleMeasurementResults call.
        /// </summary>
        private PatchMeasuredCollector _patchCollector;
        private ZoneGenerator _zoneGenerator;
        private string _errorMessage = "";
        private string _detailsErrorMessage = "";

        #endregion

        protected SolidColorbarResultHandler() { } // default constructor needed for Ninject

        public SolidColorbarResultHandler(SolidColorbarResultParser resultParser, SolidColorSpotMeasurementToMeasuredPatchConverter spotMeasurementConverter)
        {
            _resultParser = resultParser;
            _spotMeasurementConverter = spotMeasurementConverter;
            // These default texts are returned until a failed parse replaces them. A later
            // successful call does not restore them.
            _errorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Solid colorbar measurement failed.  Failed to parse measurement results.");
            _detailsErrorMessage = ResourceBundlePressTool.GetResourceBundlePressTool().GetString("If this problem continues, please cycle power to the device, reconnect and try again.");
        }

        /// <summary>
        /// Sheet side, alignment, location and press go to the parser for zone placement;
        /// definitions, illuminant/observer and density status go to the converter.
        /// </summary>
        public void SetReceiverParam(bool bIsSheetFront, ColorBarDefinition[] colorBarDefinitions, IJobSheetLength jobSheetInfo, IPressSheetAlignment sheetAlignment, EColorbarLocation colorbarLocation, Press press, ZoneGenerator zoneGenerator, PatchMeasuredCollector patchCollector, EIllumObs illumObs, EDensityStatus densityStatus)
        {
            _resultParser.SetReceiverParam(bIsSheetFront, jobSheetInfo, sheetAlignment, colorbarLocation, press);
            _spotMeasurementConverter.SetReceiverParam(colorBarDefinitions, illumObs, densityStatus);
            _zoneGenerator = zoneGenerator;
            _patchCollector = patchCollector;
        }

        public virtual string GetHandleMeasurementResultsError()
        {
            return _errorMessage;
        }

        public virtual string GetHandleMeasurementResultsDetailError()
        {
            return _detailsErrorMessage;
        }

        /// <summary>
        /// Returns false without touching the generator or collector when parsing fails. On
        /// success, it broadcasts the patches, then any remaining segments, then completion, in
        /// that order.
        /// </summary>
        public virtual bool HandleMeasurementResults(byte[] result)
        {
            var spotMeasurementsByZone = _resultParser.ParseResultsToSpotMeasurements(result);
            if (spotMeasurementsByZone == null)
            {
                // The parser's messages are copied, so the Get...Error methods report the parser's
                // reason for the failure.
                _errorMessage = _resultParser.GetErrorMessage();
                _detailsErrorMessage = _resultParser.GetDetailsErrorMessage();
                return false;
            }

            var measuredPatches = _spotMeasurementConverter.AverageSpotMeasurementsIntoMeasuredPatches(spotMeasurementsByZone);

            BroadcastMeasuredPatches(measuredPatches);
            _zoneGenerator.BroadcastRemainingSegments(); // process any unbroadcast segments since we're sharing zones with Delta-e
            _zoneGenerator.BroadcastMeasurementComplete();

            return true;
        }

        private void BroadcastMeasuredPatches(IEnumerable<PatchMeasured> measuredPatches)
        {
            // Cleared first so the collector holds only this measurement's patches.
            _patchCollector.Clear();
            foreach (var patchMeasured in measuredPatches)
            {
                // Every patch is added to the collector along with its managed status. Only
                // patches with status PatchManaged also reach the zone generator.
                var managed = _zoneGenerator.IsPatchEnabled(patchMeasured.Type, patchMeasured.GetInkwellsForPatch(), patchMeasured.ZoneNumber);
                if (managed == EPatchManagedStatus.PatchManaged)
                {
                    _zoneGenerator.AddColorBarPatch(patchMeasured, 0); // we will use the colorbar list 0 index for the localized patch measurement at this point. Use the list corresponding to the colors as defined in the Colorbar configuration.
                }
                // The collector also receives list index 0, matching the index used for the zone
                // generator above.
                _patchCollector.AddPatch(patchMeasured, 0, managed);
            }
        }
    }
}
