using System;
using JobData;
using ATSIICore.Jobs;
using ATSIICore.ColorLookUp;
using AlraLio.UI;
using AlraLio.Utility.Application;
using AlraLio.Localization;
using SolraRa;
using PressInterface;
using AlraLio.JDF;


namespace ATSII.JobLoading
{

    /// <summary>
    ///     This class is responsible for creating a job from a Belrero.job file.  The class will
    ///     parse the file and read the color of the inkwells and load into the job.
    /// </summary>
    public class JobLoaderFromSolraRa : JobLoaderFromFile
    {
        private BelreroIniFileFactory _iniFileFactory;

        private PressLibrary.Data.PressDataSourceFactory _pressDataSourceFactory;

        private ProjectDataSourceFactory _projectDataSourceFactory;

        private readonly BelreroInkWellValidator _validator;
        private readonly FanDeckDataSourceFactory _fanDeckDataSourceFactory;
        private readonly JDFUtility _jdfUtility;
        private readonly JDFJobParser _jdfJobParser;
        private readonly bool _bIsDensityOnlyApp;
        private readonly ATSIICore.IApplicationOptions _applicationOptions;
        private readonly ATSIICore.Util.IInkShiftOptions _inkShiftOptions;
        private readonly IJobNameUtility _jobNameUtility;
        private readonly bool _isCapricorn;
        private readonly ATSIICore.ColorLibrary.ColorDataSourceFactory _colorDataSourceFactory;
        private readonly ATSIICore.IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="validator"></param>
        /// <param name="fanDeckDataSourceFactory"></param>
        /// <param name="jdfUtility"></param>
        /// <param name="jdfJobParser"> </param>
        /// <param name="applicationOptions"></param>
        /// <param name="isCapricorn"></param>
        /// <param name="colorDataSourceFactory"></param>
        /// <param name="defaultSystemCalSpaceType"></param>
        public JobLoaderFromSolraRa(BelreroInkWellValidator validator, 
                                        FanDeckDataSourceFactory fanDeckDataSourceFactory, 
                                        JDFUtility jdfUtility, 
                                        JDFJobParser jdfJobParser, 
                                        bool bIsDensityOnlyApp, 
                                        ATSIICore.IApplicationOptions applicationOptions, 
                                        ATSIICore.Util.IInkShiftOptions inkShiftOptions, 
                                        IJobNameUtility jobNameUtility,
                                        bool isCapricorn,
                                        ATSIICore.ColorLibrary.ColorDataSourceFactory colorDataSourceFactory,
                                        ATSIICore.IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            if (validator == null)
            {
                throw new ArgumentNullException(nameof(validator));
            }

            if (fanDeckDataSourceFactory == null)
            {
                throw new ArgumentNullException(nameof(fanDeckDataSourceFactory));
            }

            if (jdfUtility == null)
            {
                throw new ArgumentNullException(nameof(jdfUtility));
            }

            if (jdfJobParser == null)
            {
                throw new ArgumentNullException(nameof(jdfJobParser));
            }

            _validator = validator;
            _fanDeckDataSourceFactory = fanDeckDataSourceFactory;
            _iniFileFactory = new BelreroIniFileFactory();
            _pressDataSourceFactory = new PressLibrary.Data.PressDataSourceFactory();
            _projectDataSourceFactory = new JobData.ProjectDataSourceFactory();
            _jdfUtility = jdfUtility;
            _jdfJobParser = jdfJobParser;
            _bIsDensityOnlyApp = bIsDensityOnlyApp;
            _applicationOptions = applicationOptions;
            _inkShiftOptions = inkShiftOptions;
            _jobNameUtility = jobNameUtility;
            _isCapricorn = isCapricorn;
            _colorDataSourceFactory = colorDataSourceFactory;
            _defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }



