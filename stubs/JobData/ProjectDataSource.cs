// Replacement for the maker's JobData.ProjectDataSource, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.DefaultSettings;
using ATSIICore.Jobs;
using ATSIICore.Inks;
using ATSIICore.JobLoading;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Profiling;
using ATSIICore.Standards;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using AlraLio.Utility;
using AlraLio.Utility.Application;
using ATSII.TarTols.Data;
using Handheld;
using ColorBar;
using PressInterface;

namespace JobData
{
    /// <summary>
    /// The project templates kept in the data store: table "Projects", one record per project,
    /// found by its "Name" (the job loaders read the same records). A record holds Press, the inks
    /// of each side as lists "FrontInks"/"BackInks" (records with InkWell, Name, Library), the
    /// papers (PaperName/PaperLibrary, BackPaperName/BackPaperLibrary), the colour bars
    /// (ColorBarFrontBottom/Top, ColorBarBackBottom/Top), their locations (ColorBarLocationFront/
    /// Back), SheetLength, SheetAlignment, AlignmentOffsetMM, IllumObs, DensityStatus,
    /// CalSpaceType and JobOriginType (enum values by name).
    /// </summary>
    public class ProjectDataSource
    {
        public const string PROJECTS_TABLE = "Projects";

        private readonly DataStore m_store;
        private readonly IConfigurationSettings m_configurationSettings;
        private readonly PressToolOptionsFromIniFile m_pressToolIniFile;
        private readonly ATS2IniFile m_ats2IniFile;
        private readonly ColorDataSourceFactory m_colorDataSourceFactory;
        private readonly IDefaultSystemCalSpaceType m_defaultSystemCalSpaceType;
        private readonly ColorKeyLABMapper m_colorMapper;

        protected ProjectDataSource()
        {
            m_store = DataStore.Current;
        }

        /// <param name="colorMapper">colours given by a job file, used in place of the
        /// libraries' (null for none)</param>
        public ProjectDataSource(DataStore store, IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolIniFile,
                                 ATS2IniFile ats2IniFile, ColorDataSourceFactory colorDataSourceFactory,
                                 IDefaultSystemCalSpaceType defaultSystemCalSpaceType, ColorKeyLABMapper colorMapper)
        {
            if (store == null)
                throw new ArgumentNullException("store");
            m_store = store;
            m_configurationSettings = configurationSettings;
            m_pressToolIniFile = pressToolIniFile;
            m_ats2IniFile = ats2IniFile;
            m_colorDataSourceFactory = colorDataSourceFactory;
            m_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
            m_colorMapper = colorMapper;
        }

        /// <summary>
        /// The project of that name; ApplicationException when the store holds none.
        /// </summary>
        public virtual Project LoadProject(string strProjectName)
        {
            Record record = string.IsNullOrEmpty(strProjectName) ? null : m_store.GetTable(PROJECTS_TABLE).FindBy("Name", strProjectName);
            if (record == null)
                throw new ApplicationException(string.Format("The project \"{0}\" is not in the project templates.", strProjectName));

            var project = new Project(true);
            project.StrName = record.GetString("Name", strProjectName);
            project.TemplateName = project.StrName;
            project.StrPress = record.GetString("Press", string.Empty);
            ReadInks(record.GetList("FrontInks"), out project.ArrStrFrontInkColorNames, out project.ArrStrFrontColorLibraryNames);
            ReadInks(record.GetList("BackInks"), out project.ArrStrBackInkColorNames, out project.ArrStrBackColorLibraryNames);
            project.StrPaperReflColName = record.GetString("PaperName");
            project.StrPaperReflLibName = record.GetString("PaperLibrary");
            project.StrBackPaperReflColName = record.GetString("BackPaperName", project.StrPaperReflColName);
            project.StrBackPaperReflLibName = record.GetString("BackPaperLibrary", project.StrPaperReflLibName);
            project.StrColorBarFrontBottom = record.GetString("ColorBarFrontBottom");
            project.StrColorBarFrontTop = record.GetString("ColorBarFrontTop");
            project.StrColorBarBackBottom = record.GetString("ColorBarBackBottom");
            project.StrColorBarBackTop = record.GetString("ColorBarBackTop");
            project.EColorBarLocationFront = record.GetEnum("ColorBarLocationFront", EColorbarLocation.Bottom);
            project.EColorBarLocationBack = record.GetEnum("ColorBarLocationBack", EColorbarLocation.Bottom);
            project.DSheetLength = record.GetDouble("SheetLength", 0.0);
            project.eSheetAlignment = record.GetEnum("SheetAlignment", ESheetAlignment.Center);
            project.dAlignmentOffsetMM = record.GetDouble("AlignmentOffsetMM", 0.0);
            project.EIllObs = record.GetEnum("IllumObs", ATSIIConstants.ILLUMOBS);
            project.EDensityStatus = record.GetEnum("DensityStatus", ATSIIConstants.EDENSITYSTATUS);
            project.CalSpaceType = record.GetEnum("CalSpaceType", ECalSpaceType.DEFAULT);
            project.JobOriginType = record.GetEnum("JobOriginType", EJobOriginType.Normal);
            return project;
        }

