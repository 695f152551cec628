/*
 * Supports an ink-well editing dialog. It edits the top and bottom ink-well interfaces held by the
 * base class, keeps color bars in step when two wells swap inks, and loads library target colors
 * from a template color data source. Target colors built from handheld measurements are held per
 * ink well and sheet side until saving. Every edit to an ink-well interface is followed by
 * re-parsing the press and ink wells through the press ink-well utility. SaveResults updates color
 * bar definitions, writes the interfaces back to the job (both sides for a perfecting job),
 * updates side standard types, and passes change instructions and the held target colors to the
 * job updater.
 */
namespace ATSII
{
    using System;

    using System.Collections;

    using System.Collections.Generic;

    using System.Linq;

    using ATSIICore;

    using ATSIICore.ColorLibrary;

    using ATSIICore.Connection.Exact;

    using ATSIICore.Inks;

    using ATSIICore.JobUpdater;

    using ATSIICore.Jobs;

    using ATSIICore.Targets;

    using ATSII.Standards;

    using ColorBar;

    using global::Handheld;

    using PressInterface;

    using AlraLio;

    using AlraLio.ColorContainer;

    using AlraLio.ColorEnumerations;
    using ColorStructs = AlraLio.ColorEnumerations.ColorStructs;

    using AlraLio.Utility;

    public class DlgInkWellsBusinessLogic : JobSetupBusinessLogic, ILibrariesLogic
    {
        /// <summary>
        /// Measurement context that ExactUtility checks handheld data against in
        /// IsHandheldMeasurementValidForJob.
        /// </summary>
        private readonly IJobMeasurable _jobMeasurable;
        /// <summary>
        /// Palette ids the user may use; GetAvailableLibraries lists a color group only if its
        /// PLPaletteOID is null or appears in this list.
        /// </summary>
        private readonly IList<string> _validSubscriptions;

        /// <summary>
        /// Built in Init from the job's illuminant/observer, density status and application type;
        /// it stays null until Init runs, so library and target-color lookups made earlier would
        /// throw.
        /// </summary>
        private ColorDataSource _colorDataSourceTemplate = null;

        /// <summary>
        /// Keys are TInkWellNumberAndSheetSide values (well number plus side) and values are
        /// TargetColor instances, whatever the name says; SaveResults passes the values to the job
        /// updater. ResetJob creates or clears it, and the handheld methods below assume that has
        /// happened.
        /// </summary>
        protected Hashtable m_hshColorNameToTargetColorsToAdd;

        /// <summary>
        /// Compares the job's stored ink-well interface with the edited one to produce change
        /// instructions in DetermineInkWellChangeInstructions.
        /// </summary>
        private InkWellChangeInstructionGenerator m_inkWellChangeGenerator;


        public DlgInkWellsBusinessLogic(
            Job job,
            IJobUpdater updater,
            PnlPressInkWellsUtility pressInkWellsUtility,
            JobSideStandardTypeUpdater jobSideStandardTypeUpdater,
            IJobMeasurable jobMeasurable,
            IList<string> validSubscriptions)
            : base(job, updater, pressInkWellsUtility, jobSideStandardTypeUpdater)
        {
            // The job and the press and standard-type helpers go to the base class; only the
            // measurement context and subscriptions are kept here.
            _jobMeasurable = jobMeasurable;
            _validSubscriptions = validSubscriptions;
        }

        /// <summary>
        /// Leaves every field of this class null; only a derived type can call it.
        /// </summary>
        protected DlgInkWellsBusinessLogic()
        {
        }

        protected override void Init()
        {
            // The generator and template source are rebuilt on each Init call, replacing any
            // earlier instances.
            this.m_inkWellChangeGenerator = new InkWellChangeInstructionGenerator();
            this._colorDataSourceTemplate = new ColorDataSourceFactory().CreateTemplateColorDataSource(m_job.GetIllumOBS(), this.m_job.GetDensityStatus(), ApplicationOptions.ApplicationType);
        }

