/*
 * Builds a press job by applying a JDF job file, read from a JDFInbox folder under the application
 * startup path, to a named template project and its press. LoadJobFromFile loads the project and
 * press, parses the JDF, then runs ModifyProject: press settings, colorbars, ink names per
 * printing unit and paper colour are written into the project. Lab values found along the way go
 * into a ColorKeyLABMapper, which is handed to the colour-correction project source that creates
 * the job. The job is then renamed to the JDF job ID and given sheet information, and the resolved
 * file path is kept for GetLastJobFullFilePath.
 */
using System;
using JobData;
using AlraLio.UI;
using AlraLio.Utility.Application;
using AlraLio.ColorEnumerations;
using AlraLio.Localization;
using AlraLio.JDF;

namespace ATSII.JobLoading
{
    /// <summary>
    ///     Creates a Job object from a template/project using a JDF Job File.
    /// </summary>
    public class JobLoaderFromJDFJob : JobLoaderFromFile
    {
        protected PressLibrary.Data.PressDataSourceFactory PressDataSourceFactory;
        protected JobData.ProjectDataSourceFactory ProjectDataSourceFactory;
        protected ATSIICore.ColorLibrary.ColorDataSourceFactory ColorDataSourceFactory;
        /// <summary>
        /// Stored from the constructor and exposed to subclasses; the loading path below works
        /// through the factories rather than this instance.
        /// </summary>
        protected ATSIICore.ColorLibrary.ColorDataSource ColorDataSource;
        private readonly JDFUtility _jdfUtility;
        private readonly bool _bIsDensityOnlyApp;
        private readonly EApplicationType _applicationType;
        private readonly ATSIICore.IDefaultSystemCalSpaceType _defaultSystemCalSpace;
        /// <summary>
        /// Folder name joined between the startup path and the caller's file name, so callers pass
        /// a name relative to the inbox.
        /// </summary>
        private const string JDFFilePath = "JDFInbox";
        /// <summary>
        /// Starts empty, so GetLastJobFullFilePath returns "" until a load has begun.
        /// </summary>
        private string _lastJDFFilePath = "";

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="colorDataSource">Used for converting L*a*b* values to CIEXYZ, lowest level values of PressTool.</param>
        /// <param name="applicationType"></param>
        /// <param name="defaultSystemCalSpace"></param>
        /// <exception cref="ArgumentNullException">If colorDataSource == null.</exception>
        public JobLoaderFromJDFJob(ATSIICore.ColorLibrary.ColorDataSource colorDataSource, bool bIsDensityOnlyApp, EApplicationType applicationType, ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            // Only colorDataSource is checked; the flag, application type and calibration-space
            // provider are stored as given.
            if (colorDataSource == null)
            {
                throw new ArgumentNullException(nameof(colorDataSource));
            }

            PressDataSourceFactory = new PressLibrary.Data.PressDataSourceFactory();
            ProjectDataSourceFactory = new JobData.ProjectDataSourceFactory();
            ColorDataSourceFactory = new ATSIICore.ColorLibrary.ColorDataSourceFactory();
            ColorDataSource = colorDataSource;
            _jdfUtility = new JDFUtility();
            _bIsDensityOnlyApp = bIsDensityOnlyApp;
            _applicationType = applicationType;
            _defaultSystemCalSpace = defaultSystemCalSpace;
        }


        /// <summary>
        ///     Loads the Job from the file given.
        ///     1. Loads the project from the strProjectName.
        ///     1a. Loads the press from the project
        ///     2. Parses the JDF Job.
        ///     3. Modifies the project and press from the JDF Job and creates the job from the project.
        ///     4. Returns the loaded job
        /// </summary>
        /// <param name="strJDFFile"></param>
        /// <param name="strProjectName"></param>
        /// <param name="configurationSettings"></param>
        /// <param name="opticsType"> </param>
        /// <param name="pressToolIniFile"> </param>
        /// <param name="ats2INIFile"> </param>
        /// <returns>A new Job created as per the JDF file and project</returns>
        public override ATSIICore.Jobs.Job LoadJobFromFile(
                                                        string strJDFFile,
                                                        string strProjectName,
                                                        ATSIICore.IConfigurationSettings configurationSettings,
                                                        ATSIICore.Measurement.Capricorn.IInstrumentOpticsType opticsType,
                                                        ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile,
                                                        ATSIICore.ATS2IniFile ats2INIFile)
        {
            if (strJDFFile == null)
            {
                throw new ArgumentNullException(nameof(strJDFFile));
            }

            //Load project
            strJDFFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, JDFFilePath, strJDFFile);
            // The full path is recorded before the project, press or JDF are read, so it reflects
            // this attempt even if a later step throws. Path.Combine returns strJDFFile unchanged
            // when it is already rooted.
            _lastJDFFilePath = strJDFFile;
            Project project = LoadProject(strProjectName, configurationSettings, pressToolIniFile, ats2INIFile);
            // The press is the template press named by the project, loaded before ModifyProject
            // edits it in place through ref.
            PressInterface.Press press = this.PressDataSourceFactory.CreateTemplatePressDataSource().LoadPress(project.StrPress);