        /// <summary>
        /// A new job from the project template of that name (see the other overload).
        /// </summary>
        public virtual Job CreateJobFromProject(string strProjectName, string strNewProjectName, PressLoader pressLoader,
                                                bool bUseDensityOnlyDuringMakeReady, bool bIsAppDensityOnlyMode, bool bInkBumpEnabled,
                                                EApplicationType applicationType, IInstrumentOpticsType opticsType)
        {
            return CreateJobFromProject(LoadProject(strProjectName), strNewProjectName, pressLoader, bUseDensityOnlyDuringMakeReady,
                                        bIsAppDensityOnlyMode, bInkBumpEnabled, applicationType, opticsType);
        }

        /// <summary>
        /// A new job made from a project: the press the project names (through pressLoader), the
        /// inks of each side and the papers from the colour libraries, the project's colour bars
        /// from the colour bar templates, a target colour for every kind of patch the bars print
        /// and for every ink's solid, and the targets and tolerances of every target colour and
        /// of the papers (see CreateTarTols). A perfected press gives a two-sided job. With ink bump, each bar is
        /// shifted to the side's ink wells as the colour bar dialog shifts it.
        /// </summary>
        public virtual Job CreateJobFromProject(Project project, string strNewProjectName, PressLoader pressLoader,
                                                bool bUseDensityOnlyDuringMakeReady, bool bIsAppDensityOnlyMode, bool bInkBumpEnabled,
                                                EApplicationType applicationType, IInstrumentOpticsType opticsType)
        {
            return CreateJobFromProject(project, strNewProjectName, pressLoader, bUseDensityOnlyDuringMakeReady, bIsAppDensityOnlyMode,
                                        bInkBumpEnabled, applicationType, opticsType, 0);
        }