        /// <summary>
        ///     Creates a Project Data Source Factory and calls the factory to create the job
        /// </summary>
        /// <param name="strProject"></param>
        /// <param name="configurationSettings"></param>
        /// <param name="pressToolIniFile"> </param>
        /// <param name="ats2INIFile"> </param>
        /// <returns></returns>
        protected virtual Project LoadProject(string strProject,
                                                ATSIICore.IConfigurationSettings configurationSettings,
                                                ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile,
                                                ATSIICore.ATS2IniFile ats2INIFile)
        {
            return _projectDataSourceFactory.CreateTemplateProjectDataSource(configurationSettings,
                                                                                pressToolIniFile,
                                                                                ats2INIFile,
                                                                                _colorDataSourceFactory,
                                                                                _defaultSystemCalSpaceType)
                                                                                .LoadProject(strProject);
        }

        /// <summary>
        ///     Modifies the values in the project template.
        ///     <ul>
        ///     <li>project name</li>
        ///     <li>colorbar</li>
        ///     <li>inks</li>
        ///     </ul>
        /// </summary>
        /// <param name="project"></param>
        /// <param name="kIniFile"></param>
        /// <param name="press"> </param>
        /// <param name="bIsDensityOnly"> </param>
        /// <exception cref="BelreroIniFileException">Invalid Belrero Job File or can't be accessed</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private void ModifyProject(Project project, BelreroIniFile kIniFile, Press press, bool bIsDensityOnly)
        {
            project.StrName = kIniFile.GetProjectName();
            // The sheet length comes from the job file and replaces the template value.
            project.DSheetLength = kIniFile.GetPaperLength();
            project.JobOriginType = EJobOriginType.Normal;
            AddColorbars(project, kIniFile);
            AddInks(project, kIniFile, press, bIsDensityOnly);
            // Must run after AddColorbars because it copies the front bars it set onto the back.
            ModifyNonSpecifiedItems(press, project);
        }

        private static void ModifyNonSpecifiedItems(PressInterface.IPress press, Project project)
        {
            // An undefined press type leaves the back paper and back colour bars as the template
            // has them.
            if (press.GetPressType() == EPressType.Undefined)
            {
                return;
            }

            // Update the project data to reflect the back data.
            project.StrBackPaperReflLibName = project.StrPaperReflLibName;
            project.StrBackPaperReflColName = project.StrPaperReflColName;

            // For now, update the back data to reflect the front data.
            project.StrColorBarBackBottom = project.StrColorBarFrontBottom;
            project.StrColorBarBackTop = project.StrColorBarFrontTop;
        }

        /// <summary>
        ///     Uses the pressUtility interface to Move the locations of the inkwells from
        ///     slab relative positions to actual positions, apply distribution layout that's
        ///     not ink zone/key based, apply wave bar
        /// </summary>
        /// <param name="kIniFile"></param>
        /// <param name="press"></param>
        private void ModifyPress(BelreroIniFile kIniFile, ref PressInterface.Press press)
        {
            // The press is modified only when the job file names a JDF file; otherwise the
            // template press is used unchanged.
            if (IsCIP4JobAvailable(kIniFile))
            {
                JDFDocEx jdfJobData = GetJDFDoc(kIniFile);
                _jdfUtility.ModifyPress(jdfJobData.GetConventionalPrintingParams(), 
                                        jdfJobData.GetInkZoneProfile(), 
                                        ref press);
            }
        }

        /// <summary>
        ///     Adds the sheet info into the Job given from the Belrero file.
        /// </summary>
        /// <param name="kIniFile"></param>
        /// <param name="job"></param>
        private void AddSheetInfo(BelreroIniFile kIniFile, Job job)
        {
            if (IsCIP4JobAvailable(kIniFile))
            {
                JDFDocEx jdfJobData = GetJDFDoc(kIniFile);
                _jdfUtility.SetPressSheetInformation(jdfJobData.GetMediaEx(), jdfJobData.GetConventionalPrintingParams().GetSheetLay(), job);
            }
            else
            {
                // Without a JDF file there is no sheet lay, so alignment is set to Undefined with
                // an offset of 0.
                job.SetPressSheetAlignment(ATSIICore.ESheetAlignment.Undefined, 0);
            }
        }


