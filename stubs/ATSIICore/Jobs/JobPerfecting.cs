// Replacement for the maker's ATSIICore.Jobs.JobPerfecting, written from this program's calls.
using System.Collections.Generic;
using System.Linq;
using AlraLio.ColorEnumerations;
using ATSIICore.Inks;
using ATSIICore.Profiling;
using ATSIICore.TargetTolerance;
using ATSIICore.Targets;
using ATSIICore.WideTolerance;
using ATSII.WideTolerance;
using ColorBar;
using PressInterface;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// A job printed on both sides of the sheet in one pass: each side has its own ink wells,
    /// colour bars and their location, paper, targets, standard and wide tolerance factor.
    /// </summary>
    public class JobPerfecting : Job
    {
        /// <summary>
        /// For subclasses and mocks: an empty two-sided job.
        /// </summary>
        protected JobPerfecting()
            : base(true)
        {
        }

        public JobPerfecting(int iJobID, string strProjectName, AttributeTracker attributeTracker,
            InkWellsInterface inkWellsFront, InkWellsInterface inkWellsBack, PressSuperPerfected press, double dSheetLength,
            EDensityStatus densityStatus, EIllumObs illumObs, EDeltaECalculation deltaECalculation,
            bool bUseDensityOnlyWhenOKSheetNotSet, bool bReStateAllSheetsOnOK, bool bUsePaperBeforeFirstPatch,
            ColorBarDefinition colorBarFront, ColorBarDefinition colorBarBack,
            ColorBarDefinition colorBarFrontSecondTier, ColorBarDefinition colorBarBackSecondTier,
            InkWellKeyStatusTracker inkWellKeyStatusTrackerFront, InkWellKeyStatusTracker inkWellKeyStatusTrackerBack,
            TargetColor paperFront, TargetColor paperBack,
            double dLDeltaECMC, double dCDeltaECMC, double dLDeltaECIE94, double dCDeltaECIE94, double dKL, double dKC, double dKH,
            EVerbalColorType verbalColorType, double dCompensationFactorForDotGain, PressSheet pressSheet,
            Dictionary<TPatchSignature, TargetColor> targetColorMapFront, Dictionary<TPatchSignature, TargetColor> targetColorMapBack,
            int profilingTargetIndex, int profilingTargetIndexOnRevBasis,
            ToleranceFactor wideToleranceFactorFront, ToleranceFactor wideToleranceFactorBack,
            ProfilingTargetItem profilingTarget, ProfilingEnvironmentItem profilingEnvironment, ProfilingOptionsItem profilingOptions,
            bool bDensityOnlyJob, EStandardType standardTypeFront, EStandardType standardTypeBack,
            bool bVerifyAlignmentInProductionMode, bool bVerifyAlignmentInMakeReadyMode, ATS2IniFile ats2IniFile,
            ECalSpaceType calSpaceType, bool bIsG7SubstrateCompJob, bool bIsNetProfilerJob, EJobOriginType jobOriginType,
            DeviceMeasurementCondition colorimetricMeasurementCondition, DeviceMeasurementCondition densitometricMeasurementCondition)
            : base(iJobID, strProjectName, attributeTracker, inkWellsFront, inkWellsBack, press, dSheetLength, densityStatus,
                illumObs, deltaECalculation, bUseDensityOnlyWhenOKSheetNotSet, bReStateAllSheetsOnOK, bUsePaperBeforeFirstPatch,
                colorBarFront, colorBarBack, colorBarFrontSecondTier, colorBarBackSecondTier,
                inkWellKeyStatusTrackerFront, inkWellKeyStatusTrackerBack, paperFront, paperBack,
                dLDeltaECMC, dCDeltaECMC, dLDeltaECIE94, dCDeltaECIE94, dKL, dKC, dKH, verbalColorType,
                dCompensationFactorForDotGain, pressSheet, targetColorMapFront, targetColorMapBack,
                profilingTargetIndex, profilingTargetIndexOnRevBasis, wideToleranceFactorFront, wideToleranceFactorBack,
                profilingTarget, profilingEnvironment, profilingOptions, bDensityOnlyJob, standardTypeFront, standardTypeBack,
                bVerifyAlignmentInProductionMode, bVerifyAlignmentInMakeReadyMode, ats2IniFile, calSpaceType,
                bIsG7SubstrateCompJob, bIsNetProfilerJob, jobOriginType,
                colorimetricMeasurementCondition, densitometricMeasurementCondition)
        {
        }

        public virtual InkWellsInterface GetInkWellsInterfaceBack()
        {
            return GetInkWellsInterface(false);
        }

        public virtual void SetInkWellsInterface(InkWellsInterface inkWells, bool bFront)
        {
            GetSide(bFront).InkWells = inkWells;
        }

        public virtual ColorBarDefinition[] GetColorBarDefinitionsBack()
        {
            return GetColorBarDefinitions(false);
        }

        public virtual void SetColorBarDefinitions(ColorBarDefinition[] colorBars, bool bFront)
        {
            GetSide(bFront).ColorBars = colorBars;
        }

        public virtual bool IsTwoTieredColorBarBack()
        {
            return GetColorBarDefinitions(false).Count(colorBar => colorBar != null) > 1;
        }

        public virtual EColorbarLocation GetColorbarLocation(bool bFront)
        {
            return GetSide(bFront).ColorbarLocation;
        }

        public virtual EColorbarLocation GetBackSideColorBarLocation()
        {
            return GetColorbarLocation(false);
        }

        public virtual void SetBackSideColorBarLocation(EColorbarLocation location)
        {
            GetSide(false).ColorbarLocation = location;
        }

        public virtual bool GetXYManualEnabled(bool bFront)
        {
            return GetSide(bFront).XYManualEnabled;
        }

        public virtual void SetXYManualEnabled(bool bFront, bool bEnabled)
        {
            GetSide(bFront).XYManualEnabled = bEnabled;
            StoreXYManualEnabled(bFront, bEnabled);
        }

        public virtual void SetPaper(TargetColor paper, bool bFront)
        {
            GetSide(bFront).Paper = paper;
            GetSide(bFront).PaperColorData = null;
        }

        public virtual Dictionary<TPatchSignature, TargetColor> GetTargetColorMap(bool bFront)
        {
            return GetSide(bFront).TargetColorMap;
        }

        public virtual Dictionary<TPatchSignature, TargetColor> GetTargetColorMapBack()
        {
            return GetTargetColorMap(false);
        }

        public virtual EStandardType GetSideStandardType(bool bFront)
        {
            return GetSide(bFront).StandardType;
        }

        public virtual void SetSideStandardType(bool bFront, EStandardType standardType)
        {
            GetSide(bFront).StandardType = standardType;
        }

        public virtual IWideToleranceFactor GetWideToleranceFactor(bool bFront)
        {
            return GetSide(bFront).WideToleranceFactor;
        }

        public virtual IWideToleranceMode GetWideToleranceMode(bool bFront)
        {
            return GetSide(bFront).WideToleranceFactor;
        }
    }
}