        /// <summary>
        /// As above, the job getting the id given; a job stored under that id (record of the "Jobs" table) is made with what its
        /// record keeps in place of the project's: the inks of each side ("InksFront"/"InksBack",
        /// with their colours), the colour bars ("ColorBarsFront"/"ColorBarsBack", by tier), their
        /// locations, the papers ("PaperFront"/"PaperBack", with their colours), SheetLength,
        /// SheetAlignment and AlignmentOffsetMM, the on/off status of the keys ("InkKeysFront"/
        /// "InkKeysBack"), the wells chosen for Make OK ("MakeOKInkWellsFront"/"MakeOKInkWellsBack"),
        /// the press a job file gave ("Press"), the ColorCert rules file ("ColorCertFilename",
        /// "ColorCertFile"), the scorecard's lock ("ScorecardServerLock") and Use Y Position
        /// ("XYManualEnabledFront"/"XYManualEnabledBack").
        /// </summary>
        public virtual Job CreateJobFromProject(Project project, string strNewProjectName, PressLoader pressLoader,
                                                bool bUseDensityOnlyDuringMakeReady, bool bIsAppDensityOnlyMode, bool bInkBumpEnabled,
                                                EApplicationType applicationType, IInstrumentOpticsType opticsType, int iJobID)
        {
            if (project == null)
                throw new ArgumentNullException("project");
            Record stored = iJobID == 0 ? null : m_store.GetTable(JobLoader.JOBS_TABLE).Get(iJobID.ToString(CultureInfo.InvariantCulture));
            if (stored != null)
            {
                project.StrColorBarFrontBottom = StoredColorBar(stored, "Front", 0, project.StrColorBarFrontBottom);
                project.StrColorBarFrontTop = StoredColorBar(stored, "Front", 1, project.StrColorBarFrontTop);
                project.StrColorBarBackBottom = StoredColorBar(stored, "Back", 0, project.StrColorBarBackBottom);
                project.StrColorBarBackTop = StoredColorBar(stored, "Back", 1, project.StrColorBarBackTop);
                project.DSheetLength = stored.GetDouble("SheetLength", project.DSheetLength);
                project.eSheetAlignment = stored.GetEnum("SheetAlignment", project.eSheetAlignment);
                project.dAlignmentOffsetMM = stored.GetDouble("AlignmentOffsetMM", project.dAlignmentOffsetMM);
            }

            List<Record> storedPress = stored == null ? new List<Record>() : stored.GetList("Press");
            Press press = storedPress.Count > 0 ? PressLibrary.Data.PressDataSource.ReadPress(storedPress[0]) : pressLoader.LoadPress(project.StrPress);
            ColorDataSource colors = m_colorDataSourceFactory.CreateTemplateColorDataSource(project.EIllObs, project.EDensityStatus, applicationType);
            var colorBars = new AlraLio.ColorBar.ColorBarDataSourceFactory().CreateTemplateColorBarDataSource();
            ECalSpaceType calSpaceType = project.CalSpaceType != ECalSpaceType.DEFAULT || m_defaultSystemCalSpaceType == null
                ? project.CalSpaceType
                : m_defaultSystemCalSpaceType.GetDefaultSystemCalSpaceType();

            Record record = string.IsNullOrEmpty(project.StrName) ? null : m_store.GetTable(PROJECTS_TABLE).FindBy("Name", project.StrName);
            bool bAssumePaperBeforeColorBar = record == null || record.GetBool("AssumePaperBeforeColorBar", true);

            InkWellsInterface inkWellsFront = LoadMakeOK(stored, "Front", LoadInkWells(colors, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames, true, stored));
            ColorBarDefinition barFront = StoredColorBarDefinition(stored, "Front", 0) ?? LoadColorBar(colorBars, project.StrColorBarFrontBottom, press, bInkBumpEnabled, inkWellsFront);
            ColorBarDefinition barFrontTop = StoredColorBarDefinition(stored, "Front", 1) ?? LoadColorBar(colorBars, project.StrColorBarFrontTop, press, bInkBumpEnabled, inkWellsFront);
            TargetColor paperFront = LoadPaper(colors, project.StrPaperReflColName, project.StrPaperReflLibName, project, true, stored);
            var mapFront = CreateTargetColorMap(inkWellsFront, paperFront, true, barFront, barFrontTop);
            var trackerFront = LoadInkKeys(stored, "Front", new InkWellKeyStatusTracker(press.ZoneCount, inkWellsFront));
            var attributes = new AttributeTracker(new PressToolGraphOptions(m_pressToolIniFile));
            var pressSheet = new PressSheet(project.eSheetAlignment, project.DSheetLength, project.dAlignmentOffsetMM);

            Job job;
            if (!Press.IsPerfectedPress(press.GetPressType()))
            {
                job = new Job(iJobID, strNewProjectName, attributes, inkWellsFront, press, project.DSheetLength, project.EDensityStatus,
                    project.EIllObs, m_pressToolIniFile.GetDeltaECalculation(), bUseDensityOnlyDuringMakeReady, bAssumePaperBeforeColorBar, false,
                    barFront, barFrontTop, trackerFront, paperFront,
                    m_pressToolIniFile.GetKLValueForDeltaECMC(), m_pressToolIniFile.GetKCValueForDeltaECMC(),
                    m_pressToolIniFile.GetKLValueForDeltaECIE94(), m_pressToolIniFile.GetKCValueForDeltaECIE94(),
                    m_pressToolIniFile.GetKLValueForDeltaECIE2000(), m_pressToolIniFile.GetKCValueForDeltaECIE2000(),
                    m_pressToolIniFile.GetKHValueForDeltaECIE2000(),
                    EVerbalColorType.CONVENTIONAL, 1.0, pressSheet, mapFront, 0, new ToleranceFactor(1.0),
                    new ProfilingTargetItem(), new ProfilingEnvironmentItem(), new ProfilingOptionsItem(),
                    bIsAppDensityOnlyMode, new SheetSideStandardTypeDeterminer().GetSheetSideStandardType(inkWellsFront, barFront, paperFront),
                    m_pressToolIniFile.GetVerifyColorbarAlignmetInProductionMode(), m_pressToolIniFile.GetVerifyColorbarAlignmetInMakeReadyMode(),
                    m_ats2IniFile, calSpaceType, false, false, project.JobOriginType,
                    m_pressToolIniFile.GetSystemColorimetricMeasurementCondition(), m_pressToolIniFile.GetSystemDensitometricMeasurementCondition(),
                    false, string.Empty);
            }
            else
            {
                InkWellsInterface inkWellsBack = LoadMakeOK(stored, "Back", LoadInkWells(colors, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames, false, stored));
                ColorBarDefinition barBack = StoredColorBarDefinition(stored, "Back", 0) ?? LoadColorBar(colorBars, project.StrColorBarBackBottom, press, bInkBumpEnabled, inkWellsBack);
                ColorBarDefinition barBackTop = StoredColorBarDefinition(stored, "Back", 1) ?? LoadColorBar(colorBars, project.StrColorBarBackTop, press, bInkBumpEnabled, inkWellsBack);
                TargetColor paperBack = LoadPaper(colors, project.StrBackPaperReflColName, project.StrBackPaperReflLibName, project, false, stored);
                job = new JobPerfecting(iJobID, strNewProjectName, attributes, inkWellsFront, inkWellsBack, (PressSuperPerfected)press,
                    project.DSheetLength, project.EDensityStatus, project.EIllObs, m_pressToolIniFile.GetDeltaECalculation(),
                    bUseDensityOnlyDuringMakeReady, false, bAssumePaperBeforeColorBar, barFront, barBack, barFrontTop, barBackTop,
                    trackerFront, LoadInkKeys(stored, "Back", new InkWellKeyStatusTracker(press.ZoneCount, inkWellsBack)), paperFront, paperBack,
                    m_pressToolIniFile.GetKLValueForDeltaECMC(), m_pressToolIniFile.GetKCValueForDeltaECMC(),
                    m_pressToolIniFile.GetKLValueForDeltaECIE94(), m_pressToolIniFile.GetKCValueForDeltaECIE94(),
                    m_pressToolIniFile.GetKLValueForDeltaECIE2000(), m_pressToolIniFile.GetKCValueForDeltaECIE2000(),
                    m_pressToolIniFile.GetKHValueForDeltaECIE2000(),
                    EVerbalColorType.CONVENTIONAL, 1.0, pressSheet, mapFront,
                    CreateTargetColorMap(inkWellsBack, paperBack, false, barBack, barBackTop), 0, 0,
                    new ToleranceFactor(1.0), new ToleranceFactor(1.0),
                    new ProfilingTargetItem(), new ProfilingEnvironmentItem(), new ProfilingOptionsItem(),
                    bIsAppDensityOnlyMode, new SheetSideStandardTypeDeterminer().GetSheetSideStandardType(inkWellsFront, barFront, paperFront),
                    new SheetSideStandardTypeDeterminer().GetSheetSideStandardType(inkWellsBack, barBack, paperBack),
                    m_pressToolIniFile.GetVerifyColorbarAlignmetInProductionMode(), m_pressToolIniFile.GetVerifyColorbarAlignmetInMakeReadyMode(),
                    m_ats2IniFile, calSpaceType, false, false, project.JobOriginType,
                    m_pressToolIniFile.GetSystemColorimetricMeasurementCondition(), m_pressToolIniFile.GetSystemDensitometricMeasurementCondition());
            }
            job.SetTarTolsWrapper(CreateTarTols(job));
            job.ProjectTemplateName = project.TemplateName ?? project.StrName;
            job.ScorecardServerJobLocked = stored != null && stored.GetBool("ScorecardServerLock", false);
            LoadXYManualEnabled(stored, true, job);
            if (job.IsPerfecting())
                LoadXYManualEnabled(stored, false, job);
            if (stored != null && stored.Has("ColorCertFilename"))
            {
                job.ColorCertFilename = stored.GetString("ColorCertFilename", string.Empty);
                job.ColorCertFile = Convert.FromBase64String(stored.GetString("ColorCertFile", string.Empty));
            }
            if (stored != null && stored.Has("ColorbarLocationFront"))
                job.SetFrontSideColorBarLocation(stored.GetEnum("ColorbarLocationFront", EColorbarLocation.Bottom));
            if (stored != null && stored.Has("ColorbarLocationBack") && job is JobPerfecting)
                ((JobPerfecting)job).SetBackSideColorBarLocation(stored.GetEnum("ColorbarLocationBack", EColorbarLocation.Bottom));
            return job;
        }

