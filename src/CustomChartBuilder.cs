/*
 * Builds and wires the object graph behind the custom chart feature: models, presenters and the
 * two dialogs it uses, the editor and the chart selection list. One SimpleListManagerModel
 * instance is shared by the operations-availability model, the editor validator, the chart model,
 * the list presenter and the launcher, so they all see the same list. BuildCustomChartClasses must
 * be called before CustomChartLauncher is read. Until then the launcher is null, and it stays null
 * when the build returns early.
 */
using System.Diagnostics.CodeAnalysis;
using ATSII.Measurement;
using ATSII.Measurement.CustomChart;
using ATSII.Measurement.CustomChart.Edit;
using ATSII.Profile.Data;
using ATSIICore;
using ATSIICore.Profiling;
using ATSIICore.UI;
using ATSIICore.Util;
using GenericGUI;
using Handheld;
using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.Localization;
using AlraLio.Utility;
using AlraLio.Utility.FileIO;
using AlraLio.Utility.IniFile;
using AlraLio.Utility.Mvp;

namespace ATSII
{
    public class CustomChartBuilder
    {
        private readonly ApplicationLoader _appLoader;
        private readonly IInstrumentHolder _instrumentHolder;
        private readonly JobContainer _jobContainer;
        private readonly MeasuredProfileDataHolder _measuredProfileDataHolder;
        private readonly INIFileFactory _iniFileFactory;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ATS2IniFile _ats2INIFile;
        private readonly ICurrentSystemCalSpaceType _currentSystemCalSpaceType;
        /// <summary>
        /// Assigned only at the end of BuildCustomChartClasses. It is the single object this
        /// builder exposes to callers.
        /// </summary>
        private ATSII.Measurement.CustomChart.CustomChartLauncher _customChartLauncher;
        private readonly IProfileDirectoryHelper _fileLocationHelper;
        private readonly IMeasurementOptions _measurementOptions;
        private readonly AlraLio.Utility.Application.EApplicationType _applicationType;
        private readonly ICurrentMeasurementConditionHolder _currentMeasurementConditionHolder;

        public CustomChartBuilder(ApplicationLoader appLoader, 
            IInstrumentHolder instrumentHolder,
            JobContainer jobContainer,
            ATSII.Profile.Data.MeasuredProfileDataHolder measuredProfileDataHolder,
            INIFileFactory iniFileFactory,
            InstrumentOptions instrumentOptions,
            ATS2IniFile ats2INIFile,
            ICurrentSystemCalSpaceType currentSystemCalSpaceType,
            IProfileDirectoryHelper fileLocationHelper,
            IMeasurementOptions measurementOptions,
            AlraLio.Utility.Application.EApplicationType applicationType,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            _appLoader = appLoader;
            _instrumentHolder = instrumentHolder;
            _jobContainer = jobContainer;
            _measuredProfileDataHolder = measuredProfileDataHolder;
            _iniFileFactory = iniFileFactory;
            _instrumentOptions = instrumentOptions;
            _ats2INIFile = ats2INIFile;
            _currentSystemCalSpaceType = currentSystemCalSpaceType;
            _fileLocationHelper = fileLocationHelper;
            _measurementOptions = measurementOptions;
            _applicationType = applicationType;
            _currentMeasurementConditionHolder = currentMeasurementConditionHolder;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public void BuildCustomChartClasses()
        {
            // The check reads the global ATSIICore.ApplicationOptions value rather than the
            // injected _applicationType field. For any other application type nothing is built and
            // CustomChartLauncher stays null.
            if (ATSIICore.ApplicationOptions.ApplicationType != AlraLio.Utility.Application.EApplicationType.ATSII)
            {
                return;
            }

            // This same list model instance is handed to every component below that reads or
            // changes the chart list.
            IListManagerModel<string> listManagerModel = new SimpleListManagerModel<string>();

            ICustomChartOperationsAvailabilityModel customChartOperationsAvailabilityModel = new CustomChartOperationsAvailabilityModel(
                listManagerModel,
                _instrumentHolder.GetInstrumentDisconnect());

            IChartDataResizer chartDataResizer = new ChartDataResizer();

            IFileValidator fileValidator = new FileValidator();

            IResourceBundle resourceBundle = new ResourceBundleCustomCharts();

            // The editor dialog is created early because the error shower, the handheld model and
            // several presenters below all take it as a constructor argument.
            DlgCustomChartEditor customChartEditorView =
                new DlgCustomChartEditor(new DefaultSystemCalSpaceType(_measurementOptions, _instrumentOptions, _applicationType));

            IErrorShower shower = new Shower(customChartEditorView);

            IProfileTargetCalculator customChartTargetCalculator = new ProfileTargetCalculator();

            ICustomChartEditorValidatorModel customChartEditorValidatorModel = new CustomChartEditorValidatorModel(
                listManagerModel,
                fileValidator,
                customChartTargetCalculator,
                shower,
                resourceBundle);

            VirtualHandheldHelperFactory virtualHandheldHelperFactory = new VirtualHandheldHelperFactory();
            IHandheldEventHelper handheldEventHelper =
                new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), virtualHandheldHelperFactory);

