// Replacement for the maker's JobData.ProjectDataSource, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Database;
using ATSIICore.Jobs;
using ATSIICore.Util;
using ColorBar;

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