        /// <summary>
        /// The targets and tolerances of the job, per side: for each target colour of the side and
        /// for its paper, every attribute the colour can be scored on (TargetColor.
        /// GetValidAttributeTypes, with the delta E of every formula), under the job's measurement
        /// condition for that attribute. The tolerances, and the targets that don't follow from the
        /// colour, are the default settings; the targets that follow from the colour (densities,
        /// L*a*b*, dot gain, print contrast, hue error, trap) are computed from the colours
        /// TargetColor estimates on the side's paper. Then the targets and tolerances stored for
        /// the job (table TarTols, as the targets dialog stores them) replace those of the colours
        /// the job has.
        /// </summary>
        private TarTolsWrapper CreateTarTols(Job job)
        {
            var tarTols = new TarTolsWrapper(job, job);
            var calculator = new TarTolTargetCalculator(job.GetCompensationFactorForDotGain());
            IDBDefaultSettingsDataSource defaults = new DefaultSettingsDataSourceFactory().CreateDefaultSettingsDataSource();
            var colorsByName = new Dictionary<string, KeyValuePair<TargetColor, int>>[2];
            EStandardType[] standardTypes = job.GetSheetSideStandardTypes();
            for (int iSide = 0; iSide < (job.IsPerfecting() ? 2 : 1); iSide++)
            {
                bool bFront = iSide == 0;
                TargetColor paper = job.GetPaper(bFront);
                colorsByName[iSide] = new Dictionary<string, KeyValuePair<TargetColor, int>>();
                if (paper != null)
                {
                    colorsByName[iSide][paper.ColorName] = new KeyValuePair<TargetColor, int>(paper, -1);
                }
                Dictionary<TPatchSignature, TargetColor> map = job is JobPerfecting
                    ? ((JobPerfecting)job).GetTargetColorMap(bFront)
                    : job.GetTargetColorMap();
                foreach (KeyValuePair<TPatchSignature, TargetColor> entry in map)
                {
                    if (entry.Value != null && !colorsByName[iSide].ContainsKey(entry.Value.ColorName))
                    {
                        colorsByName[iSide][entry.Value.ColorName] = new KeyValuePair<TargetColor, int>(entry.Value, entry.Key.IInkWell1);
                    }
                }
                IValidPrintContrast validPrintContrast = job.GetValidPrintContrast(bFront);
                EStandardType standardType = standardTypes[Math.Min(iSide, standardTypes.Length - 1)];
                foreach (KeyValuePair<TargetColor, int> color in colorsByName[iSide].Values)
                {
                    foreach (EAttributeType eAttr in color.Key.GetValidAttributeTypes(validPrintContrast, standardType))
                    {
                        DeviceMeasurementCondition measCond = MeasurementConditionUtility.GetMeasurementConditionForAttributeType(eAttr,
                            job.ColorimetricMeasurementCondition, job.DensitometricMeasurementCondition);
                        TarTolData data = calculator.CreateTarTolData(color.Key, eAttr, paper, measCond, defaults);
                        tarTols.AddTarTol(color.Key.ColorName, eAttr, data.Target, data.ActionTolerance, data.ControlTolerance,
                            color.Key.ColorType, color.Value, bFront, measCond);
                    }
                }
            }

            foreach (Record record in m_store.GetTable(DBTarTolDataSource.TABLE).FindAll(r => r.GetInt("JobID", -1) == job.GetJobID()))
            {
                string strColorName = record.GetString("ColorName");
                for (int iSide = 0; iSide < colorsByName.Length && colorsByName[iSide] != null; iSide++)
                {
                    KeyValuePair<TargetColor, int> color;
                    if (strColorName != null && colorsByName[iSide].TryGetValue(strColorName, out color))
                    {
                        tarTols.AddTarTol(strColorName, record.GetEnum("Attribute", EAttributeType.Unknown), record.GetDouble("Target"),
                            record.GetDouble("ActionTolerance"), record.GetDouble("ControlTolerance"), color.Key.ColorType, color.Value,
                            iSide == 0, record.GetEnum("MeasurementCondition", DeviceMeasurementCondition.M0));
                    }
                }
            }
            DBSpecificKeyTargetsDataSource.ReadSpecificKeyTargets(m_store, job.GetJobID(), tarTols);
            return tarTols;
        }

