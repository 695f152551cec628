/*
 * Reads the results of an Exact instrument's last automatic scan into per-patch records. Each
 * TExactPatchMeasurement holds four 31-value spectral arrays, one for each of M0 to M3. The switch
 * position passed to QueryLastScanResults decides which arrays are filled and which one
 * PrimaryReflectances returns. Sheet length and the edge-to-first-patch offset are fetched as text
 * command replies and parsed with en-US number rules.
 */
using System.Collections.Generic;
using System.Globalization;
using ATSIICore.Connection.Exact;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// A struct whose fields are arrays. Copying it copies the array references, so writes through
    /// any copy change the same spectral data.
    /// </summary>
    internal struct TExactPatchMeasurement
    {
        public int PatchIndex;
        public double[] M0Reflectances;
        public double[] M1Reflectances;
        public double[] M2Reflectances;
        public double[] M3Reflectances;
        private readonly ExactSwitchPosition _switchPosition;

        internal TExactPatchMeasurement(int index, ExactSwitchPosition switchPosition)
        {
            PatchIndex = index;
            // Each array has exactly 31 slots. CopyTo throws if the instrument returns more values
            // than that, and fewer values leave the trailing slots at zero.
            M0Reflectances = new double[31];
            M1Reflectances = new double[31];
            M2Reflectances = new double[31];
            M3Reflectances = new double[31];
            _switchPosition = switchPosition;
        }

        public double[] PrimaryReflectances
        {
            get
            {
                // With the filter backing, M0 is primary. Otherwise M1 is primary, because it is
                // the only array filled for those scans.
                return _switchPosition != ExactSwitchPosition.Filter ? M1Reflectances : M0Reflectances;
            }
        }

        /// <summary>
        /// Only filter-backed scans read all spectral sets. Under any other position, M0, M2 and M3
        /// stay zero-filled.
        /// </summary>
        public bool HasM3Reflectances()
        {
            return _switchPosition == ExactSwitchPosition.Filter;
        }
    }

    internal class ExactScanResults
    {
        private readonly IInstrumentConnectionAries _instrument;

        internal ExactScanResults(IInstrumentConnectionAries instrument)
        {
            _instrument = instrument;
        }

        public EScanStatus GetScanStatus()
        {
            return _instrument.GetScanStatus();
        }

        public IList<TExactPatchMeasurement> QueryLastScanResults(ExactSwitchPosition switchPosition)
        {
            IList<TExactPatchMeasurement> patchMeasurements = new List<TExactPatchMeasurement>();

            // Patch indexes run from 0 to count minus 1, and each record keeps its index as
            // PatchIndex. A count of zero returns an empty list.
            int numPatchesScanned = _instrument.GetNumberScannedPatches();
            for (int scanedPatch = 0; scanedPatch < numPatchesScanned; scanedPatch++)
            {
                TExactPatchMeasurement patchMeasurement = new TExactPatchMeasurement(scanedPatch, switchPosition);
                if (switchPosition != ExactSwitchPosition.Filter)
                {
                    // UV backing island only has 1 measurement
                    _instrument.GetScanData(scanedPatch, 0).CopyTo(patchMeasurement.M1Reflectances, 0);
                }
                else
                {
                    // Filter backing island has 4 measurements
                    int numberSpectralSets = _instrument.GetNumberSpectralSets();
                    // Each spectral set is routed by its description text. Sets with other
                    // descriptions are ignored, and a condition the instrument does not report
                    // leaves its array as zeros.
                    for (int spectralSet = 0; spectralSet < numberSpectralSets; spectralSet++)
                    {
                        switch (_instrument.GetSpectralSetDescription(spectralSet))
                        {
                            case "M0":
                                _instrument.GetScanData(scanedPatch, spectralSet).CopyTo(patchMeasurement.M0Reflectances, 0);
                                break;
                            case "M1":
                                _instrument.GetScanData(scanedPatch, spectralSet).CopyTo(patchMeasurement.M1Reflectances, 0);
                                break;
                            case "M2":
                                _instrument.GetScanData(scanedPatch, spectralSet).CopyTo(patchMeasurement.M2Reflectances, 0);
                                break;
                            case "M3":
                                _instrument.GetScanData(scanedPatch, spectralSet).CopyTo(patchMeasurement.M3Reflectances, 0);
                                break;
                        }
                    }
                }

                // The struct is added after its arrays are filled. The stored copy shares those
                // arrays.
                patchMeasurements.Add(patchMeasurement);
            }

            return patchMeasurements;
        }

        public double GetSheetLength()
        {
            double sheetLength = 0;
            // A reply that fails to parse makes TryParse output 0, so the method returns 0. The
            // en-US culture fixes '.' as the decimal point whatever the user's locale.
            double.TryParse(_instrument.SendCommand("AutoScanSheetLength"), NumberStyles.Number, new CultureInfo("en-US"), out sheetLength);
            return sheetLength;
        }

        public double GetSheetEdgeToFirstPatch()
        {
            double edgeToFirstPatch = 0;
            // Parsed the same way as GetSheetLength, with 0 returned on an unparsable reply.
            double.TryParse(_instrument.SendCommand("AutoScanPatchOffset"), NumberStyles.Number, new CultureInfo("en-US"), out edgeToFirstPatch);
            return edgeToFirstPatch;
        }
    }
}
