// Stand-in for the scanning instrument (see ScanningInstrumentStandIn.cs): the measuring commands, answered from the
// next scan file.
using System;
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.XdsIII;
using ATSII.ModuleFramework.Modules;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.SpotMeasurement;
using PressToolMessaging;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// A colour bar measurement ("ColorbarRecognition") reports, as the pattern recognition does:
    /// the sheet length, then every patch of the scan file (strip n is colour bar n-1, patch m its
    /// patch m-1, placed PatchOffset + (m - 1/2) PatchWidth mm from the sheet edge), then the end
    /// of the tier and the end of the measurement. The scanning instrument sends a patch as a
    /// TPatchMeasuredV2 (M0, M1 and M3 spectra), the Capricorn instrument as a
    /// TCapricornPatchMeasured. The Capricorn's solid colour bar measurement answers with readings
    /// along the bar (SamplesPerPatch per patch); its paper and spot measurements read the scan
    /// file's first patch (or the patch a PaperPatch / SpotPatch setting names). A profile chart
    /// ("Profile") is read row by row from the strips.
    /// </summary>
    internal partial class ScanningInstrumentStandIn
    {
        public const string ColorbarRecognitionCommand = "ColorbarRecognition";
        public const string SolidColorbarMeasurementCommand = "SolidColorbarMeasurement";
        public const string ProfileCommand = "Profile";

        /// <summary>The status of a profile scan the user cancelled (MeasureProfile reads it so).</summary>
        private const uint ProfileCancelledStatus = 5;

        /// <summary>The id of the event that ends a colour bar measurement (ReceiverCBRFinished).</summary>
        public const uint CbrFinishedEventId = 1112;

        private const EIllumObs InstrumentIllumObs = EIllumObs.D50_2;
        private const EDensityStatus InstrumentDensityStatus = EDensityStatus.StatusT;
        private const double DefaultPatchOffsetMM = 10.0;
        private const int DefaultSamplesPerPatch = 5;

        /// <summary>Set for the Capricorn instrument (its patches and readings have their own layout).</summary>
        public bool IsCapricorn { get; set; }

        private InstrumentReply ExecuteMeasurementCommand(string name, byte[] command)
        {
            switch (name)
            {
                case ColorbarRecognitionCommand:
                    return MeasureColorbar();
                case SolidColorbarMeasurementCommand:
                    return MeasureSolidColorbar();
                case ProfileCommand:
                    return MeasureProfile();
                case CapricornCommandFactory.GetOpticsTypeCommand:
                    return InstrumentReply.Ok(new[] { (byte)(IsPolarized() ? EOpticsType.FULL : EOpticsType.ONLY_SCATTERED_LIGHT) });
                case CapricornCommandFactory.MeasurePaperCommand:
                    return MeasurePaper();
                case CapricornCommandFactory.MeasureSpotCommand:
                    return MeasureSpot();
                case CapricornCommandFactory.SetLEDStateCommand:
                    return InstrumentReply.Ok(new byte[0]);
                default:
                    return InstrumentReply.Failure(ErrorCommandNotSupported, string.Format("The instrument does not know the command {0}.", name));
            }
        }

        private InstrumentReply MeasureColorbar()
        {
            ScanFile scan;
            try
            {
                scan = LoadNextScan();
            }
            catch (Exception ex)
            {
                return InstrumentReply.ScanFailure(ErrorScanData, ex.Message);
            }
            double patchWidth = GetPatchWidth(scan);
            double offset = scan.GetSetting("PatchOffset", DefaultPatchOffsetMM);
            var events = new List<Event>();
            int mostPatches = 0;
            var patchEvents = new List<Event>();
            foreach (int strip in scan.GetStrips())
            {
                foreach (IGrouping<int, ScanFilePatch> patch in scan.GetStrip(strip).GroupBy(p => p.Patch))
                {
                    if (CancelRequested)
                    {
                        return InstrumentReply.Failure(ErrorMeasurementCancelled, "The measurement was cancelled.");
                    }
                    Spectra spectra = Spectra.Of(patch, scan.Path);
                    double center = offset + (patch.Key - 0.5) * patchWidth;
                    byte[] data = IsCapricorn
                        ? AlraLio.Utility.Marshal.RawSerializeEx(CreateCapricornPatch(strip, patch.Key, center, patchWidth, spectra))
                        : AlraLio.Utility.Marshal.RawSerializeEx(CreatePatch(strip, patch.Key, center, patchWidth, spectra));
                    patchEvents.Add(new EventByteData(PressToolAppMessages.W_PTAPP_PATCH_DATA_AVAIL, data));
                    mostPatches = Math.Max(mostPatches, patch.Key);
                }
            }
            double sheetLength = scan.GetSetting("SheetLength", 2 * offset + mostPatches * patchWidth);
            events.Add(new EventByteData(PressToolAppMessages.W_PTAPP_SHEET_LENGTH_AVAIL, BitConverter.GetBytes(sheetLength)));
            events.AddRange(patchEvents);
            events.Add(new UserEvent(EventFilter.USER_CBR_MEASUREMENT_COMPLETE, 0, "Colour bar tier complete", "ScanningInstrumentStandIn", 0));
            events.Add(new UserEvent(CbrFinishedEventId, 0, "Colour bar measurement finished", "ScanningInstrumentStandIn", 0));
            return InstrumentReply.Ok(new byte[0], events);
        }

        /// <summary>
        /// A profile chart: each strip of the scan file is a row (tier) of the chart. The reply is
        /// the tier count, then for each tier its patch count and each patch's M0, M1 and M3
        /// spectra (31 doubles each), as the program's ProfileInputStream reads it.
        /// </summary>
        private InstrumentReply MeasureProfile()
        {
            ScanFile scan;
            try
            {
                scan = LoadNextScan();
            }
            catch (Exception ex)
            {
                return InstrumentReply.ScanFailure(ErrorScanData, ex.Message);
            }
            var reply = new List<byte>();
            IList<int> strips = scan.GetStrips();
            reply.AddRange(BitConverter.GetBytes((uint)strips.Count));
            foreach (int strip in strips)
            {
                List<IGrouping<int, ScanFilePatch>> patches = scan.GetStrip(strip).GroupBy(p => p.Patch).ToList();
                reply.AddRange(BitConverter.GetBytes((uint)patches.Count));
                foreach (IGrouping<int, ScanFilePatch> patch in patches)
                {
                    if (CancelRequested)
                    {
                        return new InstrumentReply(true, ProfileCancelledStatus, new byte[0], null);
                    }
                    Spectra spectra = Spectra.Of(patch, scan.Path);
                    foreach (double value in spectra.M0.Concat(spectra.M1).Concat(spectra.M3))
                    {
                        reply.AddRange(BitConverter.GetBytes(value));
                    }
                }
            }
            return InstrumentReply.Ok(reply.ToArray());
        }

        /// <summary>The solid bar is read SamplesPerPatch times across each patch of the first strip.</summary>
        private InstrumentReply MeasureSolidColorbar()
        {
            ScanFile scan;
            try
            {
                scan = LoadNextScan();
            }
            catch (Exception ex)
            {
                return InstrumentReply.ScanFailure(ErrorScanData, ex.Message);
            }
            double patchWidth = GetPatchWidth(scan);
            double offset = scan.GetSetting("PatchOffset", DefaultPatchOffsetMM);
            int samples = Math.Max(1, (int)scan.GetSetting("SamplesPerPatch", DefaultSamplesPerPatch));
            var reply = new List<byte>();
            foreach (IGrouping<int, ScanFilePatch> patch in scan.GetStrip(scan.GetStrips()[0]).GroupBy(p => p.Patch))
            {
                if (CancelRequested)
                {
                    return InstrumentReply.Failure(ErrorMeasurementCancelled, "The measurement was cancelled.");
                }
                Spectra spectra = Spectra.Of(patch, scan.Path);
                double start = offset + (patch.Key - 1) * patchWidth;
                for (int i = 0; i < samples; i++)
                {
                    double x = start + (i + 0.5) * patchWidth / samples;
                    reply.AddRange(AlraLio.Utility.Marshal.RawSerializeEx(CreateSpotReading(spectra, x)));
                }
            }
            return InstrumentReply.Ok(reply.ToArray());
        }

        private InstrumentReply MeasurePaper()
        {
            Spectra paper;
            try
            {
                paper = ReadOnePatch("PaperPatch");
            }
            catch (Exception ex)
            {
                return InstrumentReply.ScanFailure(ErrorScanData, ex.Message);
            }
            var measurement = new TCapricornPaperMeasurement
            {
                PaperInfo = new TCapricornPaperInfo
                {
                    FactoryUVCalibrationData = new double[TCapricornPaperInfo.UVCalibrationCount],
                    // The narrowband readings are the paper's bands around the LEDs' wavelengths
                    // (400-700 nm in 25 nm steps).
                    PaperNarrowbandLEDData = Enumerable.Range(0, TCapricornPaperInfo.NarrowbandLEDCount)
                        .Select(i => paper.M0[Math.Min(30, (int)Math.Round(i * 2.5))]).ToArray(),
                    PaperUVExcludedData = paper.M2,
                    UserOffsetUVCalibrationData = new double[TCapricornPaperInfo.UVCalibrationCount]
                },
                PaperReflsM0 = paper.M0,
                PaperReflsM1 = paper.M1,
                PaperReflsM3 = paper.M3
            };
            return InstrumentReply.Ok(AlraLio.Utility.Marshal.RawSerializeEx(measurement));
        }

        private InstrumentReply MeasureSpot()
        {
            try
            {
                return InstrumentReply.Ok(AlraLio.Utility.Marshal.RawSerializeEx(CreateSpotReading(ReadOnePatch("SpotPatch"), 0.0)));
            }
            catch (Exception ex)
            {
                return InstrumentReply.ScanFailure(ErrorScanData, ex.Message);
            }
        }

        private Spectra ReadOnePatch(string setting)
        {
            ScanFile scan = LoadNextScan();
            int wanted = (int)scan.GetSetting(setting, 1);
            IGrouping<int, ScanFilePatch> patch = scan.GetStrip(scan.GetStrips()[0]).GroupBy(p => p.Patch)
                .FirstOrDefault(p => p.Key == wanted);
            if (patch == null)
            {
                throw new ScanFileException(string.Format("The scan file {0} has no patch {1}.", scan.Path, wanted));
            }
            return Spectra.Of(patch, scan.Path);
        }

        private static TPatchMeasuredV2 CreatePatch(int strip, int patch, double center, double width, Spectra spectra)
        {
            return new TPatchMeasuredV2
            {
                uiCBNum = (uint)(strip - 1),
                uiPatchNum = (uint)(patch - 1),
                ePatchType = 0,
                dMeasuredWidth = width,
                dXPosCenter = center,
                dYPosStart = 0.0,
                uiEnabled = 1,
                uiValid = 1,
                dM0Refls = spectra.M0,
                dM1Refls = spectra.M1,
                dM3Refls = spectra.M3,
                tM0Density = ColorLib.ReflToDensities(spectra.M0, null, InstrumentDensityStatus),
                tM0Lab = ColorLib.ReflToCIELab(spectra.M0, InstrumentIllumObs),
                tMeasuredCalSpaceType = new TMeasuredCalSpaceType()
            };
        }

        private static TCapricornPatchMeasured CreateCapricornPatch(int strip, int patch, double center, double width, Spectra spectra)
        {
            return new TCapricornPatchMeasured
            {
                ColorBarIndex = (uint)(strip - 1),
                PatchIndex = (uint)(patch - 1),
                PatchType = 0,
                PositionCenterX = center,
                PositionY = 0.0,
                MeasuredWidth = width,
                Valid = 1,
                Enabled = 1,
                Reflectances = spectra.M0,
                Density = ColorLib.ReflToDensities(spectra.M0, null, InstrumentDensityStatus),
                DensityPolarized = ColorLib.ReflToDensities(spectra.M3, null, InstrumentDensityStatus),
                MeasuredCalSpaceType = new TMeasuredCalSpaceType()
            };
        }

        private static TCapricornSpotMeasurement CreateSpotReading(Spectra spectra, double xPosMM)
        {
            return new TCapricornSpotMeasurement(spectra.M0, spectra.M3, xPosMM)
            {
                MeasuredDensity = ColorLib.ReflToDensities(spectra.M0, null, InstrumentDensityStatus),
                MeasuredPolarizedDensity = ColorLib.ReflToDensities(spectra.M3, null, InstrumentDensityStatus)
            };
        }

        /// <summary>
        /// A patch's reflectances (percent, as the colour maths takes them) under each condition. A condition the file does not give is
        /// taken from the nearest one it does: M0 and M1 (they differ only in the UV), M2 from M1,
        /// M3 (polarized) from M0.
        /// </summary>
        private sealed class Spectra
        {
            public double[] M0;
            public double[] M1;
            public double[] M2;
            public double[] M3;

            public static Spectra Of(IEnumerable<ScanFilePatch> rows, string path)
            {
                var bySet = new Dictionary<string, double[]>();
                foreach (ScanFilePatch row in rows)
                {
                    if (row.Spectrum == null)
                    {
                        throw new ScanFileException(string.Format(
                            "The scan file {0} gives patch {1} of strip {2} as Lab only; the instrument measures spectra.",
                            path, row.Patch, row.Strip));
                    }
                    bySet[row.Set] = (double[])row.Spectrum.Clone();
                }
                var spectra = new Spectra
                {
                    M0 = Pick(bySet, "M0", "M1", "M2", "M3"),
                    M1 = Pick(bySet, "M1", "M0", "M2", "M3"),
                    M2 = Pick(bySet, "M2", "M1", "M0", "M3"),
                    M3 = Pick(bySet, "M3", "M0", "M1", "M2")
                };
                return spectra;
            }

            private static double[] Pick(Dictionary<string, double[]> bySet, params string[] order)
            {
                foreach (string set in order)
                {
                    double[] spectrum;
                    if (bySet.TryGetValue(set, out spectrum))
                    {
                        return spectrum;
                    }
                }
                throw new InvalidOperationException("A patch without readings.");
            }
        }
    }
}