        /// <summary>
        /// The side's inks from the colour libraries, in ink wells 1 on; a colour a job file gave
        /// (the colour mapper) replaces the library's colour data. Each ink's unique name is its
        /// colour name with the side and ink well, "Cyan(1.1)", as the ink dialog names them.
        /// </summary>
        private InkWellsInterface LoadInkWells(ColorDataSource colors, string[] names, string[] libraries, bool bFront, Record stored)
        {
            int count = names == null ? 0 : names.Length;
            List<Record> storedInks = stored == null ? new List<Record>() : stored.GetList(bFront ? "InksFront" : "InksBack");
            foreach (Record ink in storedInks)
                count = Math.Max(count, ink.GetInt("Well"));
            var inkWells = new InkWellsInterface(1, Math.Max(count, 1));
            if (storedInks.Count > 0)
            {
                StoreRecords.ReadInks(storedInks, inkWells);
                return inkWells;
            }
            for (int i = 0; i < count; i++)
            {
                if (string.IsNullOrEmpty(names[i]))
                    continue;
                string library = libraries != null && i < libraries.Length ? libraries[i] : null;
                Ink ink = colors.LoadInk(library, names[i]);
                ColorData given = m_colorMapper == null ? null
                    : m_colorMapper.Find(new TColorKeyAndLocation(new ColorKey(names[i], library), bFront, i + 1));
                if (given != null)
                {
                    var group = new TemplateColorGroup { Name = library };
                    ink = new Ink(names[i], group, i + 1, ink.InkUniqueName, colors.LoadTargetColor(names[i], library).DensityResponse,
                                  new List<ColorData> { given });
                }
                ink.InkUniqueName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(names[i], bFront, i + 1);
                inkWells.FillInk(ink, i + 1);
            }
            return inkWells;
        }

