// Stand-in part: reads the scan files (CSV) that the instrument stand-ins take their measurements from.
//
// Scan file format (one file = one scan of a sheet's colour bar; files end in ".csv" and lie in
// the program's "vsf" folder, the folder VirtualInstrumentScanFileChooserBusinessLogic lists):
//
//   # Lines starting with '#' are comments; blank lines are skipped.
//   SheetLength=720          (optional settings before the header, Name=Value: SheetLength is the
//   PatchOffset=12.5          sheet length in mm, PatchOffset the distance in mm from the sheet
//                             edge to the first patch; an auto scanner reports both)
//   Strip,Patch,Set,400,410,420,...,700
//   1,1,M0,35.06,62.80,...,92.92
//   1,1,M1,...
//
// - The first line that is not a comment and not a setting is the header. Columns are separated
//   by commas (or by semicolons when the header holds no comma); numbers use a decimal point.
// - Columns, named in the header, in any order, case-insensitive:
//     Strip  (optional) colour bar strip (task) the patch belongs to, from 1; default 1.
//     Patch  (optional) patch number along the strip, from 1; default: rows in order.
//     Set    (optional) measurement condition of the row: M0, M1, M2 or M3; default M1.
//     31 spectral columns, named by their wavelength (400 ... 700, an optional leading 'R' or 'nm'
//     suffix is allowed), in ascending order: the reflectance in percent (0-100, more for paper
//     with brighteners), 10 nm apart.
//     L, a, b (optional) the patch's CIELab; kept for readers that measure Lab only.
// - Every patch of a strip must have the same sets; a row needs either the 31 spectral values or
//   L, a and b.
// A file that is missing, unreadable or not in this form is an instrument error: the stand-ins
// report it through the error code and text the program shows for a failed scan.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ATSIICore.Connection
{
    /// <summary>
    /// One row of a scan file: a patch measured under one measurement condition.
    /// </summary>
    internal sealed class ScanFilePatch
    {
        public int Strip;
        public int Patch;
        public string Set;

        /// <summary>
        /// 31 reflectances in percent, or null when the row holds Lab only.
        /// </summary>
        public double[] Spectrum;

        /// <summary>
        /// L, a, b, or null when the row holds no Lab.
        /// </summary>
        public double[] Lab;
    }

    /// <summary>
    /// A scan file whose content was broken; the message names the file and the line.
    /// </summary>
    internal sealed class ScanFileException : Exception
    {
        public ScanFileException(string message) : base(message)
        {
        }

        public ScanFileException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    internal sealed class ScanFile
    {
        public const int NumberOfWavelengths = 31;
        public const string Extension = ".csv";
        public const string DefaultFolder = "vsf";

        private static readonly string[] KnownSets = { "M0", "M1", "M2", "M3" };

        private readonly Dictionary<string, string> _settings =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ScanFilePatch> _patches = new List<ScanFilePatch>();

        private ScanFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public IList<ScanFilePatch> Patches
        {
            get { return _patches; }
        }

        /// <summary>
        /// A number given before the header, or the default when the file gives none.
        /// </summary>
        public double GetSetting(string name, double defaultValue)
        {
            string text;
            double value;
            if (_settings.TryGetValue(name, out text) &&
                double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// The strips the file holds, in ascending order.
        /// </summary>
        public IList<int> GetStrips()
        {
            return _patches.Select(p => p.Strip).Distinct().OrderBy(s => s).ToList();
        }

        /// <summary>
        /// The rows of one strip, ordered by patch and then by set (M0 to M3).
        /// </summary>
        public IList<ScanFilePatch> GetStrip(int strip)
        {
            return _patches.Where(p => p.Strip == strip)
                .OrderBy(p => p.Patch).ThenBy(p => SetOrder(p.Set)).ToList();
        }

        /// <summary>
        /// Names a folder of scan files: a relative folder is looked for under the working folder
        /// first (as the program's scan file chooser does), then under the program's folder.
        /// </summary>
        public static string ResolveFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                folder = DefaultFolder;
            }
            folder = folder.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (System.IO.Path.IsPathRooted(folder))
            {
                return folder;
            }
            string inWorkingFolder = System.IO.Path.Combine(Directory.GetCurrentDirectory(), folder);
            if (Directory.Exists(inWorkingFolder))
            {
                return inWorkingFolder;
            }
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        /// <summary>
        /// The scan files of a folder in name order (the extension is compared as the program's
        /// chooser compares it).
        /// </summary>
        public static string[] ListScanFiles(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return new string[0];
            }
            return Directory.GetFiles(folder)
                .Where(f => System.IO.Path.GetExtension(f) == Extension)
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .ToArray();
        }

        /// <summary>
        /// Reads a scan file. Throws FileNotFoundException when it is missing and
        /// ScanFileException when its content is not a scan.
        /// </summary>
        public static ScanFile Load(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("The scan file {0} does not exist.", path), path);
            }

            var scanFile = new ScanFile(path);
            string[] lines = File.ReadAllLines(path);
            ColumnMap columns = null;
            char separator = ',';
            var nextPatchOfStrip = new Dictionary<int, int>();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (columns == null)
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && line.IndexOf(',') < 0 && line.IndexOf(';') < 0)
                    {
                        scanFile._settings[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                        continue;
                    }
                    separator = line.IndexOf(',') < 0 && line.IndexOf(';') >= 0 ? ';' : ',';
                    columns = ColumnMap.FromHeader(line.Split(separator), path, i + 1);
                    continue;
                }
                scanFile._patches.Add(columns.ReadRow(line.Split(separator), path, i + 1, nextPatchOfStrip));
            }

            if (columns == null || scanFile._patches.Count == 0)
            {
                throw new ScanFileException(string.Format("The scan file {0} holds no measured patches.", path));
            }
            scanFile.CheckSets();
            return scanFile;
        }

        /// <summary>
        /// Every patch of a strip must come with the same measurement conditions, once each.
        /// </summary>
        private void CheckSets()
        {
            foreach (var strip in _patches.GroupBy(p => p.Strip))
            {
                string expected = null;
                foreach (var patch in strip.GroupBy(p => p.Patch))
                {
                    var sets = patch.Select(p => p.Set).OrderBy(SetOrder).ToList();
                    if (sets.Distinct().Count() != sets.Count)
                    {
                        throw new ScanFileException(string.Format(
                            "The scan file {0} gives patch {1} of strip {2} twice under one measurement condition.",
                            Path, patch.Key, strip.Key));
                    }
                    string names = string.Join(",", sets);
                    if (expected == null)
                    {
                        expected = names;
                    }
                    else if (expected != names)
                    {
                        throw new ScanFileException(string.Format(
                            "The scan file {0} gives patch {1} of strip {2} under the conditions {3}, the other patches under {4}.",
                            Path, patch.Key, strip.Key, names, expected));
                    }
                }
            }
        }

        private static int SetOrder(string set)
        {
            int index = Array.IndexOf(KnownSets, set);
            return index < 0 ? KnownSets.Length : index;
        }

        /// <summary>
        /// Where each column of a scan file is.
        /// </summary>
        private sealed class ColumnMap
        {
            private int _strip = -1;
            private int _patch = -1;
            private int _set = -1;
            private int _l = -1;
            private int _a = -1;
            private int _b = -1;
            private readonly List<int> _spectral = new List<int>();

            public static ColumnMap FromHeader(string[] header, string path, int lineNumber)
            {
                var map = new ColumnMap();
                var wavelengths = new List<double>();
                for (int i = 0; i < header.Length; i++)
                {
                    string name = header[i].Trim().Trim('"');
                    double wavelength;
                    switch (name.ToUpperInvariant())
                    {
                        case "STRIP":
                            map._strip = i;
                            continue;
                        case "PATCH":
                            map._patch = i;
                            continue;
                        case "SET":
                            map._set = i;
                            continue;
                        case "L":
                            map._l = i;
                            continue;
                        case "A":
                            map._a = i;
                            continue;
                        case "B":
                            map._b = i;
                            continue;
                    }
                    if (TryParseWavelength(name, out wavelength))
                    {
                        wavelengths.Add(wavelength);
                        map._spectral.Add(i);
                        continue;
                    }
                    throw new ScanFileException(string.Format(
                        "The scan file {0}, line {1}: unknown column \"{2}\".", path, lineNumber, name));
                }

                if (map._spectral.Count != 0 && map._spectral.Count != NumberOfWavelengths)
                {
                    throw new ScanFileException(string.Format(
                        "The scan file {0}, line {1}: {2} spectral columns, {3} expected.",
                        path, lineNumber, map._spectral.Count, NumberOfWavelengths));
                }
                for (int i = 1; i < wavelengths.Count; i++)
                {
                    if (Math.Abs(wavelengths[i] - wavelengths[i - 1] - 10.0) > 0.5)
                    {
                        throw new ScanFileException(string.Format(
                            "The scan file {0}, line {1}: the spectral columns must be 10 nm apart in ascending order.",
                            path, lineNumber));
                    }
                }
                bool hasLab = map._l >= 0 && map._a >= 0 && map._b >= 0;
                if (map._spectral.Count == 0 && !hasLab)
                {
                    throw new ScanFileException(string.Format(
                        "The scan file {0}, line {1}: the header names neither the 31 spectral columns nor L, a and b.",
                        path, lineNumber));
                }
                return map;
            }

            private static bool TryParseWavelength(string name, out double wavelength)
            {
                string text = name;
                if (text.StartsWith("R", StringComparison.OrdinalIgnoreCase))
                {
                    text = text.Substring(1);
                }
                if (text.EndsWith("nm", StringComparison.OrdinalIgnoreCase))
                {
                    text = text.Substring(0, text.Length - 2);
                }
                return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out wavelength)
                       && wavelength >= 300 && wavelength <= 800;
            }

            public ScanFilePatch ReadRow(string[] cells, string path, int lineNumber, Dictionary<int, int> nextPatchOfStrip)
            {
                var patch = new ScanFilePatch();
                patch.Strip = _strip >= 0 ? (int)Number(cells, _strip, path, lineNumber) : 1;
                if (patch.Strip < 1)
                {
                    throw Error(path, lineNumber, "the strip must be 1 or more");
                }

                int next;
                nextPatchOfStrip.TryGetValue(patch.Strip, out next);
                patch.Patch = _patch >= 0 ? (int)Number(cells, _patch, path, lineNumber) : next + 1;
                if (patch.Patch < 1)
                {
                    throw Error(path, lineNumber, "the patch must be 1 or more");
                }
                nextPatchOfStrip[patch.Strip] = Math.Max(next, patch.Patch);

                patch.Set = _set >= 0 ? Text(cells, _set, path, lineNumber).ToUpperInvariant() : "M1";
                if (Array.IndexOf(KnownSets, patch.Set) < 0)
                {
                    throw Error(path, lineNumber, "the set must be M0, M1, M2 or M3");
                }

                bool hasSpectrum = _spectral.Count != 0 && _spectral.All(c => c < cells.Length && cells[c].Trim().Length != 0);
                bool hasLab = _l >= 0 && _a >= 0 && _b >= 0 &&
                              new[] { _l, _a, _b }.All(c => c < cells.Length && cells[c].Trim().Length != 0);
                if (!hasSpectrum && !hasLab)
                {
                    throw Error(path, lineNumber, "the row holds neither the 31 reflectances nor L, a and b");
                }
                if (hasSpectrum)
                {
                    patch.Spectrum = _spectral.Select(c => Number(cells, c, path, lineNumber)).ToArray();
                    if (patch.Spectrum.Any(r => r < 0))
                    {
                        throw Error(path, lineNumber, "a reflectance is negative");
                    }
                }
                if (hasLab)
                {
                    patch.Lab = new[]
                    {
                        Number(cells, _l, path, lineNumber), Number(cells, _a, path, lineNumber),
                        Number(cells, _b, path, lineNumber)
                    };
                }
                return patch;
            }

            private static string Text(string[] cells, int column, string path, int lineNumber)
            {
                if (column >= cells.Length)
                {
                    throw Error(path, lineNumber, "the row has fewer cells than the header");
                }
                return cells[column].Trim().Trim('"');
            }

            private static double Number(string[] cells, int column, string path, int lineNumber)
            {
                double value;
                string text = Text(cells, column, path, lineNumber);
                if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    throw Error(path, lineNumber, string.Format("\"{0}\" is not a number", text));
                }
                return value;
            }

            private static ScanFileException Error(string path, int lineNumber, string what)
            {
                return new ScanFileException(string.Format("The scan file {0}, line {1}: {2}.", path, lineNumber, what));
            }
        }
    }
}
