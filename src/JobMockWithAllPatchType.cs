/*
 * Builds a Job with fixed settings. The public constructor creates an InkWellsMock and hands it to
 * a private constructor. That constructor forwards it to the Job base constructor together with
 * literal speeds, measurement modes, dot-gain factors and mock collaborators. Each sheet side gets
 * its own ColorBarDefinitionWithAllTypePatchMock. After the base constructor returns, the body
 * sets three protected fields directly.
 */
using System.Collections.Generic;
using ATSII;
using PressInterface;
using AlraLio.ColorEnumerations;
using ColorBar;
using ATSIICore.Targets;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Inks;
using AlraLio.Utility.IniFile;
using TargetTolerance = ATSIICore.TargetTolerance;

namespace ATSII
{
    public class JobMockWithAllPatchType : Job
    {
        #region Constructor
        protected const int NUM_INKWELLS = 6;

        /// <summary>
        /// Constructor
        /// </summary>
        public JobMockWithAllPatchType()
            : this(new InkWellsMock())
        {
        }

        /// <summary>
        /// Taking inkWells as a parameter lets one instance go both to the base as the job's ink
        /// wells and to the InkWellKeyStatusTracker built with 32, so the two share the same
        /// object; creating it inline in both places would give them separate ones. Target color
        /// and the three profiling items are passed as null.
        /// </summary>
        private JobMockWithAllPatchType(InkWellsInterface inkWells)
            : base(0, // id
                "JobMockWithAllPatchType", // name
                new AttributeTrackerMock(), // attributeTracker
                inkWells, // inkWells
                new PressMock(), // press
                960.0, // pressSpeed
                EDensityStatus.eDensityStatus_DIN16536, // densityStatus
                EIllumObs.eIllumObs_IllumAObsAuto, // illumObs
                EDeltaECalculation.eDeltaECalculationTwoDE, // deltaECalculation
                true, // bReplaceMask
                true, // bUseProfile
                false, // bRoundCoatingsForCurveFitting
                new ColorBarDefinitionWithAllTypePatchMock(), // sheetFront
                new ColorBarDefinitionWithAllTypePatchMock(), // sheetBack
                new InkWellKeyStatusTracker(32, inkWells), // IKRStatus
                null, // targetColor
                2.0, // dotgainKfactorHighlight,
                1.0, // dotgainKfactorShadow,
                2.0, // dotgainKfactorHighlightC,
                1.0, // dotgainKfactorShadowC,
                2.0, // dotgainKfactorHighlightMY,
                1.0, // dotgainKfactorShadowMY,
                1.0, // ParaDotgainKfactor,
                EVerbalColorType.eVCT_CMYKVerbalColor, // verbalColorType
                1.0, // verbalColor10xFactor
                new PressSheet(), // PressSheet
                new Dictionary<TPatchSignature, TargetColor>(), //SubstituteData
                (int)ESheetSide.eSheetFront, //actingSide
                new TargetTolerance.ToleranceFactor(1.0),
                null, //profilingTargetItem
                null, //profilingEnvironmentItem
                null, //profilingOptionsItem
                false, //verifyNonColorbarTargets
                EStandardType.eGRACoL2006_Coated1v2, //otherStandardType
                true, //useCxF
                true, //isUserCreated
                new ATS2IniFile(new TestingINIFileFactory()),
                ECalSpaceType.eCalSpace_HSB,
                false, // bUseTwoSetsOfCalibrationValues
                false, // autoCalibrate
                EJobOriginType.JOB_ORIGIN_NORMAL, // sourceJob
                DeviceMeasurementCondition.eDMCMStatusNone, // OriginalDeviceMeasurementCondition
                DeviceMeasurementCondition.eDMCMStatusNone, // OriginalCalibrationMeasurementCondition
                false, // IncludePressSheetForTargetAsTargetVariant
                "" //sheetSizeEntry
                )
        {
            // Runs after the base constructor, so this assignment replaces whatever it set; the
            // value equals the density status already passed to it above.
            m_densityStatus = EDensityStatus.eDensityStatus_DIN16536;
            // The home view starts on the process cyan attribute, and minus-paper is switched off.
            m_homeViewAttributeType = EAttributeType.eAT_ProcessCyan;
            m_bMinusPaper = false;
        }
        #endregion
    }
}