        /// <summary>
        ///     Using the SolraRaFile, AddKeysOnOff is responsible to adding the nilKeys on the inkwells that were turned ON.
        ///     
        ///     Note: Due to the nature of Belrero Jobs, we will NOT zero out the Keys on the inkwells.  We will only handle the inkwells
        ///     that were specifically turned ON.
        /// </summary>
        /// <param name="kIniFile"></param>
        /// <param name="job"></param>
        private void AddKeysOnOff(BelreroIniFile kIniFile, IJobInkWellsTracker job)
        {
            // Only keys named in the JDF ink zone profile are touched; without a JDF file the key
            // states stay as the job factory made them.
            if (IsCIP4JobAvailable(kIniFile))
            {
                JDFDocEx jdfJobData = GetJDFDoc(kIniFile);

                // A perfecting job tracks keys for each side separately, so the same ink zone
                // profile is applied to both the front and the back tracker.
                if (job is JobPerfecting)
                {
                    _jdfUtility.SetKeysOnOff(jdfJobData.GetInkZoneProfile(), (job as JobPerfecting).GetInkWellKeyStatusTracker(true));
                    _jdfUtility.SetKeysOnOff(jdfJobData.GetInkZoneProfile(), (job as JobPerfecting).GetInkWellKeyStatusTracker(false));
                }
                else
                {
                    _jdfUtility.SetKeysOnOff(jdfJobData.GetInkZoneProfile(), job.GetInkWellKeyStatusTracker());
                }
            }
        }

        private JDFDocEx GetJDFDoc(BelreroIniFile kIniFile)
        {
            return _jdfJobParser.ParseJDFJob(kIniFile.GetJDFFileName());
        }