            //Parse Job
            JDFDocEx jdfJobData = new JDFJobParser().ParseJDFJob(strJDFFile);

            //Modify Defaults
            ATSIICore.ColorKeyLABMapper mapper = ModifyProject(jdfJobData, ref project, ref press);

            //Load Job from project
            ATSIICore.Jobs.Job job = ProjectDataSourceFactory.CreateTemplateProjectDataSourceColorCorrection(mapper,
                                                                                false,
                                                                                configurationSettings,
                                                                                pressToolIniFile,
                                                                                ats2INIFile,
                                                                                this.ColorDataSourceFactory,
                                                                                _defaultSystemCalSpace)
                .CreateJobFromProject(
                    project,
                            project.StrName,
                            new ATSIICore.JobLoading.PressLoaderFromMemory(press),
                            LoadUseDensityOnlyDuringMakeReady(project.StrName),
                            _bIsDensityOnlyApp,
                            true,
                                                        _applicationType,
                                                        opticsType);

            //Customize the name for Template Libs
            job.SetJobName(jdfJobData.GetJobID());

            //Add Sheet Info
            _jdfUtility.SetPressSheetInformation(jdfJobData.GetMediaEx(), jdfJobData.GetConventionalPrintingParams().GetSheetLay(), job);
            // The job name passed to CreateJobFromProject was the project name; SetJobName above
            // replaces it with the JDF job ID.
            return job;
        }

        /// <summary>
        ///     Gets the Full path for JDF CxF file from which the Colors were first created and which was used for creation of Job
        /// </summary>
        /// <returns>Full path of CxF file</returns>
        public override string GetLastJobFullFilePath()
        {
            return _lastJDFFilePath;
        }