        public virtual string GetPressName()
        {
            return this.GetPress().GetPressName();
        }

        public virtual int GetNumberOfPrintingUnits(bool bFront)
        {
            // The count is simply the length of that side's color container array, so empty units
            // still count.
            IColorContainer[] aunits = this.GetIColorContainers(bFront);
            return aunits.Length;
        }


        public virtual bool IsCapricorn()
        {
            return ApplicationOptions.IsCapricorn();
        }

        public virtual bool IsSelectNewInkAllowed()
        {
            // Choosing a new ink is refused only for jobs whose origin is a duplicator; every
            // other origin allows it.
            return this.m_job.JobOriginType != EJobOriginType.EOT_Duplicator;
        }

        public virtual int GetInitialPrintingUnitNumber(bool bFront)
        {
            return this.GetStartInkWellNum(bFront);
        }

        #region Overriden Methods

        public override void ResetJob()
        {
            // The table is reused and cleared rather than replaced, so handheld colors from before
            // the reset never reach SaveResults.
            base.ResetJob();
            if (this.m_hshColorNameToTargetColorsToAdd == null)
            {
                this.m_hshColorNameToTargetColorsToAdd = new Hashtable();
            }
            else
            {
                this.m_hshColorNameToTargetColorsToAdd.Clear();
            }
        }

        #endregion
        #region Remove functions, could be refactored ot InkWellInterface

        public bool DeleteInkWell(int iInkToDelete, bool bIsTop)
        {
            // bIsTop selects the top or bottom interface; re-parsing happens only after a
            // successful removal, so a failed delete leaves the parsed state as it was.
            bool bSuccess = this.GetInkWellsInterface(bIsTop).RemoveInk(iInkToDelete);
            if (bSuccess)
            {
                m_pnlPressIWUtil.ParsePressAndInkWells(this.m_InkWellsInterfaceTop, this.m_InkWellsInterfaceBottom);
            }
            return bSuccess;
        }
        #endregion

        public override Press GetPress()
        {
            return this.m_job.Press;
        }

        public bool DoSwap(int iInkwellA, int iInkwellB, bool bTopInkwellsOfPress)
        {

            // The interface swap must succeed before color bars change; on failure both stay
            // untouched and false is returned.
            if (!this.DoMoveInkWell(iInkwellA, iInkwellB, bTopInkwellsOfPress))
            {
                return false;
            }
            //until this point, the list should be correct 

            this.DoSwapInColorBar(iInkwellA, iInkwellB, bTopInkwellsOfPress);

            return true;
        }

        private void DoSwapInColorBar(int iInkwellA, int iInkwellB, bool bTopInkwellsOfPress)
        {
            // The offset turns press well numbers into numbers relative to the side's first well:
            // with StartLocation 5 the offset is 4, so well 6 becomes 2.
            int iOffset = this.GetInkWellsInterface(bTopInkwellsOfPress).StartLocation - 1;
            DoSwapInColorBar(bTopInkwellsOfPress ? m_CBModifier : m_CBModifierBack, iInkwellA, iInkwellB, iOffset);
        }

        public virtual bool IsInkWellsForASideEmpty(bool bTopInkwellsOfPress)
        {
            // A side counts as empty when its interface reports no used inks at all.
            return this.GetInkWellsInterface(bTopInkwellsOfPress).GetAllUsedInks().Length == 0;
        }

        public virtual bool IsHandheldMeasurementValidForJob(IList<HandheldData> handheldDatas)
        {
            // Validation is delegated entirely to ExactUtility using the stored measurement
            // context.
            return ExactUtility.IsMeasurementDataValidForJob(handheldDatas, _jobMeasurable);
        }