        private static bool IsCIP4JobAvailable(BelreroIniFile kIniFile)
        {
            // A job file that throws when asked for the JDF file name counts as having no JDF job,
            // rather than failing the load.
            try
            {
                if (kIniFile.GetJDFFileName() == null || "".Equals(kIniFile.GetJDFFileName()))
                {
                    return false;
                }

                return true;
            }
            catch (BelreroIniFileException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the colour bar index for a side and location: front gripper 0, front tail 1,
        /// back tail 2, back gripper 3; an unknown location gives -1.
        /// </summary>
        private static int GetBelreroColorbarLocation(ATSIICore.Jobs.EColorbarLocation colorbarLocation, bool bIsFront)
        {
            if (bIsFront)
            {
                if (colorbarLocation == ATSIICore.Jobs.EColorbarLocation.GRIPPER)
                {
                    return 0;
                }
                else if (colorbarLocation == ATSIICore.Jobs.EColorbarLocation.TAIL)
                {
                    return 1;
                }
            }
            else
            {
                if (colorbarLocation == ATSIICore.Jobs.EColorbarLocation.GRIPPER)
                {
                    return 3;
                }
                else if (colorbarLocation == ATSIICore.Jobs.EColorbarLocation.TAIL)
                {
                    return 2;
                }
            }

            return -1;
        }

        private static void AddColorbars(Project project, BelreroIniFile kIniFile)
        {
            // Colour bar sections are numbered from 1; numbers 1 and 2 count as front and 3 and 4
            // as back when the location has to be inferred.
            int iNumColorbars = kIniFile.GetNumColorbars();

            // Here we're going to parse the colorbar section and set the colorbars in the project.
            for (int i = 1; i <= iNumColorbars; i++)
            {
                string strColorbarName;
                try
                {
                    // For OEM Customers, we need to set the colorbars in the 'user-defined' colorbar list
                    strColorbarName = kIniFile.GetCBRName(i);
                }
                catch
                {
                    // But since not all files will have the user-defined colorbars anymore, we
                    // may have to revert back to the 'default' list.
                    switch (i)
                    {
                            case 1:
                            strColorbarName = project.StrColorBarFrontBottom;
                            break;
                            case 2:
                            strColorbarName = project.StrColorBarFrontTop;
                            break;
                            case 3:
                            strColorbarName = project.StrColorBarBackBottom;
                            break;
                            case 4:
                            strColorbarName = project.StrColorBarBackTop;
                            break;
                            default:
                            strColorbarName = "";
                            break;
                    }
                }

                EBelreroColorBarLocation colorBarLocation;
                try
                {
                    colorBarLocation = kIniFile.GetBelreroColorbarLocation(i);
                }
                catch
                {
                    // The inferred location uses only the front colour bar location of the
                    // project, even for back slots 3 and 4.
                    bool bIsFront = (i==1 || i==2)?true:false;
                    colorBarLocation = kIniFile.GetBelreroColorBarLocation(GetBelreroColorbarLocation(project.EColorBarLocationFront, bIsFront));
                }

                // Every location writes only the bottom bar, so later entries for the same side
                // overwrite earlier ones and top bars keep the template values.
                switch (colorBarLocation)
                {
                    case EBelreroColorBarLocation.GRIPPER_FRONT:
                        {
                            project.StrColorBarFrontBottom = strColorbarName;
                            project.EColorBarLocationFront = ATSIICore.Jobs.EColorbarLocation.GRIPPER;
                            break;
                        }

                    case EBelreroColorBarLocation.TRAILING_FRONT:
                        {
                            project.StrColorBarFrontBottom = strColorbarName;
                            project.EColorBarLocationFront = ATSIICore.Jobs.EColorbarLocation.TAIL;
                            break;
                        }

                    case EBelreroColorBarLocation.GRIPPER_BACK:
                        {
                            project.StrColorBarBackBottom = strColorbarName;
                            project.EColorBarLocationBack = ATSIICore.Jobs.EColorbarLocation.GRIPPER;
                            break;
                        }

                    case EBelreroColorBarLocation.TRAILING_BACK:
                        {
                            project.StrColorBarBackBottom = strColorbarName;
                            project.EColorBarLocationBack = ATSIICore.Jobs.EColorbarLocation.TAIL;
                            break;
                        }
                }
            }
        }

        /// <summary>
        ///     Adds the inks in the BelreroIniFile to the project.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="kIniFile"></param>
        /// <param name="press"> </param>
        /// <param name="bIsDensityOnly"> </param>
        /// <exception cref="BelreroIniFileException">Invalid Belrero Job Files or cannot access belrero job file</exception>
        /// <exception cref="BelreroMatcherException">Matching error</exception>
        private void AddInks(Project project, BelreroIniFile kIniFile, Press press, bool bIsDensityOnly)
        {
            // The press type decides the maximum number of ink wells, so the front and back counts
            // used below depend on it.
            PressUtility pressUtility = new PressUtility(press, _applicationOptions.MaximumNumberOfSupportedInkwells(press.GetPressType()), bIsDensityOnly, _applicationOptions);

            bool bIsPerfecting = pressUtility.IsPerfecting();
            int iNumInkWells = pressUtility.GetNumTopInkWells(); // Number of inkwells for the front
            int iStartLocation = pressUtility.GetStartLocationForInkWells(true); // Starting location for inkwells; for Front, it's always 1

            // Front side inks
            string[] strInkNames = project.ArrStrFrontInkColorNames;
            string[] strLibraryNames = project.ArrStrFrontColorLibraryNames;
            AddInks(iNumInkWells, iStartLocation, kIniFile, strInkNames, strLibraryNames);

            // Perfecting side inks
            if (bIsPerfecting)
            {
                // On a tandem press the back ink wells are numbered after the front ones; for
                // example with 6 front wells and a start of 1 the back starts at 7.
                iStartLocation = pressUtility.GetStartLocationForInkWells(false); // Starting location for back inkwells; for Perfecting, it's not always 1
                if (press.GetPressType() == EPressType.Tandem)
                {
                    iStartLocation = iStartLocation + iNumInkWells;
                }

                iNumInkWells = pressUtility.GetNumBottomInkWells(); // Number of inkwells for the back
                strInkNames = project.ArrStrBackInkColorNames;
                strLibraryNames = project.ArrStrBackColorLibraryNames;
                AddInks(iNumInkWells, iStartLocation, kIniFile, strInkNames, strLibraryNames);
            }
            else
            {
                // A non-perfecting press gets empty back ink arrays of the same length, which
                // clears every back ink.
                project.ArrStrBackInkColorNames = new string[project.ArrStrBackInkColorNames.Length];
                project.ArrStrBackColorLibraryNames = new string[project.ArrStrBackColorLibraryNames.Length];
            }
        }

        private void AddInks(int iNumInkWells, int iStartLocation, BelreroIniFile kIniFile, string[] inks, string[] libraries)
        {
            // One ColorKey is reused and filled by Validate by reference; its values are read only
            // when validation succeeds.
            var colorKey = new ATSIICore.ColorKey("", "");
            for (int i = 0; i < iNumInkWells; i++)
            {
                //Get belrero infomation
                int iColorIndex = i + iStartLocation;

                string strColorLibrary;
                // Every field is optional; a field that throws becomes null and is left for the
                // validator to judge.
                try
                {
                    strColorLibrary = kIniFile.GetInkSearchLibrary(iColorIndex);
                }
                catch
                {
                     strColorLibrary = null;
                }

                string strCustomName;
                try
                {
                    strCustomName = kIniFile.GetInkCustomName(iColorIndex);
                }
                catch
                {
                     strCustomName = null;
                }

                string strColorName;
                try
                {
                    strColorName = kIniFile.GetInkName(iColorIndex);
                }
                catch
                {
                     strColorName = null;
                }

                string strL;
                try
                {
                    strL = kIniFile.GetL(iColorIndex);
                }
                catch
                {
                     strL = null;
                }

                string strA;
                try
                {
                    strA = kIniFile.GetA(iColorIndex);
                }
                catch
                {
                     strA = null;
                }

                string strB;
                try
                {
                    strB = kIniFile.GetB(iColorIndex);
                }
                catch
                {
                     strB = null;
                }
            

                // Inks that fail validation leave the template ink and library at that slot
                // unchanged.
                if (_validator.Validate(new BelreroInkWell(iColorIndex, strColorLibrary, strCustomName,
                    strColorName, strL, strA, strB), ref colorKey))
                {
                    inks[i] = colorKey.ColorName;
                    libraries[i] = colorKey.GroupName;
                }
            }
        }

        private static void ValidatePressAgainstBelreroFile(Press press, BelreroIniFile kIniFile)
        {
            // Stops the load when the template press does not fit the job file, before the project
            // is modified.
            if (!kIniFile.IsValidBelreroFile(press))
            {
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Default Press does not match Belrero.job file"));
            }
        }

        /// <summary>
        ///     Loads the Job from the file given.
        ///     1. Loads the project from the strProjectName.
        ///     2. loads the template press from the project (which then locks the press)
        ///     3. Creates a BelreroIniFile object using the BelreroIniFileFactory
        ///     3a. Using factory, create the Job.
        ///     
        ///     Note that the job initially is created with the technique defaults.  This is done because we do not
        ///     have any CIE LAB information available until we extrapolate it in AddInks (using the BelreroInkWellValidator).
        ///     
        /// </summary>
        /// <param name="strBelreroFile"></param>
        /// <param name="strProjectName"></param>
        /// <param name="configurationSettings"></param>
        /// <param name="opticsType"> </param>
        /// <param name="pressToolIniFile"> </param>
        /// <param name="ats2INIFile"> </param>
        /// <returns>A new job modified to the values of the belrero job file</returns>
        public override Job LoadJobFromFile(
                                                        string strBelreroFile, 
                                                        string strProjectName, 
                                                        ATSIICore.IConfigurationSettings configurationSettings, 
                                                        ATSIICore.Measurement.Capricorn.IInstrumentOpticsType opticsType,
                                                        ATSIICore.Util.PressToolOptionsFromIniFile pressToolIniFile,
                                                        ATSIICore.ATS2IniFile ats2INIFile)
        {
            if (strBelreroFile == null) throw new ArgumentNullException(nameof(strBelreroFile));

            //Load Belrero File
            BelreroIniFile kIniFile = _iniFileFactory.CreateBelreroIniFile(strBelreroFile);
            Project project = LoadProject(strProjectName, configurationSettings, pressToolIniFile, ats2INIFile);
            // The validator must be set up from the project illuminant, density and tolerance
            // settings before AddInks uses it.
            InitializeValidator(project);
            Press press = _pressDataSourceFactory.CreateTemplatePressDataSource().LoadPress(project.StrPress);
            ModifyPress(kIniFile, ref press);
            
            //default Informations
            ValidatePressAgainstBelreroFile(press, kIniFile);
            ModifyProject(project, kIniFile, press, _bIsDensityOnlyApp);

            //Create Job from project
            Job job = _projectDataSourceFactory.CreateTemplateProjectDataSource(
                                                                                configurationSettings,
                                                                                pressToolIniFile,
                                                                                ats2INIFile,
                                                                                _colorDataSourceFactory,
                                                                                _defaultSystemCalSpaceType)
                                            .CreateJobFromProject(
                                            project,
                                            project.StrName,
                                            new ATSIICore.JobLoading.PressLoaderFromMemory(press),
                                            LoadUseDensityOnlyDuringMakeReady(project.StrName),
                                            _bIsDensityOnlyApp,
                                            _inkShiftOptions.GetInkBumpEnabled(true),
                                            ATSIICore.ApplicationOptions.ApplicationType,
                                            opticsType);

            //Customize the name because Belrero Jobs require it
            job.SetJobName(_jobNameUtility.FormatJobName(kIniFile.GetJobName()));

            //Add Sheet Info
            AddSheetInfo(kIniFile, job);

            //Keys On/Off
            AddKeysOnOff(kIniFile, job);

            return job;
        }

        /// <summary>
        ///     Since Belrero Job Files don't have the physical file name for the CxF,
        ///     we're simply returning "" for the method (this string is never used for
        ///     a belrero file since it's never needed)
        /// </summary>
        /// <returns>String ""</returns>
        public override string GetLastJobFullFilePath()
        {
            return "";
        }

        private void InitializeValidator(Project project)
        {
            // Swatches come from the validator's Pantone library, measured under the project
            // illuminant and density status; the optics flag chooses the data source.
            ColorKeyColorDataItem[] items =
                _fanDeckDataSourceFactory.CreateIFanDeckDataSource(project.EIllObs,
                                                                project.EDensityStatus, _isCapricorn).GetFanDeck(_validator.GetPantoneLibrary());

            ProjectDEUtility deUtility = new ProjectDEUtility(project);
            // Matching uses the project's delta E type and L, C and H tolerances, so changing
            // those settings changes which inks are accepted.
            _validator.Initialize(
                new ATSIICore.ColorLookUp.ColorKeyFinder(items, new ColorDataDeltaEComparer()),
                deUtility.GetEDEType(), deUtility.GetDeltaE_L(), deUtility.GetDeltaE_C(), deUtility.GetDeltaE_H(), project.EIllObs,
                project.EDensityStatus, project.CalSpaceType);
        }

    }       //end of class
}           //end of namespace