        private static ColorBarDefinition LoadColorBar(ATSII.ColorBars.ColorBarDataSource colorBars, string strName, Press press,
                                                       bool bInkBumpEnabled, InkWellsInterface inkWells)
        {
            if (string.IsNullOrEmpty(strName))
                return null;
            ColorBarDefinition colorBar = colorBars.LoadColorBarDefinition(strName);
            GeneratePatchDefinitionsIfSolidColorbar(press.ZoneCount, press.ZoneWidth, colorBar);
            if (colorBar != null && bInkBumpEnabled)
                colorBar = ShiftToInkWells(colorBar, inkWells, press.GetInkUnits());
            return colorBar;
        }

        /// <summary>
        /// With ink bump the bar follows the side's inks: a bar printing ink wells that hold no ink
        /// is shifted unit by unit, as the colour bar dialog shifts it, until it prints only wells
        /// that hold inks. A bar that fits as defined, or fits at no shift, stays as defined.
        /// </summary>
        private static ColorBarDefinition ShiftToInkWells(ColorBarDefinition colorBar, InkWellsInterface inkWells, int iInkUnits)
        {
            var signatures = new TPatchSignatureUtility();
            var shifter = new AlraLio.ColorBar.ColorBarShifterLogic(new AlraLio.ColorBar.ColorBarShifter(), signatures,
                                                                    new AlraLio.ColorBar.ColorBarModifierFactory());
            int[] barInkWells = signatures.GetAllInkWells(colorBar);
            int iUnits = barInkWells.Length == 0 ? 0 : Math.Max(iInkUnits, barInkWells[barInkWells.Length - 1]);
            ColorBarDefinition shifted = colorBar;
            for (int iShift = 0; iShift < iUnits; iShift++)
            {
                if (Array.TrueForAll(signatures.GetAllInkWells(shifted), iInkWell => inkWells.GetInk(iInkWell) != null))
                    return shifted;
                shifted = (ColorBarDefinition)shifted.Clone();
                shifter.ShiftColorBar(shifted, inkWells, iInkUnits);
            }
            return colorBar;
        }

        /// <summary>
        /// The paper of a side, named with the side, "Paper(1)", as the sheet info dialog names it.
        /// </summary>
        private static TargetColor LoadPaper(ColorDataSource colors, string strName, string strLibrary, Project project, bool bFront, Record stored)
        {
            List<Record> storedPaper = stored == null ? new List<Record>() : stored.GetList(bFront ? "PaperFront" : "PaperBack");
            if (storedPaper.Count > 0)
                return StoreRecords.ReadPaper(storedPaper[0]);
            TargetColor paper = string.IsNullOrEmpty(strName)
                ? TargetColor.CreateDefaultPaper(project.EIllObs, project.EDensityStatus)
                : colors.LoadTargetColor(strName, strLibrary);
            paper.ColorName = TargetColorNamer.CreateSheetSidePaperColorName(paper.ColorName, bFront);
            return paper;
        }

        /// <summary>
        /// A target colour for every patch signature of the bars: the paper (also of a G7 bar's paper
        /// zone), the solids and tints of the inks, their overprints of two and three and grey
        /// balances, made from the inks' colour data, and the solid of every ink the bars don't
        /// print (an ink given to an empty well has its targets as the others). A patch
        /// whose ink wells hold no ink has no target. Each target colour has a name of its own (the
        /// targets and tolerances are kept by name): what it is, with the side and the ink well of
        /// its first ink, "Cyan(1.1)", "Cyan 50%(1.1)", "Cyan/Magenta(1.1)",
        /// "Cyan 50%/Magenta 40%/Yellow 40%(1.1)"; the paper is named after its side.
        /// </summary>
        private static Dictionary<TPatchSignature, TargetColor> CreateTargetColorMap(InkWellsInterface inkWells, TargetColor paper, bool bFront,
                                                                                      params ColorBarDefinition[] colorBars)
        {
            var map = new Dictionary<TPatchSignature, TargetColor>();
            var names = new List<string>();
            foreach (ColorBarDefinition colorBar in colorBars)
            {
                if (colorBar == null)
                    continue;
                foreach (Patch patch in colorBar.ColorBarSegment.Patches)
                {
                    if (patch == null || map.ContainsKey(patch.GetTPatchSignature()))
                        continue;
                    TargetColor target = CreateTargetColor(patch.GetTPatchSignature(), inkWells, paper, bFront, names);
                    if (target != null)
                        map.Add(patch.GetTPatchSignature(), target);
                }
            }
            Ink[] inks = inkWells.GetAllInks();
            for (int i = 0; i < inks.Length; i++)
            {
                TPatchSignature solid = new TPatchSignatureUtility().CreateSolidPatch(inkWells.StartLocation + i);
                if (inks[i] != null && !map.ContainsKey(solid))
                    map.Add(solid, CreateTargetColor(solid, inkWells, paper, bFront, names));
            }
            return map;
        }