            TestableColorLib testableColorLib = new TestableColorLib();

            // customChartEditorView is passed twice, filling two separate view parameters of the
            // handheld model. This model must exist before CustomChartEditorModel, which takes it
            // as an argument.
            ICustomChartEditorHandheldModel customChartEditorHandheldModel = new CustomChartEditorHandheldModel(
                testableColorLib, handheldEventHelper, customChartEditorView, customChartEditorView, _instrumentOptions, _ats2INIFile, _currentSystemCalSpaceType, _currentMeasurementConditionHolder);

            // The handheld presenter is created here and not stored in any field.
            new CustomChartEditorHandlheldPresenter(customChartEditorHandheldModel, customChartEditorView, shower);

            // The editor model brings together validation, resizing and handheld input. The editor
            // presenter, availability model and editor shower below are all built on this one
            // instance.
            CustomChartEditorModel customChartEditorModel = new CustomChartEditorModel(
                customChartEditorValidatorModel,
                chartDataResizer,
                customChartEditorHandheldModel);

            ICustomChartEditorPresenter customChartEditorPresenter =
                new CustomChartEditorPresenter(customChartEditorModel, customChartEditorView);

            ICustomChartEditorAvailabilityModel customChartEditorAvailabilityModel =
                new CustomChartEditorAvailabilityModel(customChartEditorModel, customChartEditorValidatorModel);

            ICustomChartEditorAvailabilityPresenter customChartEditorAvailabilityPresenter =
                new CustomChartEditorAvailabilityPresenter(customChartEditorAvailabilityModel, customChartEditorView);

            ICustomChartEditorValidatorPresenter customChartEditorValidatorPresenter =
                new CustomChartEditorValidatorPresenter(customChartEditorValidatorModel, customChartEditorView);

            // The selection dialog plays several roles: it is the view for the chart presenter,
            // the list presenter, the availability presenter and the launcher.
            var customChartListManagerView = new DlgCustomChartSelection();

            ICustomChartEditorShower customChartEditorShower = new CustomChartEditorShower(
                customChartEditorModel,
                customChartEditorView,
                customChartListManagerView);

            // The same getter instance is used both by CustomChartModel and by the launcher, so
            // both read chart input information through one object.
            CustomChartInputInformationGetter customChartInputInformationGetter =
                new CustomChartInputInformationGetter(_iniFileFactory);

            IFileUtility fileUtility = new FileUtility();

            ICustomChartInputInformationWriter customChartInputInformationWriter =
                new CustomChartInputInformationWriter(_iniFileFactory, new IllumObsFormatter(),
                    new DensityStatusFormatter(), fileUtility);

            ICustomChartFactory customChartFactory = new CustomChartFactory(chartDataResizer);

            // The chart data wraps a target processor that combines the instrument's custom target
            // scan, the measured profile data and a CGATS writer rooted at the profile directory
            // helper.
            CustomChartData customChartData = new CustomChartData(
                new CustomTargetProcessor(_instrumentHolder.GetCustomTargetScan(),
                    _measuredProfileDataHolder, new CustomTargetCgatsWriter(_fileLocationHelper),
                    new MeasuredPatchIteratorFactory()));

            LongTaskFactory longTaskFactory = new LongTaskFactory();

            // A second DefaultSystemCalSpaceType is built with the same arguments as the editor's.
            // The two are separate instances.
            new CustomChartPresenter(
                new CustomChartModel(customChartData, customChartInputInformationGetter, customChartInputInformationWriter, listManagerModel, 
                    customChartOperationsAvailabilityModel, customChartFactory, longTaskFactory, fileUtility, resourceBundle, 
                    customChartEditorShower, _appLoader.Shower, 
                    new DefaultSystemCalSpaceType(_measurementOptions, _instrumentOptions, _applicationType)), 
                customChartListManagerView, _jobContainer.HandheldStationButtonReceiver);

            new ListManagerPresenter<string>(listManagerModel, customChartListManagerView);

            new CustomChartOperationsAvailabilityPresenter(customChartOperationsAvailabilityModel, customChartListManagerView);

            // The launcher receives the selection view, the input information getter, the shared
            // list model and the availability model, all of which are wired up above.
            _customChartLauncher = new ATSII.Measurement.CustomChart.CustomChartLauncher(customChartListManagerView,
                customChartInputInformationGetter, listManagerModel, customChartOperationsAvailabilityModel);
        }

        /// <summary>
        /// Returns null until BuildCustomChartClasses has completed for the ATSII application type.
        /// </summary>
        public ATSII.Measurement.CustomChart.CustomChartLauncher CustomChartLauncher
        {
            get { return _customChartLauncher; }
        }
    }
}
