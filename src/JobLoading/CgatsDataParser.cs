using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.JobLoading
{
    /// <summary>
    /// Parser for a CGATS data set
    /// </summary>
    internal class CgatsDataParser
    {
        /// <summary>
        /// Constant strings for data fields found in the CGATS file.
        /// </summary>
        private static class DataField
        {
            public const string SampleId = "SampleId";
            public const string SampleName = "SampleName";
            public const string SampleLocation = "SampleLocation";
            public const string C = "C";
            public const string M = "M";
            public const string Y = "Y";
            public const string K = "K";
            public const string Spot = "Spot_{0}";
            public const string XyzX = "XyzX";
            public const string XyzY = "XyzY";
            public const string XyzZ = "XyzZ";
            public const string LabL = "LabL";
            public const string LabA = "LabA";
            public const string LabB = "LabB";
            public const string TargetDens = "TargetDens";
            public const string DeltaEYellow = "DeltaEYellow";
            public const string DeltaERed = "DeltaERed";
            public const string Unknown = "Unknown";
        }

        /// <summary>
        /// Value to not record a color value
        /// </summary>
        private const string EmptyColorCertValue = "-999";

        /// <summary>
        /// Maps a patch field type (e.g. CMYK_C, SPOT_1) to its printing unit number
        /// </summary>
        private readonly IDictionary<string, int> _inkDataFieldToPrintingUnit = new Dictionary<string, int>();

        /// <summary>
        /// Maps a printing unit index to a patch field type (e.g. CMYK_C, SPOT_1)
        /// </summary>
        private readonly IDictionary<int, string> _printingUnitIndexToDataField = new Dictionary<int, string>();

        /// <summary>
        /// Maps a FieldType (e.g. DataField.C, DataField.Spot_X) to a line's field index
        /// </summary>
        private readonly IDictionary<string, int> _fieldsToColIndex;

        /// <summary>
        /// Collection of data from every row
        /// </summary>
        private readonly IList<ColorCertPatch> _patches = new List<ColorCertPatch>();

        /// <summary>
        /// Maps printing unit indices to the Lab value of solid ink
        /// </summary>
        private readonly IDictionary<int, CIELABCOORD> _unitIndexToSolidInkLabs = new Dictionary<int, CIELABCOORD>();

        /// <summary>
        /// Maps printing unit indices to the density value of solid ink
        /// </summary>
        private readonly IDictionary<int, double> _unitIndexToSolidInkDensities = new Dictionary<int, double>();

        /// <summary>
        /// Number of Spot Colors in the file
        /// </summary>
        private int _numSpotColors;

        /// <summary>
        /// Number of data values expected per line
        /// </summary>
        private readonly int _expectedColumns;

        /// <summary>
        /// Substrate Lab value if in the CGATS file
        /// </summary>
        private AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD _substrateLab;

        /// <summary>
        /// Indicates if the CGATS file has a Substrate Lab
        /// </summary>
        private bool _hasSubstrateLab;

        /// <summary>
        /// Substrate Density if in the CGATS file
        /// </summary>
        private double _substrateDensity;

        /// <summary>
        /// Indicates if the CGAT file has Substrate Density
        /// </summary>
        private bool _hasSubstrateDensity;

        /// <summary>
        /// CgatsDataParser Constructor
        /// </summary>
        /// <param name="sampleIdHeader">Sample Id Header string from the CGATS file (whitespace delimited string)</param>
        public CgatsDataParser(string sampleIdHeader)
        {
            // Every ink column found in the header (CMYK_C..K, SPOT_n) is given the next printing
            // unit number in header order, so the column order in the file decides which unit each
            // ink lands on.
            _fieldsToColIndex = new Dictionary<string, int>();
            // Splitting on null splits on any whitespace character; two adjacent spaces give an
            // empty field, which counts towards the column total and maps to Unknown.
            string[] headerFields = sampleIdHeader.Split(null);
            // Every later line must split into exactly this many fields, or it is rejected as
            // invalid.
            _expectedColumns = headerFields.Length;
            for (int i = 0; i < headerFields.Length; ++i)
            {
                string header = GetDataFieldType(headerFields[i].Trim());
                // Unknown columns are skipped, and only the first column of a repeated header is
                // kept; ink headers still register a printing unit on each repeat.
                if (!header.Equals(DataField.Unknown) && !_fieldsToColIndex.ContainsKey(header))
                {
                    _fieldsToColIndex.Add(header, i);
                }
            }
        }

        /// <summary>
        /// Add a paper line from the CGATS file
        /// </summary>
        /// <param name="paperLine">Paper line from the CGATS file</param>
        public void AddPaperLine(String paperLine)
        {
            // The paper line sets the substrate values; if its Lab is missing or "-999", the call
            // returns without touching the density either.
            String[] fields = paperLine.Split(null);
            if (fields.Length != _expectedColumns)
            {
                throw new Exception(string.Format(GetString("CgatsInvalidDataLine"), paperLine));
            }
            if (!DoesCgatsDataHaveLabValues(fields))
            {
                return;
            }
            try
            {
                // Lab is set before density is attempted, so a bad density value throws while the
                // substrate Lab stays recorded.
                _substrateLab = ParseLabFromDataLine(fields);
                _hasSubstrateLab = true;
            }
            catch (InvalidCastException)
            {
                throw new Exception(string.Format(GetString("CgatsValueNotDouble"), paperLine));
            }
            try
            {
                if (DoesCgatsDataHaveDensityValues(fields))
                {
                    _substrateDensity = ParseDensityFromDataLine(fields);
                    // A density of zero or less is stored in the field but not flagged, so
                    // HasSubstrateDensity stays false for it.
                    if (_substrateDensity > 0)
                    {
                        _hasSubstrateDensity = true;
                    }
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format(GetString("CgatsValueNotDouble"), paperLine));
            }
        }

        private bool DoesCgatsDataHaveLabValues(IList<String> dataFields)
        {
            // All three Lab columns must exist in the header and none may hold "-999"; any one
            // missing means the line has no Lab.
            if (_fieldsToColIndex.ContainsKey(DataField.LabL) && _fieldsToColIndex.ContainsKey(DataField.LabA) && _fieldsToColIndex.ContainsKey(DataField.LabB))
            {
                if (!dataFields[_fieldsToColIndex[DataField.LabL]].Equals(EmptyColorCertValue) &&
                    !dataFields[_fieldsToColIndex[DataField.LabA]].Equals(EmptyColorCertValue) &&
                    !dataFields[_fieldsToColIndex[DataField.LabB]].Equals(EmptyColorCertValue))
                {
                    return true;
                }
            }
            return false;
        }

        private bool DoesCgatsDataHaveDensityValues(IList<String> dataFields)
        {
            if (_fieldsToColIndex.ContainsKey(DataField.TargetDens))
            {
                if (!dataFields[_fieldsToColIndex[DataField.TargetDens]].Equals(EmptyColorCertValue))
                {
                    return true;
                }
            }
            return false;
        }

        private double ParseDensityFromDataLine(IList<string> dataFields)
        {
            string densityString = dataFields[_fieldsToColIndex[DataField.TargetDens]];
            // Parsing is culture-invariant in style, so "1.45" reads as 1.45 whatever the machine
            // locale.
            return densityString.ToDoubleEnglish();
        }

        private AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD ParseLabFromDataLine(IList<String> dataFields)
        {
            String labLString = dataFields[_fieldsToColIndex[DataField.LabL]];
            String labAString = dataFields[_fieldsToColIndex[DataField.LabA]];
            String labBString = dataFields[_fieldsToColIndex[DataField.LabB]];
            double labL = labLString.ToDoubleEnglish();
            double labA = labAString.ToDoubleEnglish();
            double labB = labBString.ToDoubleEnglish();
            return new CIELABCOORD(labL, labA, labB);
        }

        /// <summary>
        /// Add a data line from the CGATS file
        /// </summary>
        /// <param name="dataLine">Date line from the CGATS file</param>
        public void AddDataLine(String dataLine)
        {
            // Field count is checked against the header before anything is parsed, so a short line
            // cannot index past the array.
            String[] fields = dataLine.Split(null);
            if (fields.Length != _expectedColumns)
            {
                throw new Exception(string.Format(GetString("CgatsInvalidDataLine"), dataLine));
            }

            // check if this is a Solid Patch, if so, save this Lab value for each printing unit
            ColorCertPatch currentPatch = CreatePatch(fields);
            // Only single-ink 100% patches feed the per-unit solid tables; other types are stored
            // as patches only.
            switch (currentPatch.PatchType)
            {
                case ColorBar.EPatchType.SolidBW:
                    AddSolidLabAndDensity(fields, currentPatch);
                    break;
                // A patch printing four or more inks has no type, so the whole line is rejected.
                case ColorBar.EPatchType.Unknown:
                    throw new Exception(string.Format(GetString("CgatsInvalidDataLinePatchType"), dataLine));
                default:
                    break;
            }

            // Patches keep file order, and duplicates are all kept.
            _patches.Add(currentPatch);
        }

        private void AddSolidLabAndDensity(IList<string> fields, ColorCertPatch patch)
        {
            // Patch units are 1-based while the lookup tables are 0-based; unit 3 is stored under
            // index 2.
            int printingUnitIndex = patch.PrintingUnits[0] - 1; // dictionary is 0 based index
            // The first solid patch with Lab wins for each unit; later solids of the same ink are
            // ignored.
            if (!_unitIndexToSolidInkLabs.ContainsKey(printingUnitIndex) && DoesCgatsDataHaveLabValues(fields))
            {
                _unitIndexToSolidInkLabs.Add(printingUnitIndex, ParseLabFromDataLine(fields));
            }
            if (!_unitIndexToSolidInkDensities.ContainsKey(printingUnitIndex))
            {
                if (DoesCgatsDataHaveDensityValues(fields))
                {
                    var density = ParseDensityFromDataLine(fields);
                    // Density is recorded only when positive, so a unit may have Lab without
                    // density.
                    if (density > 0)
                    {
                        _unitIndexToSolidInkDensities.Add(printingUnitIndex, density);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Creates a patch obj given a list of field values.  It determines all printing units used in the patch, what the ink values are, and the type of patch
        /// </summary>
        /// <param name="fields">Field values to create the patch with</param>
        /// <returns>An instance of a patch</returns>
        private ColorCertPatch CreatePatch(string[] fields)
        {
            // Inks are checked in the fixed order C, M, Y, K, then spots 1..n, so the units and
            // percents arrays stay paired by position.
            int inkVal;
            List<int> units = new List<int>();
            List<int> percents = new List<int>();
            if (_fieldsToColIndex.ContainsKey(DataField.C))
            {
                // int.Parse throws on a decimal or "-999" ink value; only whole-number percents
                // are accepted.
                inkVal = int.Parse(fields[_fieldsToColIndex[DataField.C]]);
                // An ink at 0% or below is left out, so it never counts towards the patch's ink
                // total.
                if (inkVal > 0)
                {
                    units.Add(_inkDataFieldToPrintingUnit[DataField.C]);
                    percents.Add(inkVal);
                }
            }
            if (_fieldsToColIndex.ContainsKey(DataField.M))
            {
                inkVal = int.Parse(fields[_fieldsToColIndex[DataField.M]]);
                if (inkVal > 0)
                {
                    units.Add(_inkDataFieldToPrintingUnit[DataField.M]);
                    percents.Add(inkVal);
                }
            }
            if (_fieldsToColIndex.ContainsKey(DataField.Y))
            {
                inkVal = int.Parse(fields[_fieldsToColIndex[DataField.Y]]);
                if (inkVal > 0)
                {
                    units.Add(_inkDataFieldToPrintingUnit[DataField.Y]);
                    percents.Add(inkVal);
                }
            }
            if (_fieldsToColIndex.ContainsKey(DataField.K))
            {
                inkVal = int.Parse(fields[_fieldsToColIndex[DataField.K]]);
                if (inkVal > 0)
                {
                    units.Add(_inkDataFieldToPrintingUnit[DataField.K]);
                    percents.Add(inkVal);
                }
            }
            // Spot lookups assume SPOT_1..SPOT_n were all in the header; a gap in the numbering
            // fails the dictionary lookup.
            for (int i = 1; i <= _numSpotColors; ++i)
            {
                String spotName = string.Format(DataField.Spot, i);
                inkVal = int.Parse(fields[_fieldsToColIndex[spotName]]);
                if (inkVal > 0)
                {
                    units.Add(_inkDataFieldToPrintingUnit[spotName]);
                    percents.Add(inkVal);
                }
            }

            // With no ink above 0% the patch is the bare paper.
            if (units.Count == 0)
            {
                return new ColorCertPatch(new int[0], new int[0], ColorBar.EPatchType.PaperWhite);
            }
            if (units.Count == 1)
            {
                // One ink at exactly 100% is a solid; any other single percent is a tint.
                if (percents[0] == 100)
                {
                    return new ColorCertPatch(units.ToArray(), new int[]{100}, ColorBar.EPatchType.SolidBW);
                }
                return new ColorCertPatch(units.ToArray(), percents.ToArray(), ColorBar.EPatchType.TintBW);
            }
            if (units.Count == 2)
            {
                // Every ink must be at 100% for a solid overprint; for example 100/100 gives
                // Solid2Overprint, while 100/50 gives Tint2Overprint.
                if (percents[0]== 100 && percents[1]== 100)
                {
                    return new ColorCertPatch(units.ToArray(), new int[] { 100, 100 }, ColorBar.EPatchType.Solid2Overprint);
                }
                return new ColorCertPatch(units.ToArray(), percents.ToArray(), ColorBar.EPatchType.Tint2Overprint);
            }
            if (units.Count == 3) 
            {
                if (percents[0] == 100 && percents[1] == 100 && percents[2]== 100)
                {
                    return new ColorCertPatch(units.ToArray(), new int[] { 100, 100, 100 }, ColorBar.EPatchType.Solid3Overprint);
                }
                return new ColorCertPatch(units.ToArray(), percents.ToArray(), ColorBar.EPatchType.Tint3PlusOverprint);
            }
            return new ColorCertPatch(new int[0], new int[0], ColorBar.EPatchType.Unknown);
        }

        /// <summary>
        /// Returns the Array of Patches in the file
        /// </summary>
        /// <returns></returns>
        public IList<ColorCertPatch> GetPatches()
        {
            // The live list is returned, not a copy, so callers see and can alter the stored
            // patches.
            return _patches;
        }

        /// <summary>
        /// Returns the substrate lab value
        /// </summary>
        /// <returns></returns>
        public CIELABCOORD GetSubstrateLab()
        {
            return _substrateLab;
        }

        /// <summary>
        /// Returns the substrate density value
        /// </summary>
        /// <returns></returns>
        public double GetSubstrateDensity()
        {
            return _substrateDensity;
        }

        /// <summary>
        /// Returns the number of patches in the file
        /// </summary>
        /// <returns></returns>
        public int GetNumberPatches()
        {
            return _patches.Count;
        }

        /// <summary>
        /// Returns if the substrate lab is set in the file
        /// </summary>
        /// <returns></returns>
        public bool HasSubstrateLab()
        {
            return _hasSubstrateLab;
        }

        /// <summary>
        /// Returns if the substrate Density is set in the file
        /// </summary>
        public bool HasSubstrateDensity()
        {
            return _hasSubstrateDensity;
        }

        /// <summary>
        /// Return the solid lab value of ink given a printing unit index
        /// </summary>
        /// <param name="printingUnitIndex">Index of the printing unit (0 based)</param>
        /// <returns></returns>
        public CIELABCOORD GetInkLab(int printingUnitIndex)
        {
            // A unit counts as used only once a solid patch with Lab was read for it; tints alone
            // do not qualify.
            if (IsPrintingUnitUsed(printingUnitIndex))
            {
                return _unitIndexToSolidInkLabs[printingUnitIndex];
            }
            throw new Exception(string.Format("Ink Lab not available for Printing Unit '{0}'", (printingUnitIndex + 1)));
        }

        /// <summary>
        /// Return the solid Density value of ink given a printing unit index
        /// </summary>
        /// <param name="printingUnitIndex">Index of the printing unit (0 based)</param>
        /// <returns></returns>
        public double GetInkDensity(int printingUnitIndex)
        {
            if (HasInkDensity(printingUnitIndex))
            {
                return _unitIndexToSolidInkDensities[printingUnitIndex];
            }
            throw new Exception(string.Format("Target Density not available for Printing Unit '{0}'", (printingUnitIndex + 1)));
        }

        /// <summary>
        /// Returns if this printing unit has Solid Density values
        /// </summary>
        /// <param name="printingUnitIndex">Index of the printing unit (0 based)</param>
        /// <returns></returns>
        public bool HasInkDensity(int printingUnitIndex)
        {
            return _unitIndexToSolidInkDensities.ContainsKey(printingUnitIndex);
        }
        
        /// <summary>
        /// Returns if the printing unit is used as an ink
        /// </summary>
        /// <param name="printingUnitIndex">Index of the printing unit (0 based)</param>
        /// <returns></returns>
        public bool IsPrintingUnitUsed(int printingUnitIndex)
        {
            return _unitIndexToSolidInkLabs.ContainsKey(printingUnitIndex);
        }

        /// <summary>
        /// Returns the ink name used for the printing unit number
        /// </summary>
        /// <param name="printingUnitIndex">Index of the printing unit (0 based)</param>
        /// <param name="spotColorNames">Collection of all ink names the cxf file</param>
        /// <returns></returns>
        public string GetInkName(int printingUnitIndex, IDictionary<int,String> spotColorNames)
        {
            if (IsPrintingUnitUsed(printingUnitIndex))
            {
                // Spot names come back from the caller's dictionary; process inks return their
                // one-letter names.
                string dataField = _printingUnitIndexToDataField[printingUnitIndex];
                switch(dataField)
                {
                    case DataField.C:
                        return DataField.C;
                    case DataField.M:
                        return DataField.M;
                    case DataField.Y:
                        return DataField.Y;
                    case DataField.K:
                        return DataField.K;
                    default:
                        if (dataField.StartsWith("Spot_"))
                        {
                            // For example "Spot_2" yields key 2, which must exist in
                            // spotColorNames.
                            var spotIndex = int.Parse(dataField.Substring(dataField.IndexOf('_') + 1));
                            return spotColorNames[spotIndex];
                        }
                        break;
                }
            }
            throw new Exception(string.Format("Ink Name not available for Printing Unit '{0}'", (printingUnitIndex + 1)));
        }

        /// <summary>
        /// Converts the CGATS header string to a constant for easier lookup later
        /// </summary>
        /// <param name="columnHeader">The CGATS header string</param>
        /// <returns>One of the field types from ColumnHeaderDataFields</returns>
        private string GetDataFieldType(string columnHeader)
        {
            // Spot headers are matched case-sensitively on "SPOT_"; the number after the
            // underscore must parse as an integer.
            if (columnHeader.StartsWith("SPOT_"))
            {
                var spotNameIndex = columnHeader.Substring(columnHeader.IndexOf('_') + 1);
                var spotName = string.Format(DataField.Spot, int.Parse(spotNameIndex));
                // Printing unit numbers are 1-based (Count + 1) while the reverse map uses 0-based
                // Count, so both stay in step for each ink header.
                _inkDataFieldToPrintingUnit.Add(spotName, _inkDataFieldToPrintingUnit.Count + 1);
                _printingUnitIndexToDataField.Add(_printingUnitIndexToDataField.Count, spotName);
                _numSpotColors++;
                return spotName;
            }

            switch(columnHeader)
            {
                case "SAMPLE_ID":
                    return DataField.SampleId;
                case "SAMPLE_NAME":
                    return DataField.SampleName;
                case "SAMPLE_LOCATION":
                    return DataField.SampleLocation;
                case "CMYK_C":
                    // A repeated CMYK_C header throws here, because Add rejects a duplicate key.
                    _inkDataFieldToPrintingUnit.Add(DataField.C, _inkDataFieldToPrintingUnit.Count + 1);
                    _printingUnitIndexToDataField.Add(_printingUnitIndexToDataField.Count, DataField.C);
                    return DataField.C;
                case "CMYK_M":
                    _inkDataFieldToPrintingUnit.Add(DataField.M, _inkDataFieldToPrintingUnit.Count + 1);
                    _printingUnitIndexToDataField.Add(_printingUnitIndexToDataField.Count, DataField.M);
                    return DataField.M;
                case "CMYK_Y":
                    _inkDataFieldToPrintingUnit.Add(DataField.Y, _inkDataFieldToPrintingUnit.Count + 1);
                    _printingUnitIndexToDataField.Add(_printingUnitIndexToDataField.Count, DataField.Y);
                    return DataField.Y;
                case "CMYK_K":
                    _inkDataFieldToPrintingUnit.Add(DataField.K, _inkDataFieldToPrintingUnit.Count + 1);
                    _printingUnitIndexToDataField.Add(_printingUnitIndexToDataField.Count, DataField.K);
                    return DataField.K;
                case "TARGET_DENS":
                    return DataField.TargetDens;
                case "DELTA_E_YELLOW_THRESHOLD":
                    return DataField.DeltaEYellow;
                case "DELTA_E_RED_THRESHOLD":
                    return DataField.DeltaERed;
                case "XYZ_X":
                    return DataField.XyzX;
                case "XYZ_Y":
                    return DataField.XyzY;
                case "XYZ_Z":
                    return DataField.XyzZ;
                case "LAB_L":
                    return DataField.LabL;
                case "LAB_A":
                    return DataField.LabA;
                case "LAB_B":
                    return DataField.LabB;
                default:
                    return DataField.Unknown;
            }
        }

        private static string GetString(string key)
        {
            return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(key);
        }
    }
}