        private static TargetColor CreateTargetColor(TPatchSignature tps, InkWellsInterface inkWells, TargetColor paper, bool bFront,
                                                     List<string> names)
        {
            if (tps.PatchType == EPatchType.Paper || tps.PatchType == EPatchType.eMULTI3COLOR)
                return paper;
            Ink ink1 = tps.IInkWell1 < 0 ? null : inkWells.GetInk(tps.IInkWell1);
            Ink ink2 = tps.IInkWell2 < 0 ? null : inkWells.GetInk(tps.IInkWell2);
            Ink ink3 = tps.IInkWell3 < 0 ? null : inkWells.GetInk(tps.IInkWell3);
            if (ink1 == null || (tps.IInkWell2 >= 0 && ink2 == null) || (tps.IInkWell3 >= 0 && ink3 == null))
                return null;

            switch (tps.PatchType)
            {
                case EPatchType.Solid:
                    return Named(TargetColor.CreateSolid(ink1.GetColorName(), new TemplateColorGroup { Name = ink1.GetColorGroupName() }, 0, null,
                                                         ink1.GetInkColorList()),
                                 ink1.GetColorName(), bFront, tps.IInkWell1, names);
                case EPatchType.Tint:
                    // The solids a tint or an overprint is made of bear the names of the side's solids.
                    return Named(TargetColor.CreateTint(TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink1.GetColorName(), bFront, tps.IInkWell1),
                                     ink1.GetColorGroupName(), ink1.GetInkColor(), tps.ITintPercent1),
                                 Tint(ink1, tps.ITintPercent1), bFront, tps.IInkWell1, names);
                case EPatchType.Overprint:
                    return Named(TargetColor.CreateOverprint(ink1.GetColorName() + "/" + ink2.GetColorName(),
                                     TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink1.GetColorName(), bFront, tps.IInkWell1), ink1.GetColorGroupName(), ink1.GetInkColor(),
                                     TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink2.GetColorName(), bFront, tps.IInkWell2), ink2.GetColorGroupName(), ink2.GetInkColor()),
                                 ink1.GetColorName() + "/" + ink2.GetColorName(), bFront, tps.IInkWell1, names);
                case EPatchType.EPATCHTYPE_3_COLOR_SOLID_INK:
                    string strSolid3 = ink1.GetColorName() + "/" + ink2.GetColorName() + "/" + ink3.GetColorName();
                    return Named(TargetColor.CreateOverprint(strSolid3,
                                     TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink1.GetColorName(), bFront, tps.IInkWell1), ink1.GetColorGroupName(), ink1.GetInkColor(),
                                     TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink2.GetColorName(), bFront, tps.IInkWell2), ink2.GetColorGroupName(), ink2.GetInkColor(),
                                     TargetColorNamer.CreateSheetSideInkWellSolidColorName(ink3.GetColorName(), bFront, tps.IInkWell3), ink3.GetColorGroupName(), ink3.GetInkColor()),
                                 strSolid3, bFront, tps.IInkWell1, names);
                case EPatchType.GrayBalance:
                    string strGray = Tint(ink1, tps.ITintPercent1) + "/" + Tint(ink2, tps.ITintPercent2) + "/" + Tint(ink3, tps.ITintPercent3);
                    return Named(TargetColor.CreateGrayBalance(strGray,
                                     ink1.GetColorName(), ink1.GetColorGroupName(), ink1.GetInkColor(), tps.ITintPercent1,
                                     ink2.GetColorName(), ink2.GetColorGroupName(), ink2.GetInkColor(), tps.ITintPercent2,
                                     ink3.GetColorName(), ink3.GetColorGroupName(), ink3.GetInkColor(), tps.ITintPercent3),
                                 strGray, bFront, tps.IInkWell1, names);
                default:
                    return null;
            }
        }

        private static string Tint(Ink ink, int iTintPercent)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}%", ink.GetColorName(), iTintPercent);
        }

        /// <summary>
        /// Gives the target colour its name: the description with the side and ink well; a number
        /// is added to the description while another target of the side has that name (e.g. two
        /// inks of one name in other wells).
        /// </summary>
        private static TargetColor Named(TargetColor targetColor, string strDescription, bool bFront, int iInkWell, List<string> names)
        {
            string strName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(strDescription, bFront, iInkWell);
            for (int i = 2; names.Contains(strName); i++)
                strName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(strDescription + " " + i, bFront, iInkWell);
            names.Add(strName);
            targetColor.ColorName = strName;
            return targetColor;
        }

        /// <summary>
        /// A bar printed as one solid measured key by key (EColorbarType.Solid) is defined by its
        /// one patch; this gives it one such patch per ink key of the press, dKeyWidth wide. Any
        /// other bar (or none) is left as it is.
        /// </summary>
        public static void GeneratePatchDefinitionsIfSolidColorbar(int iNumberOfKeys, double dKeyWidth, ColorBarDefinition colorBar)
        {
            if (colorBar == null || colorBar.ColorbarType != EColorbarType.Solid || iNumberOfKeys <= 0)
                return;
            Patch model = colorBar.GetPatch(0);
            if (model == null || colorBar.PatchCount == iNumberOfKeys)
                return;

            ColorBarSegment segment = colorBar.ColorBarSegment;
            segment.Patches.Clear();
            for (int key = 1; key <= iNumberOfKeys; key++)
                segment.Add(Patch.CreatePatch(model.GetTPatchSignature(), dKeyWidth, model.HeightMM, model.Enabled, key));
        }

        /// <summary>
        /// The stored job's colour bar of that side and tier as it was saved (patches flopped,
        /// shifted or edited); null when the record keeps only its name.
        /// </summary>
        private static ColorBarDefinition StoredColorBarDefinition(Record stored, string strSide, int iTier)
        {
            Record bar = stored == null ? null : stored.GetList("ColorBars" + strSide).Find(b => b.GetInt("Tier") == iTier);
            return bar == null || bar.GetList("Patches").Count == 0 ? null : ATSII.ColorBars.ColorBarDataSource.ToColorBarDefinition(bar);
        }

        /// <summary>
        /// The tracker with the on/off status of the side's keys the stored job keeps
        /// ("InkKeysFront"/"InkKeysBack", [ink well][key - 1]) when they are for its ink wells and keys.
        /// </summary>
        private static InkWellKeyStatusTracker LoadInkKeys(Record stored, string strSide, InkWellKeyStatusTracker tracker)
        {
            List<Record> rows = stored == null ? new List<Record>() : stored.GetList("InkKeys" + strSide);
            EPatchManagedStatus[][] status = rows.ConvertAll(row => Array.ConvertAll(row.GetDoubles("Keys"), key => (EPatchManagedStatus)(int)key)).ToArray();
            if (status.Length > 0 && status.Length == tracker.GetInkKeyStatus().Length && Array.TrueForAll(status, keys => keys.Length == tracker.GetNumberOfKeys()))
                tracker.SetInkKeyStatus(status);
            return tracker;
        }

        /// <summary>
        /// The ink wells with those the stored job keeps chosen for Make OK ("MakeOKInkWellsFront"/
        /// "MakeOKInkWellsBack", 1 or 0 a well from the first); a well it names none for stays chosen.
        /// </summary>
        private static InkWellsInterface LoadMakeOK(Record stored, string strSide, InkWellsInterface inkWells)
        {
            if (stored != null)
                inkWells.SetSelectedForMakeOK(Array.ConvertAll(stored.GetDoubles("MakeOKInkWells" + strSide), well => well != 0));
            return inkWells;
        }

        /// <summary>
        /// Use Y Position of a side as the stored job keeps it ("XYManualEnabledFront"/
        /// "XYManualEnabledBack"); a side using it takes the positions last saved (PressTool.ini
        /// [Manual Tracking]) into its first bar, as the job's reload after a Save gives them.
        /// </summary>
        private void LoadXYManualEnabled(Record stored, bool bFront, Job job)
        {
            if (stored == null || !stored.GetBool("XYManualEnabled" + (bFront ? "Front" : "Back")))
                return;
            ColorBarDefinition colorBar = job.GetColorBarDefinitions(bFront)[0];
            colorBar.X1Position = m_pressToolIniFile.GetDefaultX1Position();
            colorBar.X2Position = m_pressToolIniFile.GetDefaultX2Position();
            colorBar.Y1Position = m_pressToolIniFile.GetDefaultY1Position();
            colorBar.Y2Position = m_pressToolIniFile.GetDefaultY2Position();
            job.GetSide(bFront).XYManualEnabled = true;
        }

        /// <summary>The name of the stored job's colour bar of that side and tier, else the project's.</summary>
        private static string StoredColorBar(Record stored, string strSide, int iTier, string strProjectBar)
        {
            List<Record> bars = stored.GetList("ColorBars" + strSide);
            if (bars.Count == 0)
                return strProjectBar;
            Record bar = bars.Find(b => b.GetInt("Tier") == iTier);
            return bar == null ? null : bar.GetString("Name");
        }

        private static void ReadInks(List<Record> inks, out string[] names, out string[] libraries)
        {
            int count = Project.MAX_INK_WELLS;
            foreach (Record ink in inks)
                count = Math.Max(count, ink.GetInt("InkWell", 0));
            names = new string[count];
            libraries = new string[count];
            foreach (Record ink in inks)
            {
                int inkWell = ink.GetInt("InkWell", 0);
                if (inkWell < 1)
                    continue;
                names[inkWell - 1] = ink.GetString("Name");
                libraries[inkWell - 1] = ink.GetString("Library");
            }
        }
    }
}
