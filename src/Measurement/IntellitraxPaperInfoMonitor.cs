/*
 * Decides whether paper data is available for a job, and if it is not, drives a handheld paper
 * measurement and compensates each ink's Lab targets for the paper. CheckIfPaperInfoAvailable is
 * the entry point. It returns early when the container says no paper measurement is needed, or
 * when the application is the Capric type and Capricorn paper info already exists. Otherwise it
 * requires a connected instrument, runs MeasurePaper, applies PaperCompForInks, and confirms to
 * the user. MeasurePaper launches the collector, converts its result with PopulateMeasurementData,
 * and passes that to the paper model. All collaborators are injected in the constructor and never
 * reassigned.
 */
using System.Windows.Forms;
using ATSII.Driver;
using ATSII.Handheld;
using ATSII.Measurement;
using ATSII.View;
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Connection;
using ATSIICore.Connection.Exact;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.PaperComp;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using Capricorn;
using GenericGUI;
using Handheld;
using AlraLio.Localization;

namespace ATSII.Measurement
{
    /// <summary>
    /// Handles the paper measurement control for PressTool. 
    /// </summary>
    public class IntellitraxPaperInfoMonitor : IPaperInfoMonitor
    {
        /// <summary>
        /// The container plays three roles. It answers whether measurement is required, it supplies
        /// the illumination/observer and density status, and it is passed to the collector as both
        /// paper information and measurement conditions.
        /// </summary>
        private readonly JobContainer _paperInfoContainer;
        private readonly IInstrumentConnectionAries _connectionState;
        private readonly TarTolDataSourceFactory _tarTolDataSourceFactory;
        /// <summary>
        /// The constructor requires a FrmPressTool but stores it only as an IWin32Window. It
        /// becomes the owner passed to the measurement collector.
        /// </summary>
        private readonly IWin32Window _parent;
        private readonly InstrumentOptions _instrumentOptions;
        private readonly ATS2IniFile _ats2IniFile;
        private readonly IMeasureCapricornPaperInfoModel _measurePaperModel;

        public IntellitraxPaperInfoMonitor(
                        JobContainer paperInfoContainer,
            IInstrumentConnectionAries connectionState,
            TarTolDataSourceFactory tarTolDataSourceFactory,
            FrmPressTool parent,
            InstrumentOptions instrumentOptions,
            ATS2IniFile ats2IniFile,
                        IMeasureCapricornPaperInfoModel measurePaperModel)
        {
            _paperInfoContainer = paperInfoContainer;
            _connectionState = connectionState;
            _tarTolDataSourceFactory = tarTolDataSourceFactory;
            _parent = parent;
            _instrumentOptions = instrumentOptions;
            _ats2IniFile = ats2IniFile;
            _measurePaperModel = measurePaperModel;
        }

        /// <summary>
        /// Overload that passes no job and no inks to the full check.
        /// </summary>
        public virtual bool CheckIfPaperInfoAvailable()
        {
            return CheckIfPaperInfoAvailable(null, null);
        }

        /// <summary>
        /// Returns true when paper data is not required, already available, or newly measured.
        /// Returns false after an error popup when there is no connection or the measurement fails.
        /// The requirement and Capric checks come first, so no connection check or dialog happens
        /// when existing data can be used.
        /// </summary>
        public virtual bool CheckIfPaperInfoAvailable(Job job, Ink[] inks)
        {
            if (!_paperInfoContainer.IsPaperMeasurementRequired())
            {
                return true;
            }
            if ((ATSIIAppsHelper.GetApplicationType() == AlraLio.Utility.Application.EApplicationType.eCapric) &&
                _paperInfoContainer.IsCapricornPaperInfoAvailable())
            {
                return true;
            }

            ResourceBundle localizer = ResourceBundlePressTool.GetResourceBundlePressTool();

            // A null connection is handled the same way as a disconnected one: the error shows
            // with a localized title and an empty body.
            if (_connectionState == null || !_connectionState.IsConnected())
            {
                string title = localizer.GetString("MEASURE_PAPER_NOT_CONNECTED");
                string body = string.Empty;
                Shower.PopupErrorMessageBoxNoOwner(title, body);
                return false;
            }
            if (_connectionState.IsConnected() && !MeasurePaper())
            {
                string title = localizer.GetString("PaperMeasurementFailed");
                string body = string.Empty;
                Shower.PopupErrorMessageBoxNoOwner(title, body);
                return false;
            }

            // Reached only after a successful measurement. Targets are compensated first, then a
            // confirmation message is shown before returning true.
            PaperCompForInks(job, inks);
            string msg = ResourceBundlePressTool.GetResourceBundlePressTool()
                                    .GetString("G7MeasurePaperConfirmation");
            Shower.PopupMessageBox(msg, string.Empty);
            return true;
        }