        /// <summary>
        /// Maps a JDF illuminant plus observer angle to the combined enum. For example ill_d50 with
        /// observer 10 gives D50_10.
        /// </summary>
        private static EIllumObs GenerateIlluminantObserver(JDFAutoColorMeasurementConditions.EnumIllumination illum, int iObserver, EIllumObs illumObsDefault)
        {
            // "witho" takes the project's own illuminant/observer, so the observer value is
            // ignored in that case.
            if (illum == JDFAutoColorMeasurementConditions.EnumIllumination.witho)
            {
                return illumObsDefault;
            }
            else if (illum == JDFAutoColorMeasurementConditions.EnumIllumination.ill_a)
            {
                // Only 2 and 10 degree observers are accepted; any other value falls through to
                // the exception below.
                if (iObserver == 2)
                {
                    return EIllumObs.A_2;
                }
                else if (iObserver == 10)
                {
                    return EIllumObs.A_10;
                }
            }
            else if (illum == JDFAutoColorMeasurementConditions.EnumIllumination.ill_d50)
            {
                if (iObserver == 2)
                {
                    return EIllumObs.D50_2;
                }
                else if (iObserver == 10)
                {
                    return EIllumObs.D50_10;
                }
            }

            // Reached for illuminants other than witho, A and D50, or for an unsupported observer
            // such as ill_a with 5; the localized message names both values.
            throw new JDFException(string.Format(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Error loading JDF Job.  Illuminant [{0}] and Observer [{1}] are not supported."), illum, iObserver));
        }

        /// <summary>
        /// Virtual so a subclass can supply the template project another way; the default loads it
        /// by name from a template project data source.
        /// </summary>
        protected virtual Project LoadProject(string strProject, ATSIICore.IConfigurationSettings configurationSettings, ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile, ATSIICore.ATS2IniFile ats2INIFile)
        {
            return this.ProjectDataSourceFactory.CreateTemplateProjectDataSource(configurationSettings,
                                                                                pressToolIniFile,
                                                                                ats2INIFile,
                                                                                this.ColorDataSourceFactory,
                                                                                _defaultSystemCalSpace)
                                                                                .LoadProject(strProject);
        }

        /// <summary>
        /// The order matters: colorbars are cleared after ModifyColorbars, and the mapper created
        /// by ModifyInks is extended with paper entries before it is returned to build the job.
        /// </summary>
        protected ATSIICore.ColorKeyLABMapper ModifyProject(JDFDocEx jdfJobData, ref Project project, ref PressInterface.Press press)
        {
            // Press changes come from the conventional printing params and the ink zone profile
            // and replace the caller's press reference.
            _jdfUtility.ModifyPress(jdfJobData.GetConventionalPrintingParams(), jdfJobData.GetInkZoneProfile(), ref press);
            ModifyColorbars(jdfJobData.GetSheet(), ref project);
            // Top colorbar names set from strip index 1 in ModifyColorbars are reset here, so only
            // the bottom names from the JDF remain on the project.
            project.StrColorBarBackTop = null;
            project.StrColorBarFrontTop = null;
            ATSIICore.ColorKeyLABMapper mapper = ModifyInks(jdfJobData.GetColorantControlEx(), jdfJobData.GetConventionalPrintingParams(), ref project);
            ModifyPaperInformation(jdfJobData.GetMediaEx(), ref project, ref mapper);
            return mapper;
        }

        /// <summary>
        /// Walks every printing unit the work style allows and writes ink names into the front or
        /// back project arrays. Lab entries are added to a new mapper keyed by colour name, book,
        /// side and 1-based unit number.
        /// </summary>
        protected ATSIICore.ColorKeyLABMapper ModifyInks(JDFColorantControlEx jdfColorantControl, JDFConventionalPrintingParams jdfcpp, ref Project project)
        {
            ATSIICore.ColorKeyLABMapper mapper = new ATSIICore.ColorKeyLABMapper();

            // Unit index at which the back side starts for perfecting; units below it print the
            // front.
            int iPerfectingModule = jdfcpp.GetPerfectingModule();
            // Colorants in the JDF are packed in order of used modules, not by unit index. For
            // example, with units 0 and 2 used and unit 1 unused, unit 0 takes colorant 0 and unit
            // 2 takes colorant 1.
            int ColorsCounter=0;
            for (int i = 0, iPrintingUnits = GetNumberPrintingUnitsFor(jdfcpp.GetWorkStyle()); i < iPrintingUnits; i++)
            {
                bool bControlled = false;
                JDFColor jdfColor = JDFColor.GetNull();

                // Unused units keep the null colour and bControlled false, which makes the Set
                // methods clear that slot.
                if (jdfcpp.IsPrintingModuleUsed(i)!=0)
                {
                    jdfColor = jdfColorantControl.GetColorant(ColorsCounter);
                    ColorsCounter++;
                    bControlled = true;
                }

                bool bIsOnFront = true;
                // Only perfecting splits units by side; any other work style puts every unit on
                // the front at its own index.
                if (jdfcpp.GetWorkStyle() == EWorkStyle.perfecting && i >= iPerfectingModule)
                {
                    bIsOnFront = false;
                    SetProjectInksBack(jdfColor, bControlled, i, iPerfectingModule, ref project);
                }
                else
                {
                    bIsOnFront = true;
                    SetProjectInksFront(jdfColor, bControlled, i, ref project);
                }

                // Units without Lab data still get their names set above but add nothing to the
                // mapper.
                if (JDFColorHasLABValues(jdfColor))
                {
                    JDFLabColor jdfLab = jdfColor.GetLabColor();
                    EIllumObs illumobsColor = GenerateIlluminantObserver(jdfColor.GetColorMeasurementConditions().GetIllumination(), 
                        jdfColor.GetColorMeasurementConditions().GetObserver(), project.EIllObs);

                    // The location uses i+1, the 1-based unit number across both sides, not the
                    // back array index. With perfecting module 8, unit i=10 is stored as back,
                    // location 11.
                    mapper.Add(
                        new ATSIICore.TColorKeyAndLocation(new ATSIICore.ColorKey(jdfColor.GetColorName(), jdfColor.GetColorBook()), bIsOnFront, i+1), 
                        new AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD(jdfLab.at(0), jdfLab.at(1), jdfLab.at(2)), 
                        illumobsColor, project.EDensityStatus, _defaultSystemCalSpace.GetDefaultSystemCalSpaceType(),
                        DeviceMeasurementCondition.Undefined);
                }
            }

            //Remove all of the perfecting inks if set <All Use Single Sided>
            if (jdfcpp.GetWorkStyle() != EWorkStyle.perfecting)
            {
                // For non-perfecting work the back arrays are cleared entirely, including template
                // values the loop never touched.
                ClearInksOnPerfectingSide(ref project);
            }

            return mapper;
        }

        /// <summary>
        /// Tests the Lab element of the colour, not the colour itself.
        /// </summary>
        private bool JDFColorHasLABValues(JDFColor jdfColor)
        {
            return !jdfColor.GetLabColor().IsNull();
        }

        /// <summary>
        /// An unused unit clears both names. A used unit with a null colour leaves the template's
        /// names at that index unchanged.
        /// </summary>
        private void SetProjectInksFront(JDFColor jdfColor, bool bPrintingUnitUsed, int iPrintingUnitIndex, ref Project project)
        {
            if (!bPrintingUnitUsed)
            {
                project.ArrStrFrontColorLibraryNames[iPrintingUnitIndex] = null;
                project.ArrStrFrontInkColorNames[iPrintingUnitIndex] = null;
                return;
            }

            // Book and name are written together so the two arrays stay paired by index.
            if (!jdfColor.IsNull())
            {
                project.ArrStrFrontColorLibraryNames[iPrintingUnitIndex] = jdfColor.GetColorBook();
                project.ArrStrFrontInkColorNames[iPrintingUnitIndex] = jdfColor.GetColorName();
            }
        }

        /// <summary>
        /// iTumblerLocation is the perfecting module, so back slots start at 0 for the first back
        /// unit.
        /// </summary>
        private void SetProjectInksBack(JDFColor jdfColor, bool bPrintingUnitUsed, int iPrintingUnitIndex, int iTumblerLocation, ref Project project)
        {
            // Example: with perfecting module 8, unit 10 maps to back slot 2.
            int index = iPrintingUnitIndex - iTumblerLocation;
            // Back slots from 16 up are dropped silently. With 32 units and perfecting module 8,
            // units 24 to 31 set nothing.
            if (index >= 16)
            {
                return;
            }

            if (!bPrintingUnitUsed)
            {
                project.ArrStrBackColorLibraryNames[index] = null;
                project.ArrStrBackInkColorNames[index] = null;
                return;
            }

            if (!jdfColor.IsNull())
            {
                project.ArrStrBackColorLibraryNames[index] = jdfColor.GetColorBook();
                project.ArrStrBackInkColorNames[index] = jdfColor.GetColorName();
            }
        }

        /// <summary>
        /// Uses the ink-name array's length for both arrays, so the library array must be at least
        /// as long.
        /// </summary>
        private void ClearInksOnPerfectingSide(ref Project project)
        {
            for(int i=0; i < project.ArrStrBackInkColorNames.Length; i++)
            {
                project.ArrStrBackColorLibraryNames[i] = null;
                project.ArrStrBackInkColorNames[i] = null;
            }
        }

        /// <summary>
        /// Perfecting allows front and back units to be addressed in one sequence, hence twice the
        /// single-sided count.
        /// </summary>
        private int GetNumberPrintingUnitsFor(EWorkStyle eWorkStyle)
        {
            if (eWorkStyle == EWorkStyle.perfecting)
            {
                return 32;
            }

            return 16;
        }

        /// <summary>
        /// Front and back surfaces are handled the same way, each writing into its own side's
        /// bottom and top fields by ref.
        /// </summary>
        protected void ModifyColorbars(JDFSheet jdfSheet, ref Project project)
        {
            ModifyColorbarsForSurface(jdfSheet.GetFrontSurface(), ref project.StrColorBarFrontBottom, ref project.StrColorBarFrontTop);
            ModifyColorbarsForSurface(jdfSheet.GetBackSurface(), ref project.StrColorBarBackBottom, ref project.StrColorBarBackTop);
        }

        /// <summary>
        /// Strip index 0 fills the bottom name and index 1 the top name, from whichever edge
        /// ScanGripperColorBars chose; both arrays are indexed up to 1.
        /// </summary>
        protected void ModifyColorbarsForSurface(JDFSurface jdfSurface, ref string strColorBarBottom, ref string strColorBarTop)
        {
            if (ScanGripperColorBars(jdfSurface))
            {
                // A null strip leaves the existing template value in place instead of clearing it.
                if (!jdfSurface.GetGripperColorControlStrips()[0].IsNull())
                {
                    strColorBarBottom = jdfSurface.GetGripperColorControlStrips()[0].GetStripType();
                }

                if (!jdfSurface.GetGripperColorControlStrips()[1].IsNull())
                {
                    strColorBarTop = jdfSurface.GetGripperColorControlStrips()[1].GetStripType();
                }
            }
            else
            {
                if (!jdfSurface.GetTailColorControlStrips()[0].IsNull())
                {
                    strColorBarBottom = jdfSurface.GetTailColorControlStrips()[0].GetStripType();
                }

                if (!jdfSurface.GetTailColorControlStrips()[1].IsNull())
                {
                    strColorBarTop = jdfSurface.GetTailColorControlStrips()[1].GetStripType();
                }
            }
        }

        /// <summary>
        /// Chooses which edge supplies the colorbars: true means gripper, false means tail.
        /// </summary>
        private bool ScanGripperColorBars(JDFSurface jdfSurface)
        {
            // When both edges have strips, the surface's own gripper-scan setting decides.
            if (ColorBarsExist(jdfSurface.GetGripperColorControlStrips()) && ColorBarsExist(jdfSurface.GetTailColorControlStrips()))
            {
                return jdfSurface.ScanGripperColorBar();
            }
            else if (ColorBarsExist(jdfSurface.GetGripperColorControlStrips()) && !ColorBarsExist(jdfSurface.GetTailColorControlStrips()))
            {
                // Scan Charts from the gripper
                return true;
            }
            else if (!ColorBarsExist(jdfSurface.GetGripperColorControlStrips()) && ColorBarsExist(jdfSurface.GetTailColorControlStrips()))
            {
                // Scan Charts from the tail
                return false;
            }

            // A surface with no strip on either edge aborts the whole load, and this applies to
            // the back surface as well.
            throw new ExceptionLoadingJDFFile(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Could not find any valid colorbars for this sheet"));
        }

        /// <summary>
        /// True if any entry is non-null; an empty array gives false.
        /// </summary>
        private bool ColorBarsExist(JDFColorControlStrip[] jdfColorBars)
        {
            for (int i = 0; i < jdfColorBars.Length; i++)
            {
                if (!jdfColorBars[i].IsNull())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The media colour is used for both front and back paper, so both sides get the same names
        /// and Lab value.
        /// </summary>
        protected void ModifyPaperInformation(JDFMediaEx jdfMediaEx, ref Project project, ref ATSIICore.ColorKeyLABMapper mapper)
        {
            JDFColor jdfColor = jdfMediaEx.GetColor();
            // Compared against the shared null colour; when the JDF has no media colour, the
            // template's paper settings stay unchanged.
            if (jdfColor != JDFColor.GetNull())
            {
                project.StrPaperReflColName = jdfColor.GetColorName();
                project.StrPaperReflLibName = jdfColor.GetColorBook();
                project.StrBackPaperReflColName = jdfColor.GetColorName();
                project.StrBackPaperReflLibName = jdfColor.GetColorBook();

                if (JDFColorHasLABValues(jdfColor))
                {
                    JDFLabColor jdfLab = jdfColor.GetLabColor();
                    EIllumObs illumobsColor = GenerateIlluminantObserver(jdfColor.GetColorMeasurementConditions().GetIllumination(), 
                        jdfColor.GetColorMeasurementConditions().GetObserver(), project.EIllObs);

                    AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD cieLab = new AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD(jdfLab.at(0), jdfLab.at(1), jdfLab.at(2));
                    
                    // Paper entries carry only the side flag and no unit number, one for the front
                    // and one for the back with the same Lab coordinate.
                    mapper.Add(new ATSIICore.TColorKeyAndLocation(new ATSIICore.ColorKey(jdfColor.GetColorName(), jdfColor.GetColorBook()), true), 
                                                cieLab, illumobsColor, project.EDensityStatus, _defaultSystemCalSpace.GetDefaultSystemCalSpaceType(),
                                                DeviceMeasurementCondition.Undefined);
                    mapper.Add(new ATSIICore.TColorKeyAndLocation(new ATSIICore.ColorKey(jdfColor.GetColorName(), jdfColor.GetColorBook()), false),
                                                cieLab, illumobsColor, project.EDensityStatus, _defaultSystemCalSpace.GetDefaultSystemCalSpaceType(),
                                                DeviceMeasurementCondition.Undefined);
                }
            }
        }
    }
}
