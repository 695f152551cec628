// Stand-in for the scanning instrument (see ScanningInstrumentStandIn.cs): the measuring commands, answered from the
// next scan file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.XdsIII;
using ATSII.ModuleFramework.Modules;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection;
using ATSIICore.Driver.Commands;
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
    /// TCapricornPatchMeasured. The head moves repeat by repeat (a repeat: the shortest period of the
    /// colour bar's patches the command names), PausePerRepeatMs each, and a cancel stops it between two repeats. The
    /// Capricorn's solid colour bar measurement answers with readings
    /// along the bar (SamplesPerPatch per patch); its paper measurement reads the scan file's
    /// lightest patch, the spot measurement its first (or the patch a PaperPatch / SpotPatch
    /// setting names). A profile chart ("Profile") is read row by row from the strips. The
    /// calibration check measures the check tiles (the patches of the next scan file) against the
    /// check file (a scan file too, its patches' spectra or Lab) and answers with the report.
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
                    return MeasureColorbar(ReadRepeatLength(ATSIIDriverBase.ReadParameters(command)));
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

        /// <summary>
        /// The repeat of the first colour bar of a colour bar measurement: the shortest period of
        /// its patches (type, inks, tints and width: the first 36 of each patch's 37 bytes). The
        /// bar's patch count stands after the flags (1 + 3 * 4 + 1 bytes), the inks (16 records of
        /// 4 + 31 * 8 bytes), the paper (31 doubles) and the number of colour bars (4 bytes).
        /// </summary>
        private static int ReadRepeatLength(byte[] parameters)
        {
            const int offset = 14 + 16 * 252 + 31 * 8 + 4;
            const int size = 37;
            if (parameters.Length < offset + 4)
            {
                return 1;
            }
            int count = Math.Min(BitConverter.ToInt32(parameters, offset), (parameters.Length - offset - 4) / size);
            Func<int, int, bool> same = (a, b) => Enumerable.Range(0, size - 1)
                .All(k => parameters[offset + 4 + a * size + k] == parameters[offset + 4 + b * size + k]);
            for (int period = 1; period < count; period++)
            {
                if (Enumerable.Range(0, count - period).All(i => same(i, i + period)))
                {
                    return period;
                }
            }
            return Math.Max(1, count);
        }

        /// <summary>The head's time over one repeat; false when the measurement was cancelled meanwhile.</summary>
        private bool MoveOverRepeat()
        {
            int pause = Math.Max(0, _settings.GetInt(Section, "PausePerRepeatMs", 0));
            if (pause > 0)
            {
                System.Threading.Thread.Sleep(pause);
            }
            return !CancelRequested;
        }

        private InstrumentReply MeasureColorbar(int repeatLength)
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
            var scanLog = new List<string> { "Strip,Patch,Set," + string.Join(",", Enumerable.Range(0, ScanFile.NumberOfWavelengths).Select(i => 400 + 10 * i)) };
            var cbrLog = new List<string> { "Strip,Patch,Center mm,Width mm,Density C,Density M,Density Y,Density K,L,a,b" };
            foreach (int strip in scan.GetStrips())
            {
                foreach (IGrouping<int, ScanFilePatch> patch in scan.GetStrip(strip).GroupBy(p => p.Patch))
                {
                    if ((patch.Key - 1) % repeatLength == 0 && !MoveOverRepeat())
                    {
                        return InstrumentReply.Failure(ErrorMeasurementCancelled, "The measurement was cancelled.");
                    }
                    Spectra spectra = Spectra.Of(patch, scan.Path);
                    double center = offset + (patch.Key - 0.5) * patchWidth;
                    byte[] data = IsCapricorn
                        ? AlraLio.Utility.Marshal.RawSerializeEx(CreateCapricornPatch(strip, patch.Key, center, patchWidth, spectra))
                        : AlraLio.Utility.Marshal.RawSerializeEx(CreatePatch(strip, patch.Key, center, patchWidth, spectra));
                    patchEvents.Add(new EventByteData(PressToolAppMessages.W_PTAPP_PATCH_DATA_AVAIL, data));
                    foreach (var set in new[] { Tuple.Create("M0", spectra.M0), Tuple.Create("M1", spectra.M1), Tuple.Create("M2", spectra.M2), Tuple.Create("M3", spectra.M3) })
                    {
                        scanLog.Add(string.Format("{0},{1},{2},", strip, patch.Key, set.Item1) + string.Join(",", set.Item2.Select(v => v.ToString("0.###", CultureInfo.InvariantCulture))));
                    }
                    DENSITYSTRUCT density = ColorLib.ReflToDensities(spectra.M0, null, InstrumentDensityStatus);
                    CIELABCOORD lab = ColorLib.ReflToCIELab(spectra.M0, InstrumentIllumObs);
                    cbrLog.Add(string.Join(",", new double[] { strip, patch.Key, center, patchWidth, density.c, density.m, density.y, density.v, lab.L, lab.a, lab.b }
                        .Select(v => v.ToString("0.###", CultureInfo.InvariantCulture))));
                    mostPatches = Math.Max(mostPatches, patch.Key);
                }
            }
            double sheetLength = scan.GetSetting("SheetLength", 2 * offset + mostPatches * patchWidth);
            WriteLog("ScanFileOutputSpec", _settings.GetBool("Logging", "CreateScanFile", false), string.Format(CultureInfo.InvariantCulture,
                "# Scan of {0}\nSheetLength={1}\nPatchOffset={2}\n", scan.Path, sheetLength, offset), scanLog);
            WriteLog("CBRLogFileOutputSpec", true, string.Format(CultureInfo.InvariantCulture, "# Colour bar recognition of {0}: sheet length {1} mm\n", scan.Path, sheetLength), cbrLog);
            events.Add(new EventByteData(PressToolAppMessages.W_PTAPP_SHEET_LENGTH_AVAIL, BitConverter.GetBytes(sheetLength)));
            events.AddRange(patchEvents);
            events.Add(new UserEvent(EventFilter.USER_CBR_MEASUREMENT_COMPLETE, 0, "Colour bar tier complete", "ScanningInstrumentStandIn", 0));
            events.Add(new UserEvent(CbrFinishedEventId, 0, "Colour bar measurement finished", "ScanningInstrumentStandIn", 0));
            return InstrumentReply.Ok(new byte[0], events);
        }

        /// <summary>The driver's log files of a scan, where the instrument settings ([Logging]) name them (and when on).</summary>
        private void WriteLog(string spec, bool on, string head, List<string> lines)
        {
            string file = _settings.GetString("Logging", spec, string.Empty).Trim();
            if (!on || file.Length == 0)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                File.WriteAllText(file, head + string.Join("\n", lines) + "\n");
            }
            catch (Exception ex)
            {
                AlraLio.Utility.Logging.ATSIIScanLogger.LogException("The instrument could not write its log " + file, ex);
            }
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
                paper = ReadOnePatch("PaperPatch", true);
            }
            catch (Exception ex)
            {
                // Not a scan of the sheet: the paper measurer reads the failure from the reply and shows it.
                return InstrumentReply.Failure(ErrorScanData, ex.Message);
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

        /// <summary>The patch the setting names, else the first one (the lightest one, the paper, when lightest is set).</summary>
        private Spectra ReadOnePatch(string setting, bool lightest = false)
        {
            ScanFile scan = LoadNextScan();
            List<IGrouping<int, ScanFilePatch>> patches = scan.GetStrip(scan.GetStrips()[0]).GroupBy(p => p.Patch).ToList();
            int first = lightest ? patches.OrderByDescending(p => Spectra.Of(p, scan.Path).M0.Sum()).First().Key : 1;
            int wanted = (int)scan.GetSetting(setting, first);
            IGrouping<int, ScanFilePatch> patch = patches.FirstOrDefault(p => p.Key == wanted);
            if (patch == null)
            {
                throw new ScanFileException(string.Format("The scan file {0} has no patch {1}.", scan.Path, wanted));
            }
            return Spectra.Of(patch, scan.Path);
        }

        /// <summary>
        /// The calibration check: each patch of the check file (strip 1) against the same patch of
        /// the measured tiles, CIELab D50/2 of M0 (the check file's Lab where it gives no spectra),
        /// and ΔE76. The report (CSV) starts with the average and the largest ΔE.
        /// </summary>
        private InstrumentReply CalibrationCheck(string checkFile)
        {
            ScanFile reference;
            ScanFile tiles;
            try
            {
                reference = ScanFile.Load(Path.GetFullPath(checkFile.Replace('\\', Path.DirectorySeparatorChar)));
                tiles = LoadNextScan();
            }
            catch (Exception ex)
            {
                return InstrumentReply.Failure(ErrorScanData, ex.Message);
            }
            var lines = new List<string> { "Patch,L check,a check,b check,L,a,b,dE76" };
            var deltas = new List<double>();
            Dictionary<int, IGrouping<int, ScanFilePatch>> measured = tiles.GetStrip(tiles.GetStrips()[0]).GroupBy(p => p.Patch).ToDictionary(p => p.Key);
            foreach (IGrouping<int, ScanFilePatch> patch in reference.GetStrip(reference.GetStrips()[0]).GroupBy(p => p.Patch))
            {
                if (!measured.ContainsKey(patch.Key))
                {
                    return InstrumentReply.Failure(ErrorScanData, string.Format("The check tiles ({0}) have no patch {1}.", tiles.Path, patch.Key));
                }
                CIELABCOORD expected = patch.Any(r => r.Spectrum != null) ? ColorLib.ReflToCIELab(Spectra.Of(patch.Where(r => r.Spectrum != null), reference.Path).M0, InstrumentIllumObs)
                    : new CIELABCOORD(patch.First().Lab[0], patch.First().Lab[1], patch.First().Lab[2]);
                CIELABCOORD lab = ColorLib.ReflToCIELab(Spectra.Of(measured[patch.Key], tiles.Path).M0, InstrumentIllumObs);
                deltas.Add(ColorLib.LabToDE76(ref expected, ref lab));
                lines.Add(string.Join(",", new[] { patch.Key, expected.L, expected.a, expected.b, lab.L, lab.a, lab.b, deltas[deltas.Count - 1] }
                    .Select((v, i) => i == 0 ? v.ToString(CultureInfo.InvariantCulture) : v.ToString("0.00", CultureInfo.InvariantCulture))));
            }
            lines.Insert(0, string.Format(CultureInfo.InvariantCulture, "Check file,{0}\nTiles,{1}\nAverage dE76,{2:0.00}\nMaximum dE76,{3:0.00}",
                Path.GetFileName(reference.Path), Path.GetFileName(tiles.Path), deltas.Average(), deltas.Max()));
            return InstrumentReply.Ok(System.Text.Encoding.ASCII.GetBytes(string.Join("\n", lines) + "\n"));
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