        /// <summary>
        /// Returns true only when the collector returns non-null results and the paper model's
        /// DoMeasurePaper accepts them. Null results or a rejection give false.
        /// </summary>
        private bool MeasurePaper()
        {
            // The application type argument is the enum's default value, not the value returned by
            // GetApplicationType.
            var measurementController = new MxSpotMeasurementController(
                EHandheldType.eHandheldColorimetric,
                default(AlraLio.Utility.Application.EApplicationType),
                _connectionState
            );

            var handheldEventHelpr = new HandheldEventHelper(
                                        new HandheldDeviceManagerInstanceGetter(),
                                        new ATSIICore.UI.VirtualHandheldHelperFactory()
                                        );
            string key = ResourceBundlePressTool.GetResourceBundlePressTool()
                                .GetString("MEASURE_PAPER");

            // The same container object fills both the paper-information and
            // measurement-conditions slots. Backing information is passed as null.
            var measurementResults = measurementController.LaunchHandheldMeasurementCollector(
                _parent, // owner
                null, // backing information
                _paperInfoContainer, // paper information
                _paperInfoContainer.GetIllumOBS(), // illumination condition
                _paperInfoContainer.GetDensityStatus(), // density status
                handheldEventHelpr, // event helper
                _instrumentOptions, // instrument options.
                _ats2IniFile,
                _paperInfoContainer, // measurement conditions
                key
            );

            if (measurementResults != null)
            {
                var measurementData = PopulateMeasurementData(measurementResults);
                if (_measurePaperModel.DoMeasurePaper(measurementData))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each ink, a new TarTolUpdate with a new PaperLabComp compensates that ink's Lab
        /// targets using the reflectances of the job's paper colour data for the current sheet
        /// side. That side flag is passed again so the update works on the same side.
        /// </summary>
        private void PaperCompForInks(Job job, Ink[] inks)
        {
            foreach (Ink ink in inks)
            {
                TarTolUpdate tarTolUpdate = new TarTolUpdate(new PaperLabComp(), _tarTolDataSourceFactory);
                tarTolUpdate.CompensateAndUpdateLabTargets(
                    job,
                    ink.GetColorName(),
                    ink.GetColorGroupName(),
                    job.GetPaperColorData(job.IsSheetFront()).GetRefls(),
                    job.IsSheetFront());
            }
        }

        /// <summary>
        /// Copies reflectance arrays for M0, M1 and M3 into a TCapricornPaperMeasurement, each only
        /// when the handheld result lists that condition as measured. For example, if only M0 and
        /// M1 were measured, PaperReflsM3 is never assigned and keeps its default.
        /// </summary>
        private static CapricornPaperMeasurement PopulateMeasurementData(global::Handheld.EventHandheld measuredPapers)
        {
            var measurementData = new CapricornPaperMeasurement();
            var paperRef = new TCapricornPaperMeasurement();
            if (measuredPapers.MeasuredColorimetricMeasurementConditions()
                                  .Contains(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0Device))
            {
                paperRef.PaperReflsM0 = measuredPapers.GetHandheldDataForColorimetricMC(
                    AlraLio.ColorEnumerations.DeviceMeasurementCondition.M0Device
                ).GetReflectanceArray();
            }
            if (measuredPapers.MeasuredColorimetricMeasurementConditions()
                                  .Contains(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M1Device))
            {
                paperRef.PaperReflsM1 = measuredPapers.GetHandheldDataForColorimetricMC(
                    AlraLio.ColorEnumerations.DeviceMeasurementCondition.M1Device
                ).GetReflectanceArray();
            }
            if (measuredPapers.MeasuredColorimetricMeasurementConditions()
                                  .Contains(AlraLio.ColorEnumerations.DeviceMeasurementCondition.M3Device))
            {
                paperRef.PaperReflsM3 = measuredPapers.GetHandheldDataForColorimetricMC(
                    AlraLio.ColorEnumerations.DeviceMeasurementCondition.M3Device
                ).GetReflectanceArray();
            }

            measurementData.MeasurementData = paperRef;
            return measurementData;
        }
    }
}