        /// <summary>
        /// Swaps references in three steps using -1 as a temporary placeholder: A becomes -1, B
        /// becomes A, then -1 becomes B. For wells 2 and 3, references to 2 become -1, references
        /// to 3 become 2, and the placeholders become 3. Replacing B with A directly would merge
        /// both wells into one.
        /// </summary>
        private static void DoSwapInColorBar(ColorBarModifier modifier, int iInkwellA, int iInkwellB, int iOffset)
        {
            iInkwellA -= iOffset;
            iInkwellB -= iOffset;

            modifier.ReplaceInkwellInColorBarsWithNewInkwell(iInkwellA, -1);
            modifier.ReplaceInkwellInColorBarsWithNewInkwell(iInkwellB, iInkwellA);
            modifier.ReplaceInkwellInColorBarsWithNewInkwell(-1, iInkwellB);
        }

        private bool DoMoveInkWell(int iCurrentInkWellLocation, int iDesiredInkWellLocation, bool bIsTop)
        {
            // Despite the name this swaps the two wells' inks; the re-parse runs only on success.
            bool bSwapInk = this.GetInkWellsInterface(bIsTop).SwapInk(iCurrentInkWellLocation, iDesiredInkWellLocation);
            if (bSwapInk)
            {
                m_pnlPressIWUtil.ParsePressAndInkWells(this.m_InkWellsInterfaceTop, this.m_InkWellsInterfaceBottom);
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual IColorContainer GetInkDescriptor(int iInkWellNumber, bool bTop)
        {
            // The array index is the well number minus the side's start number: with start 5, well
            // 7 reads index 2. Numbers outside the side's range throw IndexOutOfRangeException.
            return this.GetIColorContainers(bTop)[iInkWellNumber - this.GetStartInkWellNum(bTop)];
        }

        #region ILibrariesLogic Members

        public TargetColor GetTargetColorFor(string currentColorGroupLibrary, string strColorName)
        {
            // The library name selects the color group and the color name the entry within it.
            return _colorDataSourceTemplate.LoadTargetColor(strColorName, currentColorGroupLibrary);
        }

        #endregion

        public virtual void UpdateInkWellWithTargetColor(int iInkWellNumber, bool bIsTop, TargetColor tc)
        {
            Ink ink = new Ink(tc);
            // The ink built from the target color replaces whatever that well held, and the press
            // is re-parsed so the dialog sees the change at once.
            this.GetInkWellsInterface(bIsTop).FillInk(ink, iInkWellNumber);
            m_pnlPressIWUtil.ParsePressAndInkWells(this.m_InkWellsInterfaceTop, this.m_InkWellsInterfaceBottom);
        }

        public virtual string[] GetAvailableLibraries()
        {
            // Groups without a palette id are always listed; palette-backed groups appear only
            // when subscribed.
            return
                _colorDataSourceTemplate.ListColorGroups().Where(m => m.PLPaletteOID == null || _validSubscriptions.Contains(m.PLPaletteOID)).Select(m => m.Name).
                    ToArray();
        }

        public virtual string[] GetAvailableNonPantoneLiveLibraries()
        {
            // Keeps only groups without a palette id, ignoring subscriptions entirely.
            return _colorDataSourceTemplate.ListColorGroups().Where(m => m.PLPaletteOID == null).Select(m => m.Name).ToArray();
        }

        #region ILibrariesLogic Members

        public IList<TargetColor> GetAvailableSolidInkColorContainersForCurrentLibrary(string strCurrentLibrary)
        {
            List<TargetColor> list = new List<TargetColor>();
            try
            {
                ArrayList inkNames = _colorDataSourceTemplate.ListInkNames(strCurrentLibrary);
                // Names are sorted before loading, so the result is in name order; each is loaded
                // and only SOLID colors are kept.
                inkNames.Sort();
                foreach (string inkName in inkNames)
                {
                    TargetColor tc = _colorDataSourceTemplate.LoadTargetColor(inkName, strCurrentLibrary);
                    if (tc.ColorType == EPatchType.SOLID)
                    {
                        list.Add(tc);
                    }
                }
                return list;
            }
            catch 
            {
                // Any failure while listing or loading discards the partial list and yields an
                // empty one.
                return new List<TargetColor>();
            }
        }

        #endregion

        public virtual bool IsMoveLeftEnabled(int iInkWellSelected, bool bIsTop)
        {
            // Left moves are allowed for every well above the side's first well.
            return iInkWellSelected > this.GetStartInkWellNum(bIsTop);
        }

        public virtual bool IsMoveRightEnabled(int iInkWellSelected, bool bIsTop)
        {
            // The last well is start + count - 1; with start 1 and 8 units, right moves are
            // allowed for wells 1 to 7.
            return iInkWellSelected < this.GetIColorContainers(bIsTop).Length + this.GetStartInkWellNum(bIsTop) - 1;
        }

        //ability to use measurement as reference - create handheld target color instance

        public virtual TargetColor OnNewMeasurement(
            IList<HandheldData> measuredDatas,
            int iInkWellNumber,
            bool bIsFront, 
            string targetColorName)
        {
            // The color is placed in a handheld library group named by ATSIIConstants and built
            // with the job's illuminant and density status; storing it replaces any earlier color
            // for the same well and side.
            TemplateColorGroup tmplLibHandheld = new TemplateColorGroup { Name = ATSIIConstants.GetHandheldLibraryName() };

            var color = 
                TargetColorUtility.CreateSolidFromHandheldData(
                    targetColorName,
                    tmplLibHandheld,
                    measuredDatas,
                    GetIllumOBS(),
                    GetDensityStatus());
            
            this.UpdateHandheldTargetColor(
                color, 
                iInkWellNumber, 
                bIsFront);
            return color;
        }

        public virtual TargetColor OnNewMeasurement(
            IList<ColorData> measuredColorDatas, 
            int iInkWellNumber, 
            bool bIsFront, 
            string targetColorName)
        {
            // Each measurement is rebuilt with the job's illuminant, density status and
            // calibration space, keeping its reflectances, density values and measurement
            // conditions. Missing reflectances pass null and missing density passes a newly
            // constructed density struct.
            List<ColorData> measuredDatas = new List<ColorData>();
            EIllumObs illuminant = GetIllumOBS();
            EDensityStatus density = GetDensityStatus();
            ECalSpaceType calSpace = GetCalibrationSpaceType();

            foreach (ColorData measuredColorData in measuredColorDatas)
            {
                double[] refls = measuredColorData.IsReflsAvailable() ? measuredColorData.GetRefls() : null;
                ColorStructs.DENSITYSTRUCT_NS density1 = measuredColorData.IsDensityAvailable() ? measuredColorData.GetDensity() : new ColorStructs.DENSITYSTRUCT_NS();

                ColorData newColorData = new ColorData(
                    refls,
                    density1.v,
                    density1.c,
                    density1.m,
                    density1.y,
                    illuminant,
                    density,
                    calSpace,
                    measuredColorData.ColorimetricMeasurementCondition,
                    measuredColorData.DensitometricMeasurementCondition);
                measuredDatas.Add(newColorData);
            }

            // Same handheld group as the other overload; the solid is stored under the well and
            // side like a handheld result.
            TemplateColorGroup tmplLibHandheld = new TemplateColorGroup { Name = ATSIIConstants.GetHandheldLibraryName() };
            TargetColor targetColor = TargetColor.CreateSolid(targetColorName, tmplLibHandheld, 0, null, measuredDatas);
            this.UpdateHandheldTargetColor(targetColor, iInkWellNumber, bIsFront);
            return targetColor;
        }

        protected virtual EIllumObs GetIllumOBS()
        {
            return this.m_job.GetIllumOBS();
        }

        protected virtual ECalSpaceType GetCalibrationSpaceType()
        {
            return this.m_job.GetCalibrationSpaceType();
        }

        public override EDensityStatus GetDensityStatus()
        {
            return this.m_job.GetDensityStatus();

        }

        /// <summary>
        /// Delete the target color from preservation
        /// </summary>
        /// <param name="iInkWellNumber"></param>
        /// <param name="bIsTop"></param>
        public void DeleteHandheldTargetColor(int iInkWellNumber, bool bIsTop)
        {
            // Hashtable.Remove does nothing when the key is absent, so deleting a well without a
            // handheld color is harmless; a newly built key finds the entry only through the key
            // type's equality.
            this.m_hshColorNameToTargetColorsToAdd.Remove(new TInkWellNumberAndSheetSide(iInkWellNumber, bIsTop));
        }

        private void UpdateHandheldTargetColor(TargetColor tc, int iInkWellNumber, bool bIsFront)
        {
            this.AddNewTargetColor(tc, iInkWellNumber, bIsFront);
        }

        public void AddNewTargetColor(TargetColor tc, int iInkWellNumber, bool bIsFront)
        {
            // Null is rejected so the values handed to the job updater hold only real colors.
            if (tc == null)
            {
                throw new ArgumentNullException("tc");
            }
            // The indexer overwrites an existing entry, so each well and side holds at most one
            // color.
            this.m_hshColorNameToTargetColorsToAdd[new TInkWellNumberAndSheetSide(iInkWellNumber, bIsFront)] = tc;
        }

        /// <summary>
        /// Swap the handheld target colors in m_hshColorNameToTargetColorsToAdd
        /// </summary>
        /// <param name="iInkWellUnitNumberA"></param>
        /// <param name="iInkWellUnitNumberB"></param>
        /// <param name="bIsFront"></param>
        public void SwapHandheldTargetColors(int iInkWellUnitNumberA, int iInkWellUnitNumberB, bool bIsFront)
        {
            TInkWellNumberAndSheetSide tinkWellNumFront = new TInkWellNumberAndSheetSide(iInkWellUnitNumberA, bIsFront);
            TInkWellNumberAndSheetSide tinkWellNum2Front = new TInkWellNumberAndSheetSide(iInkWellUnitNumberB, bIsFront);
            TargetColor tcFront = null;
            TargetColor tc2Front = null;
            // Both slots are read before anything changes: when both hold colors they trade
            // places, when only one does it moves to the other well, and when neither does nothing
            // happens.
            if (this.m_hshColorNameToTargetColorsToAdd.ContainsKey(tinkWellNumFront))
            {
                tcFront = (TargetColor)this.m_hshColorNameToTargetColorsToAdd[tinkWellNumFront];
            }
            if (this.m_hshColorNameToTargetColorsToAdd.ContainsKey(tinkWellNum2Front))
            {
                tc2Front = (TargetColor)this.m_hshColorNameToTargetColorsToAdd[tinkWellNum2Front];
            }
            if (tcFront != null && tc2Front != null)
            {
                // Both entries are removed before re-adding so no stale color stays under either
                // key.
                this.DeleteHandheldTargetColor(iInkWellUnitNumberA, bIsFront);
                this.DeleteHandheldTargetColor(iInkWellUnitNumberB, bIsFront);
                this.UpdateHandheldTargetColor(tcFront, iInkWellUnitNumberB, bIsFront);
                this.UpdateHandheldTargetColor(tc2Front, iInkWellUnitNumberA, bIsFront);
            }
            else if (tcFront != null)
            {
                this.DeleteHandheldTargetColor(iInkWellUnitNumberA, bIsFront);
                this.UpdateHandheldTargetColor(tcFront, iInkWellUnitNumberB, bIsFront);
            }
            else if (tc2Front != null)
            {
                this.DeleteHandheldTargetColor(iInkWellUnitNumberB, bIsFront);
                this.UpdateHandheldTargetColor(tc2Front, iInkWellUnitNumberA, bIsFront);
            }
        }

        /// <summary>
        /// Change the name of handheld target color to reflect the change
        /// </summary>
        /// <param name="bIsFront"></param>
        public void UpdateHandheldValue(bool bIsFront, int iInkWellUnitNumber)
        {
            TInkWellNumberAndSheetSide tinkWellNum = new TInkWellNumberAndSheetSide(iInkWellUnitNumber, bIsFront);
            // Only a well that already holds a handheld color is renamed; otherwise nothing
            // changes.
            if (this.m_hshColorNameToTargetColorsToAdd.ContainsKey(tinkWellNum))
            {
                TargetColor tc = (TargetColor)this.m_hshColorNameToTargetColorsToAdd[tinkWellNum];
                // The new name comes from the current name, the sheet side and the well number,
                // and the stored object is changed in place.
                tc.ColorName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(tc.ColorName, bIsFront, iInkWellUnitNumber);
            }
        }

        protected void AdjustInkWellsInterfacesForPress()
        {
            // Every top-interface well numbered above the press's unit count, up to 16, is
            // removed: a press with 6 units loses wells 7 to 16. The bottom interface is not
            // touched.
            int iPressPrintingUnits = this.GetPress().GetInkUnits();
            for (int i = 1; i <= 16; i++)
            {
                if (i > iPressPrintingUnits)
                {
                    this.m_InkWellsInterfaceTop.RemoveInk(i);
                }
            }
        }

        public bool IsPerfectedPress()
        {
            return Press.IsPerfectedPress(this.GetPress().GetPressType());
        }

        public virtual ArrayList DetermineInkWellChangeInstructions(bool bFront)
        {
            ArrayList alInkWellChangeInstructions = null;
            // A perfecting job compares each side separately; any other job produces instructions
            // only for the front and returns null for the back.
            JobPerfecting jobPerfect = this.m_job as JobPerfecting;
            if (jobPerfect != null)
            {
                //When we are dealing with perfecting,we should get the differources between old j and the new one by sheet side
                alInkWellChangeInstructions = this.m_inkWellChangeGenerator.Generate(jobPerfect.GetInkWellsInterface(bFront), this.GetInkWellsInterface(bFront));
            }
            else if (bFront)
            {
                alInkWellChangeInstructions = this.m_inkWellChangeGenerator.Generate(this.m_job.GetInkWellsInterface(), this.GetInkWellsInterface(true));
            }
            return alInkWellChangeInstructions;
        }

        public virtual void SaveResults(ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack)
        {
            // Color bar definitions are updated before the interfaces are written back to the job.
            this.UpdateColorBarDefinitions();
            //I should first update the job and will use the updates layouts to set the ink well interface...

            JobPerfecting jobPerfect = this.m_job as JobPerfecting;
            if (jobPerfect != null)
            {
                jobPerfect.SetInkWellsInterface(this.m_InkWellsInterfaceTop, true);
                jobPerfect.SetInkWellsInterface(this.m_InkWellsInterfaceBottom, false);
            }
            else
            {
                this.m_job.SetInkWellsInterface(this.m_InkWellsInterfaceTop);
            }
            
            // Side standard types are updated after the job holds the new interfaces; the updater
            // then receives both instruction lists and every held handheld color.
            this.UpdateJobSideStandardTypes();

            this.m_JobUpdater.UpdatePressAndInks(this.m_job, alInkWellChangeInstructionsFront, alInkWellChangeInstructionsBack, this.m_hshColorNameToTargetColorsToAdd.Values);
        }

        public virtual DeviceMeasurementCondition GetJobColorimetricMeasurementConditionIfChanged()
        {
            // Returns the job's current condition whether or not it changed; the same holds for
            // the densitometric variant below.
            return this.m_job.ColorimetricMeasurementCondition;
        }

        public virtual DeviceMeasurementCondition GetJobDensimetricMeasurementConditionIfChanged()
        {
            return this.m_job.DensitometricMeasurementCondition;
        }
    }
}
