/*
 * Builds a job from a parsed job definition and then applies the definition's per-ink and per-key
 * settings to it. CreateNewJob first has the injected customizer load the project template and
 * press and rewrite the project's inks. A template project data source then turns that project
 * into a job. The job is then edited in a fixed order: name, managed key range, density targets,
 * and ink rotation. Each of those edits runs on the front side and, only for a perfecting job,
 * again on the back side, with GetTumblerLocationAdjustment turning file unit numbers on perfected
 * presses into per-side inkwell locations.
 */
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.DefaultSettings;
using ATSIICore.Inks;
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using ATSII.JobLoading;
using ColorBar;
using Handheld;
using JobData;
using PressInterface;
using PressLibrary.Data;
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;

namespace ATSII.PELTETIX
{
    /// <summary>
    /// Creates a Job from a melvirix file. 
    /// </summary>
    public class JobLoaderFromSolrerexFile : JobLoaderBase, IJobLoaderFromSolrerexFile
    {
        private readonly ProjectDataSourceFactory _projectDataSourceFactory;
        private readonly IApplicationTypeSettings _applicationTypeSettings;
        private readonly IJobNameUtility _jobNameUtility;
        private readonly IJobCustomizer _jobCustomizer;
        private readonly ColorDataSourceFactory _colorDataSourceFactory;
        private readonly IDBDefaultSettingsDataSource _defaultSettingsDS;
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;
        public JobLoaderFromSolrerexFile(ProjectDataSourceFactory projectDataSourceFactory, IApplicationTypeSettings applicationTypeSettings, IJobNameUtility jobNameUtility, IJobCustomizer jobCustomizer, ColorDataSourceFactory colorDataSourceFactory, IDBDefaultSettingsDataSource defaultSettingsDS, IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
        {
            _projectDataSourceFactory = projectDataSourceFactory;
            _applicationTypeSettings = applicationTypeSettings;
            _jobNameUtility = jobNameUtility;
            _jobCustomizer = jobCustomizer;
            _colorDataSourceFactory = colorDataSourceFactory;
            _defaultSettingsDS = defaultSettingsDS;
            _defaultSystemCalSpaceType = defaultSystemCalSpaceType;
        }
        /// <summary>
        /// The project must have its inks updated before CreateJobFromProject, since the job is
        /// built from that project. The press returned by LoadPress, with its unit and zone
        /// overrides, is handed in through a PressLoaderFromMemory. The press name falls back to
        /// the project's StrPress when the definition names none.
        /// </summary>
        public Job CreateNewJob(IJobDefinition jobDefinition, IConfigurationSettings configurationSettings, IInstrumentOpticsType opticsType, PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile)
        {
            Project project = _jobCustomizer.LoadProject(jobDefinition);
            Press press = _jobCustomizer.LoadPress(jobDefinition, project.StrPress);
            _jobCustomizer.UpdateProjectInks(project, press, jobDefinition);
            var job = _projectDataSourceFactory.CreateTemplateProjectDataSource(configurationSettings, pressToolIniFile, ats2INIFile, _colorDataSourceFactory, _defaultSystemCalSpaceType).CreateJobFromProject(project, jobDefinition.GetProjectName(), new PressLoaderFromMemory(press), LoadUseDensityOnlyDuringMakeReady(jobDefinition.GetProjectName()), _applicationTypeSettings.IsDensityOnly, false, _applicationTypeSettings.ApplicationType, opticsType);
            job.SetJobName(_jobNameUtility.FormatJobName(jobDefinition.GetJobName()));
            UpdateJobKeysOnOff(job, jobDefinition.GetManageKeyInformation());
            // A job without a back paper gets an empty back paper name. That name is only used
            // when the job is perfecting and an empty back inkwell has a target density.
            UpdateJobDensityTargets(job.GetTarTolsWrapper(), job.IsPerfecting(), jobDefinition.GetFrontInkInformation(), jobDefinition.GetBackInkInformation(), job.GetPaperFront().ColorName, job.GetPaperBack() is object ? job.GetPaperBack().ColorName : "", press, job.ColorimetricMeasurementCondition, job.DensitometricMeasurementCondition);
            UpdateInkRotation(job, jobDefinition.GetFrontInkInformation(), jobDefinition.GetBackInkInformation());
            return job;
        }

        /// <summary>
        /// Front targets are always added and back targets only for a perfecting job, so back ink
        /// information on a single-sided job is ignored.
        /// </summary>
        private void UpdateJobDensityTargets(TarTolsWrapper tarTolsWrapper, bool isJobPerfecting, IEnumerable<SolrerexInkInformation> frontInkInfos, IEnumerable<SolrerexInkInformation> backInkInfos, string paperNameFront, string paperNameBack, IPress press, DeviceMeasurementCondition colorMC, DeviceMeasurementCondition densMc)
        {
            UpdateJobDensityTargetsForSide(true, tarTolsWrapper, frontInkInfos, paperNameFront, press, colorMC, densMc);
            if (isJobPerfecting)
            {
                UpdateJobDensityTargetsForSide(false, tarTolsWrapper, backInkInfos, paperNameBack, press, colorMC, densMc);
            }
        }

        /// <summary>
        /// Back rotation needs both IsPerfecting and a JobPerfecting instance, since the back
        /// inkwells and color bars are only reachable through that type.
        /// </summary>
        private void UpdateInkRotation(Job job, IEnumerable<SolrerexInkInformation> frontInkInfos, IEnumerable<SolrerexInkInformation> backInkInfos)
        {
            UpdateJobInkRotationForSide(job.GetInkWellsInterface(), new ColorBarModifier(job.GetColorBarDefinitions()), frontInkInfos);
            if (job.IsPerfecting() && job is JobPerfecting)
            {
                UpdateJobInkRotationForSide((job as JobPerfecting).GetInkWellsInterfaceBack(), new ColorBarModifier((job as JobPerfecting).GetColorBarDefinitionsBack()), backInkInfos);
            }
        }

        /// <summary>
        /// There are two different ways ink rotation can be specified in the Solrerex file
        /// 1) Specified through Solrerex ink information (label 1042)
        ///    - In this case the ShiftedToUnitNumber field in the ink information is filled with the new location
        ///    - We need to remove the inkwell from it's current location and then add it back in after the loop.
        ///      The reason is the new location may be the same as another inkwell's original location:
        ///          6 -> 8  & 8 -> 6
        ///      The simplest way to avoid collision is to remove then re-add
        /// 2) Specified through Ink Number units in the Color Bar Definition
        ///    - This means no ink rotation needs to be performed on the Inkwells, but we need to
        ///      update the source inkwell in the color bar definition to the new (shifted) location
        /// </summary>
        /// <param name="inkWellsInterface"></param>
        /// <param name="inkInfos"></param>
        private void UpdateJobInkRotationForSide(InkWellsInterface inkWellsInterface, ColorBarModifier colorBarModifier, IEnumerable<SolrerexInkInformation> inkInfos)
        {
            // Maps each destination unit to the ink that moves there. It is filled while sources
            // are removed and applied only after every source has been cleared. A second ink
            // naming the same destination unit makes Add throw.
            var inksToShift = new Dictionary<int, ATSIICore.Inks.Ink>();
            // Color bar inkwell indexes count from the wells' StartLocation. With StartLocation 1
            // the unit number is used as is, and with StartLocation 3 unit 5 becomes index 3.
            var startLocationAdjustment = inkWellsInterface.StartLocation - 1;

            var colorBarInkReplacement = new Dictionary<SolrerexInkInformation, int>();
            // Each moved ink's color bar references go first to a temporary negative index (-1, -2
            // and so on) and only later to their final index, so a swap cannot leave references on
            // the wrong well. Trace for 6 -> 8 and 8 -> 6 with StartLocation 1: index 6 becomes -1
            // and index 8 becomes -2, then -1 becomes 8 and -2 becomes 6.
            var originalColorBarInkReplacement = -1;
            foreach (var inkInfo in inkInfos)
            {
                // Inks with no shift, or shifted onto their own unit, are left alone.
                if (inkInfo.HasShiftedToUnitNumber() && inkInfo.UnitNumber != inkInfo.ShiftedToUnitNumber)
                {
                    // If GetInk gives null for the source unit, that null is kept, and the last
                    // loop then clears the destination unit instead of filling it.
                    inksToShift.Add(inkInfo.ShiftedToUnitNumber, inkWellsInterface.GetInk(inkInfo.UnitNumber));
                    inkWellsInterface.RemoveInk(inkInfo.UnitNumber);

                    colorBarInkReplacement.Add(inkInfo, originalColorBarInkReplacement);
                    var index = inkInfo.UnitNumber - startLocationAdjustment;
                    colorBarModifier.ReplaceInkwellInColorBarsWithNewInkwell(index, originalColorBarInkReplacement);

                    originalColorBarInkReplacement--;
                }
            }

            // Every temporary index is unique at this point, so each can be moved to its final
            // position without touching another ink's references.
            foreach (var keyValuePair in colorBarInkReplacement)
            {
                var newInkwellUnit = keyValuePair.Key.ShiftedToUnitNumber - startLocationAdjustment;
                colorBarModifier.ReplaceInkwellInColorBarsWithNewInkwell(keyValuePair.Value, newInkwellUnit);
            }

            // Inks are placed only after all sources were removed, so filling unit 8 cannot
            // overwrite the ink that was still due to leave unit 8.
            foreach (var keyValuePair in inksToShift)
            {
                if (keyValuePair.Value is null)
                    inkWellsInterface.RemoveInk(keyValuePair.Key);
                else
                    inkWellsInterface.FillInk(keyValuePair.Value, keyValuePair.Key);
            }
        }

        private void UpdateJobDensityTargetsForSide(bool isFront, TarTolsWrapper tarTolsWrapper, IEnumerable<SolrerexInkInformation> inkInfos, string paperName, IPress press, DeviceMeasurementCondition colorMC, DeviceMeasurementCondition densMC)
        {
            // The default tolerances for density gamut patches are loaded once per side and shared
            // by every target on it. Only inks with a target density above zero get a target.
            var measurementCondition = MeasurementConditionUtility.GetMeasurementConditionForAttributeType(EAttributeType.ATTR_TYPE_INK_DENSITY, colorMC, densMC);
            var defaultTargetToleranceData = _defaultSettingsDS.LoadDefaultTargetTolerance(EAttributeType.ATTR_TYPE_INK_DENSITY, EPatchType.eGamutPatch, measurementCondition);
            foreach (var inkInfo in inkInfos)
            {
                if (inkInfo.HasSpecifiedTargetDensity())
                {
                    // The shifted unit is used because, after UpdateInkRotation, the ink sits at
                    // its new unit.
                    var unit = inkInfo.HasShiftedToUnitNumber() ? inkInfo.ShiftedToUnitNumber : inkInfo.UnitNumber;
                    // Only the target name uses the tumbler-adjusted location, while AddTarTol is
                    // given the unadjusted unit. Example: on an FU press with TumblerLocation 8, a
                    // front ink at unit 10 is named as inkwell 2, while a back ink at unit 10
                    // stays 10.
                    var inkwellLocation = unit - GetTumblerLocationAdjustment(press, isFront);
                    // An empty inkwell's target density is set on that side's paper patch, named
                    // after the paper rather than an ink.
                    if (!inkInfo.IsEmptyInkwell)
                    {
                        var targetName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(inkInfo.InkName, isFront, inkwellLocation);
                        tarTolsWrapper.AddTarTol(targetName, EAttributeType.ATTR_TYPE_INK_DENSITY, inkInfo.TargetDensity, defaultTargetToleranceData.ActionTolerance, defaultTargetToleranceData.ControlTolerance, EPatchType.eGamutPatch, unit, isFront, defaultTargetToleranceData.MeasurementCondition);
                    }
                    else
                    {
                        var targetName = TargetColorNamer.CreateSheetSidePaperColorName(paperName, isFront);
                        tarTolsWrapper.AddTarTol(targetName, EAttributeType.ATTR_TYPE_INK_DENSITY, inkInfo.TargetDensity, defaultTargetToleranceData.ActionTolerance, defaultTargetToleranceData.ControlTolerance, EPatchType.ePaperPatch, unit, isFront, defaultTargetToleranceData.MeasurementCondition);
                    }
                }
            }
        }

        /// <summary>
        /// UpdateInks doesn't know about Press.TumblerLocation, but it sets
        /// inkwell locations directly off of the units defined in the Solrerex file.
        /// When the press is Perfected, this assumes that the front side will point
        /// to units 9-16 when an 8-unit press is perfected.  However, UpdateInks has
        /// no way of knowing this (it doesn't know about the Press), so we need
        /// to know about the TumblerLocation on the Press and negate it here on the callers
        /// accounts. 
        /// </summary>
        /// <param name="isFront"></param>
        /// <returns></returns>
        private int GetTumblerLocationAdjustment(IPress press, bool isFront)
        {
            // Only the PERFECTED_FU front and the PERFECTED_FWU back are offset. Every other side,
            // a non-perfected press, or a press that is not a PressPerfected gets 0.
            var pressType = press.GetPressType();
            if (Press.IsPerfectedPress(pressType))
            {
                var perfectedPress = press as PressPerfected;
                if (perfectedPress != null)
                {
                    if (pressType == EPressType.ePERFECTED_FWU && !isFront)
                        return perfectedPress.TumblerLocation;

                    if (pressType == EPressType.ePERFECTED_FU && isFront)
                        return perfectedPress.TumblerLocation;
                }
            }
            return 0;
        }

        /// <summary>
        /// The same start and end key limits are applied to both sides of a perfecting job.
        /// </summary>
        private void UpdateJobKeysOnOff(Job job, SolrerexManageKeys solrerexManageKeys)
        {
            UpdateJobKeysOnOffForSide(job.GetInkWellKeyStatusTracker(true), solrerexManageKeys);
            if (job.IsPerfecting())
            {
                var jobPerfecting = job as JobPerfecting;
                if (jobPerfecting != null)
                {
                    UpdateJobKeysOnOffForSide(jobPerfecting.GetInkWellKeyStatusTracker(false), solrerexManageKeys);
                }
            }
        }

        private void UpdateJobKeysOnOffForSide(InkWellKeyStatusTracker jobInkWellKeyStatusTracker, SolrerexManageKeys solrerexManageKeys)
        {
            // A null key record leaves every key status unchanged.
            if (solrerexManageKeys == null)
                return;

            // Keys count from 1, and keys before StartKey and after EndKey are disabled for all
            // inks. Example: StartKey 3 and EndKey 30 on a 32-key tracker disable keys 1, 2, 31
            // and 32. Keys inside the range are not re-enabled here.
            if (solrerexManageKeys.HasStartKey())
            {
                for (var i = 1; i < solrerexManageKeys.StartKey; ++i)
                {
                    jobInkWellKeyStatusTracker.SetAllInksEnabled(i, ATSIICore.EPatchManagedStatus.eManagedDisabled);
                }
            }

            if (solrerexManageKeys.HasEndKey())
            {
                for (var i = solrerexManageKeys.EndKey + 1; i <= jobInkWellKeyStatusTracker.GetNumberOfKeys(); ++i)
                {
                    jobInkWellKeyStatusTracker.SetAllInksEnabled(i, ATSIICore.EPatchManagedStatus.eManagedDisabled);
                }
            }
        }
    }
}
