/*
 * Declares the job-level contracts. They cover read access to attribute types and tints, color bar
 * and zone layout, ink wells, press and sheet state, plus loading of jobs and perfecting-press
 * sides, job-loaded notifications, target lookup and ink-key on/off updates. Several are small
 * container interfaces that each expose one object, so a consumer can depend on just the piece it
 * needs. IJobColorBarInformation extends IJobColorStripZoneInfo, so its implementers must supply
 * the zone layout as well.
 */
using System.Collections.Generic;
using AlraLio.Utility;
using AlraLio.Utility.IniFile;
using AlraLio.ColorEnumerations;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.OutputGenerator;
using ATSIICore.CapricornPaperInfo;
using PressInterface;

namespace ATSII
{
    public interface IJobAttributeTypesAndTints
    {
        EAttributeType[] JobAttributeTypes { get; }
        int[] JobTintPercentages { get; }
        bool HasPaperPatch { get; }
        bool HasHueErrorCalculation { get; }
    }

    public interface IJobColorStripZoneInfo
    {
        /// <summary>
        /// All four lists have setters, so callers may replace a whole list rather than only edit
        /// its items.
        /// </summary>
        IList<float> FrontStartingZones { get; set; }
        IList<float> BackStartingZones { get; set; }
        IList<float> CurrentSideStartingZones { get; set; }
        IList<bool> RotatedStrips { get; set; }
        int ZoneCount { get; }
        double PressWidth { get; }
    }

    public interface IJobColorBarInformation : IJobColorStripZoneInfo
    {
        /// <summary>
        /// Takes a tier index and returns one definition; the plural method below returns the whole
        /// array for the current side.
        /// </summary>
        ColorBar.ColorBarDefinition GetCurrentSideJobColorBarDefinition(int iTierIndex);
        ColorBar.ColorBarDefinition[] GetCurrentSideJobColorBarDefinitions();
        InkWellsInterface JobInkWells { get; }
        ColorData CurrentSideJobPaper { get; }
        EIllumObs JobIllumObs { get; }
        EDensityStatus JobDensityStatus { get; }
        ECalSpaceType GetCalibrationSpaceType();
        bool IsCurrentSideColorbarMultiStrip();
        bool AreZonesSpecifiedForEachColorbarStripOnCurrentSide();
    }

    public interface IJobContainerLoader
    {
        bool LoadJob(Job job);
        /// <summary>
        /// This overload adds a nullable xyEnabled flag, which has three states (true, false and
        /// null), plus separate paper info for the front and back sides.
        /// </summary>
        bool LoadJob(Job job, bool? xyEnabled, ICapricornPaperInfoHolder paperInfoFront, ICapricornPaperInfoHolder paperInfoBack);
        void LoadSideOfPerfectingPress(bool bIsFront, bool bInitiatedByUser);
        void LoadEmptyJob();
    }

    public interface IJobCurrentSheetStateMode
    {
        ESheetState CurrentSheetStateMode { get; }
    }

    public interface IJobDefinitionParser
    {
        /// <summary>
        /// Returns a string-keyed dictionary of untyped values, so callers must cast each entry
        /// they read.
        /// </summary>
        Dictionary<string, object> Parse(IINIFile iniFile);
    }

    public interface IJobInkWellsContainer
    {
        InkWellsInterface JobInkWells { get; }
    }

    public interface IJobLoaded
    {
        /// <summary>
        /// JobLoadedDelegate handlers are registered through this add/remove method pair, while
        /// JobLoadedEvent and EmptyJobLoadedEvent are ordinary events.
        /// </summary>
        void AddJobLoadedDelegate(JobLoadedDelegate del);
        void RemoveJobLoadedDelegate(JobLoadedDelegate del);
        event GenericEventHandler JobLoadedEvent;
        event GenericEventHandler EmptyJobLoadedEvent;
    }

    public interface IJobMinusPaperInformation
    {
        bool MinusPaperJob { get; }
    }

    public interface IJobPressInfo
    {
        IPress JobPress { get; }
    }

    public interface IJobSetupController
    {
        void OnSheetInfoPanelClicked();
        void OnTargetsPanelClicked();
        void OnColorBarsPanelClicked();
        /// <summary>
        /// Only the job-info panel handler returns a bool; the other panel handlers return nothing.
        /// </summary>
        bool OnJobInfoPanelClicked();
        void OnPressAndInksPanelClicked();
    }

    public interface IJobSheetSideContainer
    {
        IJobSheetSide JobSheetSide { get; }
    }

    public interface IJobStatus
    {
        bool IsJobOverSheetLimit();
        bool IsCurrentSideOverSheetLimit();
    }

    public interface IJobTargetGetter
    {
        /// <summary>
        /// Both lookups take a front/back flag, color data and a name. The ink lookup also takes an
        /// ink well and a template color group, while the paper lookup takes a library name.
        /// </summary>
        TargetInk GetTargetInk(bool bFront, int inkWell, IList<ColorData> cd, string name, TemplateColorGroup tcg);
        TargetPaper GetTargetPaper(bool bFront, List<ColorData> cd, string name, string library);
    }

    public interface IEditableTargetsRules
    {
        bool AllowModifyTargets();
        IEditableTargetDeterminer CreateEditableTargetDeterminer();
        bool DisplayWideTolerances { get; }
    }

    public interface IInkWellKeysOnOffUpdater
    {
        void AddInkWellKeysOnOffUpdaterDelegate(InkWellKeysOnOffUpdaterDelegate del);
        void RemoveInkWellKeysOnOffUpdaterDelegate(InkWellKeysOnOffUpdaterDelegate del);
        void OnInkWellKeysOnOffChanged();
        /// <summary>
        /// Takes a sheet together with its index; ISheetKeyUpdater.UpdateSheet takes the same pair
        /// plus a zone-averages updater, a sheets data source and the job.
        /// </summary>
        void UpdateSheetOnKeysOnOffStatusChange(Sheet sheet, int iSheetIndex);
    }

    public interface ISheetKeyUpdater
    {
        void UpdateSheet(IZoneAveragesUpdater zoneAveragesUpdater, ISheetsDataSource sheetsDataSource, Job job, Sheet sheet, int iSheetIndex);
    }

    public interface ITVFHandlerContainer
    {
        TVFFileHandler GetTVFFileHandler();
    }

    public interface ITarTolsWrapperContainer
    {
        TarTolsWrapper GetTarTolsWrapper();
    }
}
