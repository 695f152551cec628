// Replacement for the maker's ProxyPort.CMgCgatsFile, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ProxyPort
{
    /// <summary>
    /// A CGATS text file (ANSI CGATS.17 layout): header keywords, then a data format line naming
    /// the columns (SAMPLE_ID, the device values, then each kind of measured values) and one row
    /// per patch. Written from and read into data sets of device colours and values.
    /// </summary>
    public class CMgCgatsFile : IMgCgatsCreator, IMgCgatsFormatter
    {
        private class DataSet
        {
            public mgColor[] DeviceColors = new mgColor[0];
            public readonly List<KeyValuePair<mgPatchType, mgPatchData[]>> Values = new List<KeyValuePair<mgPatchType, mgPatchData[]>>();
            public mgPatchType[] DisplayFormats;
        }

        private static readonly CultureInfo s_invariant = CultureInfo.InvariantCulture;
        private readonly List<DataSet> m_dataSets = new List<DataSet>();

        public CMgCgatsFile()
        {
            ClearHeaderData();
        }

        #region Header

        public void ClearHeaderData()
        {
            Standard = "CGATS.17";
            Originator = string.Empty;
            TargetClass = string.Empty;
            WeightingFncIlluminant = string.Empty;
            WeightingFncObserver = string.Empty;
        }

        public string Standard { get; set; }
        public string Originator { get; set; }
        public string TargetClass { get; set; }
        public string WeightingFncIlluminant { get; set; }
        public string WeightingFncObserver { get; set; }

        #endregion

        #region Data sets

        public bool Labels { get; set; }

        public void ClearDataSets()
        {
            m_dataSets.Clear();
        }

        public void AddDefaultDataSet(mgColor[] deviceColors, mgPatchData[] values)
        {
            var set = new DataSet { DeviceColors = deviceColors ?? new mgColor[0] };
            if (values != null && values.Length > 0)
                set.Values.Add(new KeyValuePair<mgPatchType, mgPatchData[]>(values[0].type, values));
            m_dataSets.Add(set);
        }

        public void AddExtDataSet(int iSet, mgPatchData[] values)
        {
            if (values != null && values.Length > 0)
                m_dataSets[iSet].Values.Add(new KeyValuePair<mgPatchType, mgPatchData[]>(values[0].type, values));
        }

        /// <summary>The device values (CMYK, RGB ...) of the patches of data set iSet.</summary>
        internal mgColor[] GetDeviceColors(int iSet)
        {
            return m_dataSets[iSet].DeviceColors;
        }

        public mgPatchType[] get_AvailableDstFormats(int iSet)
        {
            return m_dataSets[iSet].Values.Select(v => v.Key).ToArray();
        }

        public mgPatchData[] get_DstVals(int iSet, mgPatchType patchType)
        {
            foreach (KeyValuePair<mgPatchType, mgPatchData[]> values in m_dataSets[iSet].Values)
            {
                if (values.Key == patchType)
                    return values.Value;
            }
            throw new ApplicationException(string.Format("The data set holds no {0} values.", patchType));
        }

        /// <summary>Only these kinds of values of data set iSet are written.</summary>
        public void set_DisplayDstFormats(int iSet, mgPatchType[] formats)
        {
            m_dataSets[iSet].DisplayFormats = formats;
        }

        #endregion

        #region Writing

        /// <summary>The first data set as CGATS text.</summary>
        public string WriteTxtTarget()
        {
            var text = new StringBuilder();
            text.AppendLine(string.IsNullOrEmpty(Standard) ? "CGATS.17" : Standard);
            AppendKeyword(text, "ORIGINATOR", Originator);
            AppendKeyword(text, "TARGET_TYPE", TargetClass);
            AppendKeyword(text, "CREATED", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", s_invariant));
            if (!string.IsNullOrEmpty(WeightingFncIlluminant) || !string.IsNullOrEmpty(WeightingFncObserver))
            {
                text.AppendLine("KEYWORD \"WEIGHTING_FUNCTION\"");
                AppendKeyword(text, "WEIGHTING_FUNCTION", WeightingFncIlluminant);
                AppendKeyword(text, "WEIGHTING_FUNCTION", WeightingFncObserver);
            }

            DataSet set = m_dataSets.Count > 0 ? m_dataSets[0] : new DataSet();
            var values = set.Values.Where(v => set.DisplayFormats == null || set.DisplayFormats.Contains(v.Key)).ToList();
            int rows = Math.Max(set.DeviceColors.Length, values.Count > 0 ? values.Max(v => v.Value.Length) : 0);

            var fields = new List<string> { "SAMPLE_ID" };
            if (Labels)
                fields.Add("SAMPLE_NAME");
            mgColor firstColor = set.DeviceColors.FirstOrDefault(c => c != null);
            if (firstColor != null)
                fields.AddRange(DeviceFieldNames(firstColor));
            foreach (KeyValuePair<mgPatchType, mgPatchData[]> v in values)
                fields.AddRange(ValueFieldNames(v.Key, v.Value));

            text.AppendLine("NUMBER_OF_FIELDS " + fields.Count);
            text.AppendLine("BEGIN_DATA_FORMAT");
            text.AppendLine(string.Join("\t", fields));
            text.AppendLine("END_DATA_FORMAT");
            text.AppendLine("NUMBER_OF_SETS " + rows);
            text.AppendLine("BEGIN_DATA");
            for (int row = 0; row < rows; row++)
            {
                var cells = new List<string> { (row + 1).ToString(s_invariant) };
                if (Labels)
                    cells.Add("\"" + (row + 1).ToString(s_invariant) + "\"");
                if (firstColor != null)
                {
                    mgColor color = row < set.DeviceColors.Length ? set.DeviceColors[row] : null;
                    for (int c = 0; c < firstColor.Channels.Length; c++)
                        cells.Add(Format(color != null && c < color.Channels.Length ? color.Channels[c] : 0));
                }
                foreach (KeyValuePair<mgPatchType, mgPatchData[]> v in values)
                    cells.AddRange(ValueCells(v.Key, row < v.Value.Length ? v.Value[row] : new mgPatchData()));
                text.AppendLine(string.Join("\t", cells));
            }
            text.AppendLine("END_DATA");
            return text.ToString();
        }

        private static void AppendKeyword(StringBuilder text, string strKeyword, string strValue)
        {
            if (!string.IsNullOrEmpty(strValue))
                text.AppendLine(strKeyword + "\t\"" + strValue.Replace("\"", "'") + "\"");
        }

        private static string Format(double value)
        {
            return value.ToString("0.####", s_invariant);
        }

        private static IEnumerable<string> DeviceFieldNames(mgColor color)
        {
            switch (color.ColorType)
            {
                case mgColorType.MG_COLORTYPE_GRAY: return new[] { "GRAY" };
                case mgColorType.MG_COLORTYPE_RGB: return new[] { "RGB_R", "RGB_G", "RGB_B" };
                case mgColorType.MG_COLORTYPE_CMY: return new[] { "CMY_C", "CMY_M", "CMY_Y" };
                case mgColorType.MG_COLORTYPE_CMYK: return new[] { "CMYK_C", "CMYK_M", "CMYK_Y", "CMYK_K" };
                default:
                    int n = color.Channels.Length;
                    return Enumerable.Range(1, n).Select(i => string.Format(s_invariant, "{0}CLR_{1}", n, i));
            }
        }

        private static IEnumerable<string> ValueFieldNames(mgPatchType type, mgPatchData[] values)
        {
            switch (type)
            {
                case mgPatchType.MG_ES_31_V2:
                    double[] wavelengths = values.Length > 0 ? CMgSpectralTools.GetWavelengthes(values[0]) : new double[0];
                    return wavelengths.Select(w => "SPECTRAL_NM" + ((int)Math.Round(w)).ToString("000", s_invariant));
                case mgPatchType.MG_ES_LAB: return new[] { "LAB_L", "LAB_A", "LAB_B" };
                case mgPatchType.MG_ES_LCH: return new[] { "LCH_L", "LCH_C", "LCH_H" };
                case mgPatchType.MG_ES_DENSITY: return new[] { "D_RED", "D_GREEN", "D_BLUE", "D_VIS" };
                case mgPatchType.MG_ASIG_100_ABS: return new[] { "XYZ_X", "XYZ_Y", "XYZ_Z" };
                default: return new string[0];
            }
        }

        private static IEnumerable<string> ValueCells(mgPatchType type, mgPatchData data)
        {
            switch (type)
            {
                case mgPatchType.MG_ES_31_V2:
                    return (data.vals.Reflectances ?? new double[0]).Select(Format);
                case mgPatchType.MG_ES_LAB: return new[] { Format(data.vals.Lab.L), Format(data.vals.Lab.a), Format(data.vals.Lab.b) };
                case mgPatchType.MG_ES_LCH: return new[] { Format(data.vals.LCh.L), Format(data.vals.LCh.C), Format(data.vals.LCh.h) };
                case mgPatchType.MG_ES_DENSITY:
                    return new[] { Format(data.vals.Density.c), Format(data.vals.Density.m), Format(data.vals.Density.y), Format(data.vals.Density.v) };
                case mgPatchType.MG_ASIG_100_ABS: return new[] { Format(data.vals.XYZ.X), Format(data.vals.XYZ.Y), Format(data.vals.XYZ.Z) };
                default: return new string[0];
            }
        }

        #endregion

        #region Reading

        /// <summary>
        /// Reads CGATS text into one data set (replacing any): device values from the RGB_, CMY_,
        /// CMYK_, GRAY or nCLR_ columns, and every kind of values whose columns it finds.
        /// </summary>
        public void ParseTxtTarget(string strText)
        {
            List<string> lines = strText.Replace("\r", string.Empty).Split('\n').Select(l => l.Trim()).ToList();
            int formatStart = lines.IndexOf("BEGIN_DATA_FORMAT");
            int formatEnd = lines.IndexOf("END_DATA_FORMAT");
            int dataStart = lines.IndexOf("BEGIN_DATA");
            int dataEnd = lines.IndexOf("END_DATA");
            if (formatStart < 0 || formatEnd < formatStart || dataStart < 0 || dataEnd < dataStart)
                throw new ApplicationException("The text is not a CGATS file: it has no data format or data.");

            if (formatStart > 0 && !lines[0].Contains(" ") && !lines[0].Contains("\t"))
                Standard = lines[0];
            for (int i = 1; i < formatStart; i++)
                ReadKeyword(lines[i]);

            List<string> fields = Tokens(string.Join(" ", lines.Skip(formatStart + 1).Take(formatEnd - formatStart - 1))).ToList();
            var rows = new List<string[]>();
            for (int i = dataStart + 1; i < dataEnd; i++)
            {
                if (lines[i].Length > 0)
                    rows.Add(Tokens(lines[i]).ToArray());
            }

            var set = new DataSet();
            set.DeviceColors = ReadDeviceColors(fields, rows);
            AddValues(set, mgPatchType.MG_ES_31_V2, fields, rows, f => f.StartsWith("SPECTRAL_NM", StringComparison.Ordinal));
            AddValues(set, mgPatchType.MG_ES_LAB, fields, rows, f => f.StartsWith("LAB_", StringComparison.Ordinal));
            AddValues(set, mgPatchType.MG_ES_LCH, fields, rows, f => f.StartsWith("LCH_", StringComparison.Ordinal));
            AddValues(set, mgPatchType.MG_ES_DENSITY, fields, rows, f => f.StartsWith("D_", StringComparison.Ordinal));
            AddValues(set, mgPatchType.MG_ASIG_100_ABS, fields, rows, f => f.StartsWith("XYZ_", StringComparison.Ordinal));
            set.Values.Sort((a, b) => FirstColumn(fields, a.Key).CompareTo(FirstColumn(fields, b.Key)));
            m_dataSets.Clear();
            m_dataSets.Add(set);
        }

        private void ReadKeyword(string line)
        {
            string[] tokens = Tokens(line).ToArray();
            if (tokens.Length < 2)
                return;
            string value = tokens[1];
            switch (tokens[0])
            {
                case "ORIGINATOR": Originator = value; break;
                case "TARGET_TYPE": TargetClass = value; break;
                case "WEIGHTING_FUNCTION":
                    if (value.StartsWith("ILLUMINANT", StringComparison.OrdinalIgnoreCase))
                        WeightingFncIlluminant = value;
                    else
                        WeightingFncObserver = value;
                    break;
            }
        }

        private static IEnumerable<string> Tokens(string line)
        {
            var token = new StringBuilder();
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    continue;
                }
                if (!quoted && char.IsWhiteSpace(c))
                {
                    if (token.Length > 0)
                    {
                        yield return token.ToString();
                        token.Clear();
                    }
                    continue;
                }
                token.Append(c);
            }
            if (token.Length > 0)
                yield return token.ToString();
        }

        private static double Number(string[] row, int column)
        {
            double value;
            return column < row.Length && double.TryParse(row[column], NumberStyles.Float, s_invariant, out value) ? value : 0;
        }

        private static mgColor[] ReadDeviceColors(List<string> fields, List<string[]> rows)
        {
            string[][] layouts =
            {
                new[] { "CMYK_C", "CMYK_M", "CMYK_Y", "CMYK_K" }, new[] { "RGB_R", "RGB_G", "RGB_B" },
                new[] { "CMY_C", "CMY_M", "CMY_Y" }, new[] { "GRAY" },
            };
            mgColorType[] types = { mgColorType.MG_COLORTYPE_CMYK, mgColorType.MG_COLORTYPE_RGB, mgColorType.MG_COLORTYPE_CMY, mgColorType.MG_COLORTYPE_GRAY };
            for (int l = 0; l < layouts.Length; l++)
            {
                int[] columns = layouts[l].Select(f => fields.IndexOf(f)).ToArray();
                if (columns.All(c => c >= 0))
                    return rows.Select(r => new mgColor(types[l], columns.Select(c => Number(r, c)).ToArray())).ToArray();
            }
            int[] nColumns = Enumerable.Range(0, fields.Count).Where(i => fields[i].Contains("CLR_")).ToArray();
            if (nColumns.Length > 0)
                return rows.Select(r => new mgColor(mgColorType.MG_COLORTYPE_NCLR, nColumns.Select(c => Number(r, c)).ToArray())).ToArray();
            return new mgColor[0];
        }

        private static void AddValues(DataSet set, mgPatchType type, List<string> fields, List<string[]> rows, Func<string, bool> isColumn)
        {
            int[] columns = Enumerable.Range(0, fields.Count).Where(i => isColumn(fields[i])).ToArray();
            if (columns.Length == 0)
                return;
            var values = new mgPatchData[rows.Count];
            for (int r = 0; r < rows.Count; r++)
            {
                double[] v = columns.Select(c => Number(rows[r], c)).ToArray();
                values[r].type = type;
                switch (type)
                {
                    case mgPatchType.MG_ES_31_V2:
                        values[r].vals.Reflectances = v;
                        values[r].vals.Wavelengths = columns.Select(c => double.Parse(fields[c].Substring("SPECTRAL_NM".Length), s_invariant)).ToArray();
                        break;
                    case mgPatchType.MG_ES_LAB: values[r].vals.Lab = new CIELABCOORD(At(v, 0), At(v, 1), At(v, 2)); break;
                    case mgPatchType.MG_ES_LCH: values[r].vals.LCh = new CIELCHCOORD(At(v, 0), At(v, 1), At(v, 2)); break;
                    case mgPatchType.MG_ES_DENSITY:
                        values[r].vals.Density.c = At(v, 0);
                        values[r].vals.Density.m = At(v, 1);
                        values[r].vals.Density.y = At(v, 2);
                        values[r].vals.Density.v = At(v, 3);
                        break;
                    case mgPatchType.MG_ASIG_100_ABS:
                        values[r].vals.XYZ.X = At(v, 0);
                        values[r].vals.XYZ.Y = At(v, 1);
                        values[r].vals.XYZ.Z = At(v, 2);
                        break;
                }
            }
            set.Values.Add(new KeyValuePair<mgPatchType, mgPatchData[]>(type, values));
        }

        private static double At(double[] values, int index)
        {
            return index < values.Length ? values[index] : 0;
        }

        private static int FirstColumn(List<string> fields, mgPatchType type)
        {
            string prefix;
            switch (type)
            {
                case mgPatchType.MG_ES_31_V2: prefix = "SPECTRAL_NM"; break;
                case mgPatchType.MG_ES_LAB: prefix = "LAB_"; break;
                case mgPatchType.MG_ES_LCH: prefix = "LCH_"; break;
                case mgPatchType.MG_ES_DENSITY: prefix = "D_"; break;
                default: prefix = "XYZ_"; break;
            }
            return fields.FindIndex(f => f.StartsWith(prefix, StringComparison.Ordinal));
        }

        #endregion
    }
}
