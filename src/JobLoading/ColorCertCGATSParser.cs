/*
 * Reads a CGATS color certification text file line by line in the constructor and exposes its job
 * settings, spot inks and measured patches through the IColorCertParser getters. A flag sends each
 * line either to keyword handling or to data handling. Keyword handling fills a ColorCertJob and
 * the spot and PantoneLIVE lookups. Data handling feeds a CgatsDataParser that is created at each
 * SAMPLE_ID header. Ink, substrate-measurement and patch getters delegate to that parser, so they
 * need a file whose data section has a SAMPLE_ID header. The other getters read the job object or
 * the keyword lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using AlraLio;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Localization;


namespace ATSII.JobLoading
{
    internal class ColorCertCGATSParser : IColorCertParser
    {
        public string ColorCertFilePath { get; private set; }
        /// <summary>
        /// Holds every value taken from keyword lines; the getters read it back after the
        /// constructor finishes.
        /// </summary>
        private readonly ColorCertJob _colorCertJob;

        /// <summary>
        /// True from a BEGIN_DATA_FORMAT line until END_DATA, and it decides which handler
        /// ParseLine calls.
        /// </summary>
        private bool _isParsingDataSection;
        /// <summary>
        /// Created by the last SAMPLE_ID header seen, and stays null until one appears.
        /// </summary>
        private CgatsDataParser _cgatsDataParser;
        /// <summary>
        /// Reset by each BEGIN_DATA so that the first row after it is read as the paper row.
        /// </summary>
        private bool _hasParsedPaperData;

        /// <summary>
        /// Spot index to ink name, filled from SPOT_ID lines, used to find printing units for
        /// PantoneLIVE names and passed on to GetInkName.
        /// </summary>
        private readonly IDictionary<int, string> _spotColorNames = new Dictionary<int, string>();
        /// <summary>
        /// Printing unit index to PantoneLIVE GUID, holding only names that matched a spot entry.
        /// </summary>
        private readonly IDictionary<int, Guid> _plColors = new Dictionary<int, Guid>();
        /// <summary>
        /// Every non-empty PantoneLIVE name in file order, matched or not.
        /// </summary>
        private readonly IList<string> _pantoneLiveColorNames = new List<string>();

        internal ColorCertCGATSParser(string colorCertFilePath)
        {
            // The file must exist before any reading starts, and a missing file is reported with
            // the localized ColorCertFileNotFound message.
            if (!File.Exists(colorCertFilePath))
            { throw new Exception(string.Format(GetString("ColorCertFileNotFound"), colorCertFilePath)); }

            ColorCertFilePath = colorCertFilePath;
            _colorCertJob = new ColorCertJob();

            // Parsing runs entirely in the constructor, so a returned object has already read the
            // whole file. Any exception in parsing, including the localized ones thrown by the
            // helpers, is rethrown with only its message placed in the
            // UnexpectedColorCertParseError text.
            try
            {
                using (var reader = new StreamReader(ColorCertFilePath))
                {
                    string currentLine;
                    while ((currentLine = reader.ReadLine()) != null)
                    {
                        // Empty lines are skipped; lines holding only spaces still reach
                        // ParseLine.
                        if (!string.IsNullOrEmpty(currentLine))
                        { ParseLine(currentLine); }
                    }
                }
            }
            catch (Exception e)
            { throw new Exception(string.Format(GetString("UnexpectedColorCertParseError"), e.Message)); }
        }

        private void ParseLine(string line)
        {
            if (_isParsingDataSection)
            { HandleData(line); }
            else
            { HandleKeyword(line); }
        }

        private void HandleKeyword(string line)
        {
            // Keyword matching ignores case. In keyword mode a line starting with end_data, which
            // includes END_DATA_FORMAT, switches data mode off.
            if (line.ToLower().StartsWith("begin_data_format"))
            {
                _isParsingDataSection = true;
                return;
            }

            if (line.ToLower().StartsWith("end_data"))
            {
                _isParsingDataSection = false;
                return;
            }

            // Split with no arguments breaks on whitespace. A keyword with no value, or a line
            // with no space, is skipped, and unknown keywords fall through the switch unchanged.
            string[] tokens = line.Split();

            if (tokens.Length < 2)
            { return; }

            string keyword = tokens[0].Trim().ToLower();

            switch (keyword)
            {
                case "job_name":
                    _colorCertJob.JobName = ParseStringValue(line);
                    break;
                case "spot_id":
                    ParseSpotColor(line);
                    break;
                case "pantonelive_guid_1":
                case "pantonelive_guid_2":
                case "pantonelive_guid_3":
                case "pantonelive_guid_4":
                case "pantonelive_guid_5":
                case "pantonelive_guid_6":
                case "pantonelive_guid_7":
                case "pantonelive_guid_8":
                case "pantonelive_guid_9":
                case "pantonelive_guid_10":
                    ParsePLColor(line);
                    break;
                case "cc_profile":
                    _colorCertJob.ColorbarName = ParseStringValue(line);
                    break;
                case "devcalstd":
                    _colorCertJob.CalSpaceType = ParseCalSpaceType(line);
                    break;
                case "whitebase":
                    // Underscores become spaces, so "Coated_White" gives the substrate name
                    // "Coated White".
                    _colorCertJob.SubstrateName = ParseStringValue(line).Replace("_", " ");
                    break;
                case "measurement_source":
                    ParseMeasurementSource(line);
                    break;
            }
        }

        private void ParseMeasurementSource(string line)
        {
            // For a value such as Illumination=D50,ObserverAngle=2,WhiteBase=Paper,Filter=No, each
            // comma part is split on '='. Parts without exactly one '=' are dropped.
            IEnumerable<string[]> sourceItems =
                ParseStringValue(line).Split(',')
                .Select(source => source.Split('='))
                .Where(items => items.Length == 2);

            foreach (var sourceItem in sourceItems)
            { ParseMeasurementSourceItem(sourceItem[0].Trim(), sourceItem[1].Trim()); }
        }

        private void ParseMeasurementSourceItem(string keyword, string value)
        {
            // Item keywords are matched with case, unlike the file keywords, and unknown ones are
            // ignored.
            switch (keyword)
            {
                case "Illumination":
                    _colorCertJob.Illuminant = value;
                    break;
                case "ObserverAngle":
                    _colorCertJob.ObserverAngle = value;
                    break;
                case "WhiteBase":
                    // True only for the exact text "Paper"; "paper" gives false.
                    _colorCertJob.UseMinusPaper = value.Equals("Paper");
                    break;
                case "Filter":
                    // The filter value is lowercased. "no" and any unlisted value give M0, "d65"
                    // and "pol" give M3, and "none" gives M2. "yes" and "uv" stop the whole parse
                    // with an exception.
                    switch (value.ToLower())
                    {
                        case "no":
                            _colorCertJob.MeasurementCondition = DeviceMeasurementCondition.M0;
                            break;
                        case "d65":
                        case "pol":
                            _colorCertJob.MeasurementCondition = DeviceMeasurementCondition.M3;
                            break;
                        case "yes":
                        case "uv":
                            throw new Exception(GetString("ColorCertUVConditionNotSupported"));
                        case "none":
                            _colorCertJob.MeasurementCondition = DeviceMeasurementCondition.M2;
                            break;
                        default:
                            _colorCertJob.MeasurementCondition = DeviceMeasurementCondition.M0;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// An empty or unrecognized name maps to XRGA. The others are compared without case: "xrdi"
        /// gives Centurfax, "gmdi" gives IGC and "reference" gives Reference.
        /// </summary>
        private static ECalSpaceType ParseCalSpaceType(string line)
        {
            string calSpaceName = ParseStringValue(line);

            if (string.IsNullOrEmpty(calSpaceName))
            { return ECalSpaceType.XRGA; }

            if (calSpaceName.ToLower().Equals("xrga"))
            { return ECalSpaceType.XRGA; }

            if (calSpaceName.ToLower().Equals("xrdi"))
            { return ECalSpaceType.Centurfax; }

            if (calSpaceName.ToLower().Equals("gmdi"))
            { return ECalSpaceType.IGC; }

            if (calSpaceName.ToLower().Equals("reference"))
            { return ECalSpaceType.Reference; }

            return ECalSpaceType.XRGA;
        }

        private static string ParseStringValue(string line)
        {
            // Returns the text from the first double quote on, with surrounding spaces and quotes
            // removed, so JOB_NAME "Label A" gives Label A. A line with no double quote makes
            // IndexOf return -1 and Substring throw.
            return line.Substring(line.IndexOf('"')).Trim().Trim('"');
        }

        private void ParseSpotColor(string line)
        {
            line = line.Trim();

            string spotColorEntry = ParseStringValue(line);

            // For the entry 3 'Reflex Blue', the first quote is at 2, so the name starts at 3. The
            // last quote is at 14, so the name ends at 13. The index text is Substring(0, 1),
            // which is "3", and the name is Substring(3, 11), which is "Reflex Blue".
            int lastSpaceIndex = spotColorEntry.IndexOf('\'') + 1;
            int lastQuoteIndex = spotColorEntry.LastIndexOf('\'') - 1;

            int spotIndex;
            if (!int.TryParse(spotColorEntry.Substring(0, lastSpaceIndex - 2).Trim(), out spotIndex))
            { throw new Exception(string.Format(GetString("ColorCertSpotColorParseError"), line)); }

            string spotName = spotColorEntry.Substring(lastSpaceIndex, lastQuoteIndex - lastSpaceIndex + 1);
            // A repeated spot index makes Dictionary.Add throw, which ends the parse.
            _spotColorNames.Add(spotIndex, spotName);
        }

        private void ParsePLColor(string line)
        {
            line = line.Trim();

            string plData = ParseStringValue(line);

            // An entry with a GUID but no name is ignored.
            if (plData.Split().Length < 2)
            { return; }

            // parses: PANTONELIVE_GUID_1 "fd1e2f90-7e8a-9b48-9575-684554790bb4 'Violet Ryl C'"
            string guidStr = plData.Substring(0, plData.IndexOf(' ')).Trim();
            string colorName = plData.Substring(plData.IndexOf(' ')).TrimStart().TrimEnd().TrimStart('\'').TrimEnd('\'');

            // The name is recorded before the GUID is checked, so IsPantoneLIVE can be true for a
            // name whose GUID did not parse.
            if (!colorName.IsNullOrEmpty())
            { _pantoneLiveColorNames.Add(colorName); }

            // A name with no matching spot gives -1, and its GUID is then not stored.
            int printingUnitIndex = GetItemNumberForColorName(colorName);

            Guid colorGuid;
            if (!Guid.TryParse(guidStr, out colorGuid))
            { throw new Exception(string.Format(GetString("ColorCertPantoneLIVEGuidParseError"), line)); }

            // Two PantoneLIVE lines whose names match the same spot index make Add throw.
            if (printingUnitIndex != -1)
            { _plColors.Add(printingUnitIndex, colorGuid); }
        }

        private int GetItemNumberForColorName(string colorName)
        {
            // The first spot whose name matches with exact case wins.
            foreach (var spotColorName in _spotColorNames)
            {
                if (spotColorName.Value.Equals(colorName))
                { return spotColorName.Key; }
            }

            return -1;
        }

        private void HandleData(string line)
        {
            string lowerCaseLine = line.ToLower();

            // This check must stay ahead of the end_data check, since "end_data_format" also
            // starts with "end_data" and would otherwise end data mode too early.
            if (lowerCaseLine.StartsWith("end_data_format"))
            { return; }

            if (lowerCaseLine.StartsWith("end_data"))
            {
                _isParsingDataSection = false;
                return;
            }

            // BEGIN_DATA_FORMAT never reaches here because HandleKeyword consumes it. This branch
            // only sees the BEGIN_DATA row marker.
            if (lowerCaseLine.StartsWith("begin_data"))
            {
                _hasParsedPaperData = false;
                return;
            }

            if (lowerCaseLine.StartsWith("sample_id"))
            {
                ParseDataHeader(line);
                return;
            }

            // The first row after BEGIN_DATA is taken as the paper measurement and every later row
            // as a patch. Both calls need a SAMPLE_ID header first, because they use the parser it
            // creates.
            if (!_hasParsedPaperData)
            {
                ParsePaperLine(line);
                return;
            }

            ParseDataLine(line);
        }

        private void ParseDataHeader(string line)
        { _cgatsDataParser = new CgatsDataParser(line); }

        private void ParsePaperLine(string dataLine)
        {
            _cgatsDataParser.AddPaperLine(dataLine);
            _hasParsedPaperData = true;
        }

        private void ParseDataLine(string dataLine)
        { _cgatsDataParser.AddDataLine(dataLine); }

        public string GetJobName()
        { return _colorCertJob.JobName; }

        public ECalSpaceType GetCalSpaceType()
        { return _colorCertJob.CalSpaceType; }

        public EIllumObs GetIlluminantObserver()
        { return _colorCertJob.IlluminantObserver; }

        public bool UseMinusPaper()
        { return _colorCertJob.UseMinusPaper; }

        public bool IsPrintingUnitUsed(int printingUnitIndex)
        { return _cgatsDataParser.IsPrintingUnitUsed(printingUnitIndex); }

        /// <summary>
        /// The spot lookup is handed over so the data parser can name inks by printing unit.
        /// </summary>
        public string GetInkName(int printingUnitIndex)
        { return _cgatsDataParser.GetInkName(printingUnitIndex, _spotColorNames); }

        public CIELABCOORD GetInkLab(int printingUnitIndex)
        { return _cgatsDataParser.GetInkLab(printingUnitIndex); }

        public double GetInkDensity(int printingUnitIndex)
        { return _cgatsDataParser.GetInkDensity(printingUnitIndex); }

        public bool HasInkDensity(int printingUnitIndex)
        { return _cgatsDataParser.HasInkDensity(printingUnitIndex); }

        public DeviceMeasurementCondition GetMeasurementCondition()
        { return _colorCertJob.MeasurementCondition; }

        public bool HasSubstrate()
        { return !string.IsNullOrEmpty(_colorCertJob.SubstrateName); }

        public bool HasSubstrateLab()
        { return _cgatsDataParser.HasSubstrateLab(); }

        public bool HasSubstrateDensity()
        { return _cgatsDataParser.HasSubstrateDensity(); }

        public string GetSubstrateName()
        { return _colorCertJob.SubstrateName; }

        public CIELABCOORD GetSubstrateLab()
        { return _cgatsDataParser.GetSubstrateLab(); }

        public double GetSubstrateDensity()
        { return _cgatsDataParser.GetSubstrateDensity(); }

        public string GetColorbarName()
        { return _colorCertJob.ColorbarName; }

        /// <summary>
        /// Always Standard, whatever the file holds.
        /// </summary>
        public ColorBar.EColorbarType GetColorbarType()
        { return ColorBar.EColorbarType.Standard; }

        public int GetNumberPatches()
        { return _cgatsDataParser.GetNumberPatches(); }

        public IList<ColorCertPatch> GetPatches()
        { return _cgatsDataParser.GetPatches(); }

        /// <summary>
        /// Exact, case-sensitive match against the recorded names.
        /// </summary>
        public bool IsPantoneLIVE(string colorName)
        { return _pantoneLiveColorNames.Contains(colorName); }

        public Guid GetPantoneLIVEGuid(int printingUnitIndex)
        {
            if (_plColors.ContainsKey(printingUnitIndex))
            { return _plColors[printingUnitIndex]; }

            // Throws for any unit without a matched GUID, with an unlocalized message, unlike the
            // other errors here.
            throw new Exception(string.Format("PantoneLIVE data not available for Printing Unit '{0}'", printingUnitIndex));
        }

        /// <summary>
        /// Every user-facing error above goes through this resource lookup by key.
        /// </summary>
        private static string GetString(string keyword)
        { return ResourceBundlePressTool.GetResourceBundlePressTool().GetString(keyword); }
    }
}
