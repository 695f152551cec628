/*
 * Holds the editing state for one job's targets and tolerances and links the job, the selected
 * colour bar patch and the logic object that persists results. A caller first builds a patch
 * segment for one ink well with SetTargetSelectionSegment, then picks a patch with
 * SetSelectedIndex. GetSelectedTarget then returns either an edited target buffered in the
 * per-side modified maps or a new one built from the job's stored data. Edits are buffered through
 * StoreModifiedTarget and WideToleranceFactorModified and written back in one pass by
 * StoreAllModifiedTargetsAndModifiedWideTolerances. SetG7Tolerances separately rewrites DE76 and
 * gray balance tolerances from the G7 ini file and then reloads the job.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.JobUpdater;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ATSIICore.WideTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using EAttributeType = ATSIICore.EAttributeType;
using EDensityResponse = AlraLio.ColorEnumerations.EDensityResponse;

namespace ATSII.TarTols.Data
{
    /// <summary>
    /// Each instance is bound to one job for its lifetime, while the selection fields below change
    /// between calls and are shared by most methods, so the call order SetTargetSelectionSegment,
    /// SetSelectedIndex, GetSelectedTarget matters. All public members except SetG7Tolerances are
    /// virtual, so a subclass can replace any of them.
    /// </summary>
    public class TarTolsModel
    {
        /// <summary>
        /// The job that all reads and writes go to. Side-specific calls cast it to JobPerfecting
        /// whenever IsPerfecting() reports true, and otherwise use the single-sided members.
        /// </summary>
        private readonly Job m_job;
        /// <summary>
        /// The patch list for the ink well chosen by SetTargetSelectionSegment. It is null until
        /// that call, and GetColorBarSegment throws while it is null, so every selection lookup
        /// depends on that call having run.
        /// </summary>
        private ColorBarSegment m_cbSegment;
        /// <summary>
        /// Orders the patch signature keys before patches are numbered, so patch numbers follow
        /// this comparer's order rather than the dictionary's enumeration order.
        /// </summary>
        private readonly ComparerTPatchSignature m_comparer;
        /// <summary>
        /// Tint percents of the IsoPaperGray signatures found for the current ink well. Each
        /// SetTargetSelectionSegment call rebuilds this array, and it is passed to ink tint targets
        /// when they are created.
        /// </summary>
        private int[] m_arrTintPercents;
        private readonly IJobUpdater m_jobUpdater;
        private readonly ITargetFactory targetFactory;
        private readonly IWideToleranceMVPBuilder wideToleranceMVPBuilder;
        private readonly IToleranceFactorFactory toleranceFactorFactory;
        private readonly ITarTolsLogic tarTolsLogic;
        private readonly IEditableTargetsRules m_editableTargetsRules;
        /// <summary>
        /// Used only to show the error box when the G7 ini file reports errors.
        /// </summary>
        private GenericGUI.Shower _shower = null;
        /// <summary>
        /// Target colour of the selected patch. It is cleared on each segment reset and must be set
        /// again by SetSelectedIndex before CreateTargetFromJob can run.
        /// </summary>
        private TargetColor m_selectedTargetColor;
        /// <summary>
        /// true selects the front side. It decides which modified map, print contrast, paper colour
        /// and patch map the selection methods use.
        /// </summary>
        private bool m_bSelectedSide;
        /// <summary>
        /// Index into the segment's patches. It is -1 after a reset, and the last valid index
        /// always denotes the paper patch appended at the end of the segment.
        /// </summary>
        private int m_iSelectedColorBarSegmentIndex;
        /// <summary>
        /// Edited targets waiting to be saved, keyed by patch signature, one map per side. A second
        /// edit of the same patch replaces the first entry.
        /// </summary>
        private readonly Dictionary<TPatchSignature, Target> modifiedTpsToTargetMapFront;
        private readonly Dictionary<TPatchSignature, Target> modifiedTpsToTargetMapBack;
        /// <summary>
        /// Raised by WideToleranceFactorModified and cleared once the factors have been written
        /// back to the job during a save.
        /// </summary>
        private bool m_wideToleranceFactorModified;
        /// <summary>
        /// Front and back factor objects created by InitWideTolerances. The back one is never
        /// assigned for a job that is not perfecting, and only the front one is read for such a
        /// job.
        /// </summary>
        private IWideToleranceFactor m_wideToleranceFactorFront;
        private IWideToleranceFactor m_wideToleranceFactorBack;

        /// <summary>
        /// Convenience constructor that supplies default TargetFactory, WideToleranceMVPBuilder and
        /// ToleranceFactorFactory instances and forwards everything else unchanged.
        /// </summary>
        public TarTolsModel(Job job, IJobUpdater jobUpdater, ITarTolsLogic tarTolsLogic, IEditableTargetsRules editableTargetsRules, GenericGUI.Shower shower):
            this(job, jobUpdater, new TargetFactory(), new WideToleranceMVPBuilder(), new ToleranceFactorFactory(), tarTolsLogic, editableTargetsRules, shower)
        {
        }

        /// <summary>
        /// Only job and jobUpdater are checked for null. The other collaborators are stored as
        /// given and are first touched later, for example tarTolsLogic when a save runs or the
        /// factories when a target is created.
        /// </summary>
        public TarTolsModel(Job job, IJobUpdater jobUpdater, ITargetFactory targetFactory, IWideToleranceMVPBuilder wideToleranceMVPBuilder, IToleranceFactorFactory toleranceFactorFactory, ITarTolsLogic tarTolsLogic, IEditableTargetsRules editableTargetsRules, GenericGUI.Shower shower)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }
            if (jobUpdater == null)
            {
                throw new ArgumentNullException("jobUpdater");
            }
            _shower = shower;
            m_job = job;
            m_comparer = new ComparerTPatchSignature();
            m_jobUpdater = jobUpdater;
            this.targetFactory = targetFactory;
            this.wideToleranceMVPBuilder = wideToleranceMVPBuilder;
            this.toleranceFactorFactory = toleranceFactorFactory;
            this.tarTolsLogic = tarTolsLogic;
            m_editableTargetsRules = editableTargetsRules;
            // Both maps start empty, so HasFrontSideTarTolsBeenModified and
            // HasBackSideTarTolsBeenModified stay false until StoreModifiedTarget adds an entry.
            modifiedTpsToTargetMapFront = new Dictionary<TPatchSignature, Target>();
            modifiedTpsToTargetMapBack = new Dictionary<TPatchSignature, Target>();
            m_wideToleranceFactorModified = false;
        }

        /// <summary>
        /// Leaves every field at its default value, including the job and both maps. Any inherited
        /// member that touches this state throws a NullReferenceException unless the subclass
        /// overrides it.
        /// </summary>
        protected TarTolsModel()
        {
        }

        public virtual bool IsPerfectingJob()
        {
            return m_job.IsPerfecting();
        }

        /// <summary>
        /// A perfecting job answers for either side through JobPerfecting. A single-sided job
        /// answers for the front and throws a localized "Job is not perfecting" error for the back.
        /// </summary>
        public virtual int GetStartInkWellLocation(bool bFront)
        {
            if (IsPerfectingJob())
            {
                return ((JobPerfecting) m_job).GetInkWellsInterface(bFront).StartLocation;
            }

            if (bFront)
            {
                return m_job.GetInkWellsInterface().StartLocation;
            }

            throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                .GetString("Job is not perfecting"));
        }

        /// <summary>
        /// Prefers an edited target buffered for the selected patch, so reselecting a patch shows
        /// its unsaved edits. Only when no edit exists is a target rebuilt from the job, which
        /// needs SetSelectedIndex to have set the target colour.
        /// </summary>
        public virtual Target GetSelectedTarget()
        {
            var target = GetTargetFromModifiedList();
            if (target == null)
            {
                target = CreateTargetFromJob();
            }

            return target;
        }

        /// <summary>
        /// Writes buffered edits for both sides, then the wide tolerance factors. The UI and CLF
        /// refresh runs only when something was pending.
        /// </summary>
        public virtual void StoreAllModifiedTargetsAndModifiedWideTolerances()
        {
            // Captured before storing because the wide tolerance flag is cleared further down.
            // Without this snapshot, a save that only changed the factors would skip the refresh.
            bool somethingToSave = m_wideToleranceFactorModified || modifiedTpsToTargetMapFront.Count > 0 ||
                                   modifiedTpsToTargetMapBack.Count > 0;
                                   
            // Front is stored before back. Each map is passed with its own side flag so that
            // tarTolsLogic writes the values to the matching side.
            StoreAllModifiedTargetsForSide(modifiedTpsToTargetMapFront, true);
            StoreAllModifiedTargetsForSide(modifiedTpsToTargetMapBack, false);

            if (m_wideToleranceFactorModified)
            {
                // Reads the factor objects created by InitWideTolerances, so that method must have
                // run before a factor change is saved.
                UpdateWideToleranceFactors();
                m_wideToleranceFactorModified = false;
            }

            if(somethingToSave)
            {
                // These four calls run once per save, not once per target, so any number of edits
                // leads to a single refresh.
                tarTolsLogic.UpdateTargetsToolBar();
                tarTolsLogic.ResetSideForTVF(SelectedSheetSide);
                tarTolsLogic.UpdateUIGraphs();
                tarTolsLogic.WriteCLFFile();
            }
        }

        /// <summary>
        /// Pushes every valid attribute of every buffered target for one side to tarTolsLogic.
        /// After that, the specific key targets for the target's colour name and group are cleared.
        /// </summary>
        private void StoreAllModifiedTargetsForSide(
            IDictionary<TPatchSignature, Target> modifiedTpsToTargetMap, bool updateFrontSide)
        {
            // Fetched lazily on the first target. An empty map therefore makes no lookups and
            // cannot reach the back-side exception that GetValidPrintContrast raises for a
            // single-sided job.
            IValidPrintContrast validPrintContrast = null;
            EStandardType jobStandardType = 0;
            foreach (Target target in modifiedTpsToTargetMap.Values)
            {
                if (validPrintContrast == null)
                {
                    validPrintContrast = GetValidPrintContrast();
                    jobStandardType = GetJobStandardTypeForSheetSide();
                }

                foreach (TargetColor tgtClr in target.GetTargetColors())
                {
                    // Only attributes valid for this print contrast and standard type are written.
                    // The stored value is the list the target holds for that colour and attribute.
                    foreach (EAttributeType eAttr in tgtClr.GetValidAttributeTypes(validPrintContrast, jobStandardType))
                    {
                        tarTolsLogic.StoreTarTolAndUpdateJob(tgtClr.ColorName, tgtClr.ColorGroupName, eAttr, updateFrontSide,
                            target[tgtClr, eAttr]);
                    }
                }
                // Runs once per target, after all of its colours and attributes have been stored.
                tarTolsLogic.ClearSpecificKeyTargets(target.TargetColor.ColorName, target.TargetColor.ColorGroupName);
            }
        }

        /// <summary>
        /// Keys the edit by the currently selected patch on the currently selected side. Storing
        /// again for the same patch overwrites the earlier edit instead of adding a second one.
        /// </summary>
        public virtual void StoreModifiedTarget(Target modifiedTarget)
        {
            GetModifiedTpsToTargetMapForCurrentSide()[GetSelectedTPatchSignature()] = modifiedTarget;
        }

        /// <summary>
        /// Chooses the buffer by the selected side, so StoreModifiedTarget and
        /// GetTargetFromModifiedList always work on the same map.
        /// </summary>
        private Dictionary<TPatchSignature, Target> GetModifiedTpsToTargetMapForCurrentSide()
        {
            if (m_bSelectedSide)
            {
                return modifiedTpsToTargetMapFront;
            }

            return modifiedTpsToTargetMapBack;
        }

        public virtual bool HasFrontSideTarTolsBeenModified
        {
            get { return modifiedTpsToTargetMapFront.Keys.Count > 0; }
        }

        public virtual bool HasBackSideTarTolsBeenModified
        {
            get { return modifiedTpsToTargetMapBack.Keys.Count > 0; }
        }

        public virtual TarTolsWrapper GetTarTolsWrapperFromJob()
        {
            return m_job.GetTarTolsWrapper();
        }

        private bool SelectedSheetSide
        {
            get { return m_bSelectedSide; }
        }

        /// <summary>
        /// Reads the job's own current sheet side. This is independent of the side selected in this
        /// model through SetTargetSelectionSegment.
        /// </summary>
        public virtual bool SheetFront
        {
            get { return m_job.IsSheetFront(); }
        }

        public virtual bool DisplayWideTolerances
        {
            // Delegated to the editable targets rules passed in at construction.
            get { return m_editableTargetsRules.DisplayWideTolerances; }
        }

        public virtual DeviceMeasurementCondition ColorimetricMeasurementCondition
        {
            get { return m_job.ColorimetricMeasurementCondition; }
        }

        public virtual DeviceMeasurementCondition DensitometricMeasurementCondition
        {
            get { return m_job.DensitometricMeasurementCondition; }
        }

        /// <summary>
        /// A single-sided job returns its current side's standard type regardless of the selected
        /// side. A perfecting job returns the standard type of the selected side.
        /// </summary>
        public virtual EStandardType GetJobStandardTypeForSheetSide()
        {
            if (!IsPerfectingJob())
            {
                return m_job.CurrentSideStandardType;
            }

            return ((JobPerfecting) m_job).GetSideStandardType(SelectedSheetSide);
        }

        /// <summary>
        /// Uses the same side dispatch as the other side getters, but it is driven by the selected
        /// side rather than a parameter. Selecting the back side of a single-sided job makes this
        /// throw.
        /// </summary>
        public virtual IValidPrintContrast GetValidPrintContrast()
        {
            IValidPrintContrast validPrintContrast;
            if (SelectedSheetSide)
            {
                if (!IsPerfectingJob())
                {
                    validPrintContrast = m_job.GetValidPrintContrast();
                }
                else
                {
                    validPrintContrast = ((JobPerfecting) m_job).GetValidPrintContrast(true);
                }
            }
            else
            {
                if (!IsPerfectingJob())
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                        .GetString("Job is not perfecting"));
                }

                validPrintContrast = ((JobPerfecting) m_job).GetValidPrintContrast(false);
            }

            return validPrintContrast;
        }

        /// <summary>
        /// Looks the selected signature up in the selected side's map. A null result means the
        /// patch has no buffered edit.
        /// </summary>
        private Target GetTargetFromModifiedList()
        {
            var tps = GetSelectedTPatchSignature();
            if (GetModifiedTpsToTargetMapForCurrentSide().ContainsKey(tps))
            {
                return GetModifiedTpsToTargetMapForCurrentSide()[tps];
            }

            return null;
        }

        /// <summary>
        /// Depends on SetTargetSelectionSegment for the segment and on SetSelectedIndex for the
        /// index.
        /// </summary>
        private TPatchSignature GetSelectedTPatchSignature()
        {
            return ((Patch) GetColorBarSegment().Patches[m_iSelectedColorBarSegmentIndex]).GetTPatchSignature();
        }

        /// <summary>
        /// Chooses the factory method by the selected colour's patch type. Only ink tints also
        /// receive the tint percents and the print contrast. Each branch then fills the new target
        /// from the job's stored tolerances. Any type not listed, such as IsoPaperGray, throws with
        /// the type in the message.
        /// </summary>
        private Target CreateTargetFromJob()
        {
            Target target;
            var targetColor = GetSelectedTargetColor();
            switch (targetColor.ColorType)
            {
                case (EPatchType.IsoInkTint):
                    // GetTintPercents returns the array from the last SetTargetSelectionSegment
                    // call, so the tints belong to the ink well chosen there.
                    target = targetFactory.CreateTargetInk(targetColor, GetTintPercents(), GetDeltaECalculation(),
                        GetValidPrintContrast());
                    AddAttributesToTarget(target);
                    break;
                case (EPatchType.IsoOverprint):
                    target = targetFactory.CreateTargetOverprint(targetColor, GetDeltaECalculation());
                    AddAttributesToTarget(target);
                    break;
                case (EPatchType.IsoExtraOverprint):
                    target = targetFactory.CreateTarget3ColorOverprint(targetColor, GetDeltaECalculation());
                    AddAttributesToTarget(target);
                    break;
                case (EPatchType.IsoGrayBalance):
                    target = targetFactory.CreateTargetGrayBalance(targetColor, GetDeltaECalculation());
                    AddAttributesToTarget(target);
                    break;
                case (EPatchType.Paper):
                    target = targetFactory.CreateTargetPaper(targetColor, GetDeltaECalculation());
                    AddAttributesToTarget(target);
                    break;
                default:
                    throw new ApplicationException(string.Format("Invalid Color Type [{0}]", targetColor.ColorType));
            }

            return target;
        }

        /// <summary>
        /// Fills each valid colour-and-attribute slot of the new target from the job's
        /// TarTolsWrapper for the selected side. The print contrast and standard type are fetched
        /// once, on the first colour.
        /// </summary>
        private void AddAttributesToTarget(Target target)
        {
            var targetColors = target.GetTargetColors();
            IValidPrintContrast validPrintContrast = null;
            EStandardType jobStandardType = 0;
            foreach (var targetColor in targetColors)
            {
                if (validPrintContrast == null)
                {
                    validPrintContrast = GetValidPrintContrast();
                    jobStandardType = GetJobStandardTypeForSheetSide();
                }

                foreach (var attributeType in targetColor.GetValidAttributeTypes(validPrintContrast, jobStandardType))
                {
                    // The entry is looked up by colour name and attribute on the selected side.
                    target[targetColor, attributeType] = GetTarTolData(targetColor.ColorName, attributeType);
                }
            }
        }

        /// <summary>
        /// Front works for both job kinds. Back requires a perfecting job and otherwise throws the
        /// localized "Job is not perfecting" error.
        /// </summary>
        public virtual InkWellsInterface GetInkWells(bool bFront)
        {
            InkWellsInterface inkWellInterface;
            if (bFront)
            {
                if (!IsPerfectingJob())
                {
                    inkWellInterface = m_job.GetInkWellsInterface();
                }
                else
                {
                    inkWellInterface = ((JobPerfecting) m_job).GetInkWellsInterface(true);
                }
            }
            else
            {
                if (!IsPerfectingJob())
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                        .GetString("Job is not perfecting"));
                }

                inkWellInterface = ((JobPerfecting) m_job).GetInkWellsInterface(false);
            }

            return inkWellInterface;
        }

        /// <summary>
        /// This getter and the two below pass straight through to the job and take no side into
        /// account.
        /// </summary>
        public virtual EIllumObs GetEIllumOBS()
        {
            return m_job.GetIllumOBS();
        }

        public virtual ECalSpaceType GetCalSpaceType()
        {
            return m_job.GetCalibrationSpaceType();
        }

        public virtual EDensityStatus GetEDensityStatus()
        {
            return m_job.GetDensityStatus();
        }

        /// <summary>
        /// Unlike the other side getters, both branches call GetPaper on the base job type. The
        /// perfecting check only decides between the parameterless overload and the side overload.
        /// </summary>
        public virtual TargetColor GetPaperColor(bool bFront)
        {
            TargetColor targetColor;
            if (bFront)
            {
                if (!IsPerfectingJob())
                {
                    targetColor = m_job.GetPaper();
                }
                else
                {
                    targetColor = m_job.GetPaper(true);
                }
            }
            else
            {
                if (!IsPerfectingJob())
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                        .GetString("Job is not perfecting"));
                }

                targetColor = m_job.GetPaper(false);
            }

            return targetColor;
        }

        /// <summary>
        /// Throws until SetTargetSelectionSegment has created a segment.
        /// </summary>
        public virtual ColorBarSegment GetColorBarSegment()
        {
            if (m_cbSegment == null)
            {
                throw new ApplicationException("Color Bar Segment was not yet set");
            }

            return m_cbSegment;
        }

        /// <summary>
        /// Starts a fresh selection with a new empty segment, no target colour, the given side and
        /// no selected index. Buffered edits in the modified maps are kept.
        /// </summary>
        private void ResetColorBarSegmentItems(bool bFront)
        {
            m_cbSegment = new ColorBarSegment();
            m_selectedTargetColor = null;
            m_bSelectedSide = bFront;
            m_iSelectedColorBarSegmentIndex = -1;
        }

        /// <summary>
        /// Maps each patch signature of the chosen side to its target colour.
        /// SetTargetSelectionSegment builds patches from it and SetSelectedIndex looks them up in
        /// it again, so both calls rely on the same table.
        /// </summary>
        public virtual Dictionary<TPatchSignature, TargetColor> GetTpsToTargetColorTable(bool bFront)
        {
            Dictionary<TPatchSignature, TargetColor> tpsToTargetColor;
            if (bFront)
            {
                if (!IsPerfectingJob())
                {
                    tpsToTargetColor = m_job.GetTargetColorMap();
                }
                else
                {
                    tpsToTargetColor = ((JobPerfecting) m_job).GetTargetColorMap(true);
                }
            }
            else
            {
                if (!IsPerfectingJob())
                {
                    throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                        .GetString("Job is not perfecting"));
                }

                tpsToTargetColor = ((JobPerfecting) m_job).GetTargetColorMap(false);
            }

            return tpsToTargetColor;
        }

        /// <summary>
        /// Builds the patch list for one ink well. Signatures are sorted, and those whose first,
        /// second or third ink well equals the number are kept. IsoPaperGray ones contribute only
        /// their first tint percent, and the rest become numbered patches. For example, with sorted
        /// keys A (tint on well 3), B (IsoPaperGray on well 3, tint 50) and C (well 4), well 3
        /// gives A as patch 1, paper as patch 2 and tints [50].
        /// </summary>
        public virtual void SetTargetSelectionSegment(int iInkWellNumber, bool bFront)
        {
            // The reset comes first, so the side is set and the old selection can never point into
            // the new segment.
            ResetColorBarSegmentItems(bFront);
            var hashTpsToTColor = GetTpsToTargetColorTable(bFront);
            var sortedList = new ArrayList(hashTpsToTColor.Keys);
            var arrTintPercents = new ArrayList();
            // Sorting with the comparer makes patch numbering the same on every call with the same
            // table.
            sortedList.Sort(m_comparer);
            var patchNumber = 1;
            foreach (TPatchSignature tps in sortedList)
            {
                if ((tps.IInkWell1 == iInkWellNumber) || (tps.IInkWell2 == iInkWellNumber) ||
                    (tps.IInkWell3 == iInkWellNumber))
                {
                    // IsoPaperGray signatures never become patches. They only supply tint percents
                    // for later ink tint targets.
                    if (tps.PatchType == EPatchType.IsoPaperGray)
                    {
                        arrTintPercents.Add(tps.ITintPercent1);
                    }
                    else
                    {
                        m_cbSegment.Add(Patch.CreatePatch(tps, 5d, 5d, true,
                            patchNumber++));
                    }
                }
            }

            // The paper patch is added even when no signature matched. The segment therefore
            // always has at least one patch, and its last index always means paper.
            m_cbSegment.Add(Patch.CreatePaper(5d, 5d, true, patchNumber));

            // Converted to a plain array that stays in place until the next segment is built.
            m_arrTintPercents = (int[]) arrTintPercents.ToArray(typeof(int));
        }

        private int[] GetTintPercents()
        {
            return m_arrTintPercents;
        }

        /// <summary>
        /// Stores the index first so later signature lookups use it. The last index selects the
        /// side's paper colour, and any other index looks up its patch's signature in the side's
        /// patch map. For example, with patches A and paper, Count is 2, index 1 selects paper and
        /// index 0 selects A's colour.
        /// </summary>
        public virtual void SetSelectedIndex(int iSelectedIndex)
        {
            m_iSelectedColorBarSegmentIndex = iSelectedIndex;

            if (iSelectedIndex == GetColorBarSegment().Count - 1)
            {
                SetSelectedTargetColor(GetPaperColor(SelectedSheetSide), SelectedSheetSide);
                return;
            }

            // SetSelectedTargetColor throws if the table holds a null colour for this signature,
            // leaving side and colour unchanged.
            SetSelectedTargetColor(
                GetTpsToTargetColorTable(SelectedSheetSide)[
                    ((Patch) GetColorBarSegment().Patches[iSelectedIndex]).GetTPatchSignature()], SelectedSheetSide);
        }


        //G7 implementation for Press Tool
        public void SetG7Tolerances()
        {
            // When the ini file reports errors, a message is shown but the method carries on and
            // still reads its values.
            if (ATSIIAppsHelper.GetG7TolerancesIniFile().ErrorsInIniFile())
            {
                _shower.PopupErrorMessageBox(PressToolStrings.G7IniFileCustomImportError, "");
            }

            IEnumerator<KeyValuePair<TPatchSignature, TargetColor>> tpsToTargetColorTable =
                GetTpsToTargetColorTable(SelectedSheetSide).GetEnumerator();
            // The same wrapper is read and updated in place for every signature. Each update is
            // also pushed through tarTolsLogic, so the wrapper and the stored job data receive the
            // same numbers.
            TarTolsWrapper tarTolsWrapper = GetTarTolsWrapperFromJob();

            while (tpsToTargetColorTable.MoveNext())
            {
                // For ink tints the density response picks which solid value is used. The four
                // checks below compare one value for equality, so at most one of them applies to a
                // colour.
                if (tpsToTargetColorTable.Current.Key.PatchType == EPatchType.IsoInkTint)
                {
                    if (tpsToTargetColorTable.Current.Value.DensityResponse == EDensityResponse.Cyan)
                    {
                        // Each block follows one pattern. It reads the existing target through
                        // GetTarget(1, condition), updates the wrapper with that target, half the
                        // configured value and then the full value, and stores a one-element
                        // TarTolData list with the same numbers. For example, a configured value
                        // of 4 gives 2 and 4. Colours without a DE76 entry are skipped.
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.DE76, target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE(), SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dEtol16 = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetCyanSolidDE(), target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dEtol16list = new List<TarTolData>();
                            dEtol16list.Add(dEtol16);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                                SelectedSheetSide, dEtol16list);
                        }
                    }

                    // Same pattern as the cyan block, using the magenta solid value from the ini
                    // file.
                    if (tpsToTargetColorTable.Current.Value.DensityResponse == EDensityResponse.Magenta)
                    {
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.DE76, target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE(), SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dEtol16 = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetMagentaSolidDE(), target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dEtol16list = new List<TarTolData>();
                            dEtol16list.Add(dEtol16);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                                SelectedSheetSide, dEtol16list);
                        }
                    }

                    // Same pattern, using the yellow solid value.
                    if (tpsToTargetColorTable.Current.Value.DensityResponse == EDensityResponse.Yellow)
                    {
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.DE76, target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE(), SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dEtol16 = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetYellowSolidDE(), target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dEtol16list = new List<TarTolData>();
                            dEtol16list.Add(dEtol16);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                                SelectedSheetSide, dEtol16list);
                        }
                    }

                    // Same pattern, using the black solid value.
                    if (tpsToTargetColorTable.Current.Value.DensityResponse == EDensityResponse.Black)
                    {
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.DE76, target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE(), SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dEtol16 = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE() * 0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetBlackSolidDE(), target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dEtol16list = new List<TarTolData>();
                            dEtol16list.Add(dEtol16);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                                SelectedSheetSide, dEtol16list);
                        }
                    }
                }

                // All two-colour overprints share one ini value, whatever their colours. Only
                // existing DE76 entries are updated.
                if (tpsToTargetColorTable.Current.Key.PatchType == EPatchType.IsoOverprint)
                {
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.DE76, target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE() * 0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE(), SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dEtol16 = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE() * 0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetTwoColorOverprintsDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dEtol16list = new List<TarTolData>();
                        dEtol16list.Add(dEtol16);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                            SelectedSheetSide, dEtol16list);
                    }
                }

                // Paper uses its own ini value. Paper without an existing DE76 entry is left
                // untouched, unlike the weighted gray balance attributes below, which are created
                // when absent.
                if (tpsToTargetColorTable.Current.Key.PatchType == EPatchType.Paper)
                {
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName, EAttributeType.DE76)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.DE76, target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE() * 0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE(), SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dEtol16 = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE() * 0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetPaperDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dEtol16list = new List<TarTolData>();
                        dEtol16list.Add(dEtol16);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName, EAttributeType.DE76,
                            SelectedSheetSide, dEtol16list);
                    }
                }

                // Gray balance patches get a computed CMY delta L average, which is updated only
                // if it already exists. They also get four weighted attributes, each created with
                // target 0 when it is missing.
                if (tpsToTargetColorTable.Current.Key.PatchType == EPatchType.IsoGrayBalance)
                {
                    //CMY & CMYK L* Difference Simple Avg
                    try
                    {
                        // Any exception inside this block, for example from a missing GraybalanceL
                        // entry or missing paper colour data, skips only this attribute. The
                        // weighted attributes after the catch still run.
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceCMYDeltaLSimpleAvg))
                        {
                            double TargetLSimpleAvg = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                    EAttributeType.GraybalanceCMYDeltaLSimpleAvg)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            // The base value grows with the patch tint above 50: it is multiplied
                            // by 1 plus max(0, (tint − 50) / 50 × 0.75). For tint 70 and a base of
                            // 2 the factor is 1.3 and the result 2.6. At tint 50 or below the
                            // factor is 1, and at tint 100 it is 1.75.
                            double CMYunweightedG7 = ATSIIAppsHelper.GetG7TolerancesIniFile()
                                .GetCMYGraybalanceWeightedDeltaLMaxDE();
                            CMYunweightedG7 +=
                                CMYunweightedG7 * (1.0 -
                                                   (1.0 - Math.Max(
                                                       0.0, (tpsToTargetColorTable.Current.Key.ITintPercent1 - 50.0) /
                                                            50.0 * 0.75)));
                            ATSIICore.Calculations.DynamicG7 dynamicG7 =
                                new ATSIICore.Calculations.DynamicG7();

                            // Converts the GraybalanceL target into an ND value against the paper
                            // L of the selected side's first colour data entry. This is the
                            // reference subtracted below.
                            double blackMaxNDT = dynamicG7.GetTargetNDFromTargetLValue(
                                GetPaperColor(SelectedSheetSide).ColorDataList[0].GetLab().L,
                                tarTolsWrapper
                                    .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                        EAttributeType.GraybalanceL).GetTarget(1,
                                        ColorimetricMeasurementCondition));

                            // Shifts the GraybalanceL target by the scaled value from above before
                            // converting it the same way.
                            double CMYTargetLMaxAvg = tarTolsWrapper
                                                          .GetTarTol(
                                                              tpsToTargetColorTable.Current.Value.ColorName,
                                                              EAttributeType.GraybalanceL).GetTarget(1,
                                                              ColorimetricMeasurementCondition) + CMYunweightedG7;


                            // The absolute ND difference from the reference becomes the derived
                            // value, so it is expressed in the converted units rather than in L.
                            CMYTargetLMaxAvg = Math.Abs(dynamicG7.GetTargetNDFromTargetLValue(
                                                            GetPaperColor(SelectedSheetSide).ColorDataList[0]
                                                                .GetLab().L, CMYTargetLMaxAvg) - blackMaxNDT);

                            // The attribute's existing target is kept. Only the two derived values
                            // change: half the difference, then the full difference.
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceCMYDeltaLSimpleAvg, TargetLSimpleAvg,
                                CMYTargetLMaxAvg * 0.5,
                                CMYTargetLMaxAvg, SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dLSimpleAvgTollist = new TarTolData(
                                CMYTargetLMaxAvg * 0.5,
                                CMYTargetLMaxAvg, TargetLSimpleAvg,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dLSimpleAvgTollistTemp = new List<TarTolData>();
                            dLSimpleAvgTollistTemp.Add(dLSimpleAvgTollist);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName,
                                EAttributeType.GraybalanceCMYDeltaLSimpleAvg,
                                SelectedSheetSide, dLSimpleAvgTollistTemp);
                        }
                    }
                    catch (Exception)
                    {
                        //Do not set tol if reference paper tol is not set to avoid exception.
                    }

                    // Weighted delta L average, using the CMY average value. It is updated in
                    // place when present and otherwise added and stored with target 0.
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                        EAttributeType.GraybalanceWeightedDeltaLSimpleAvg))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLSimpleAvg)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLSimpleAvg, target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(),
                            SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dLSimpleAvgTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dLSimpleAvgTollistTemp = new List<TarTolData>();
                        dLSimpleAvgTollistTemp.Add(dLSimpleAvgTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaLSimpleAvg,
                            SelectedSheetSide, dLSimpleAvgTollistTemp);
                    }
                    else //Creates if none exists
                    {
                        // A new entry uses target 0, patch type IsoGrayBalance and the first ink
                        // well of the signature. The stored list carries the same 0 target, so the
                        // wrapper and the job agree.
                        tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLSimpleAvg, 0,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(),
                            EPatchType.IsoGrayBalance,
                            tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData dLSimpleAvgTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLAvgDE(), 0,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dLSimpleAvgTollist1 = new List<TarTolData>();
                        dLSimpleAvgTollist1.Add(dLSimpleAvgTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaLSimpleAvg,
                            SelectedSheetSide, dLSimpleAvgTollist1);
                    }

                    //CMYK L* Difference Simple Max
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                        EAttributeType.GraybalanceWeightedDeltaLMax))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLMax)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLMax,
                            target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(),
                            SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dLMaxTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                        dMaxTollistTemp.Add(dLMaxTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaLMax,
                            SelectedSheetSide, dMaxTollistTemp);
                    }
                    else //Creates if none exists
                    {
                        // Created with target 0 on the signature's first ink well, matching the
                        // list stored just after.
                        tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLMax, 0,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(),
                            EPatchType.IsoGrayBalance,
                            tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData dLMaxTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaLMaxDE(), 0,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                        dMaxTollistTemp.Add(dLMaxTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaLMax,
                            SelectedSheetSide, dMaxTollistTemp);
                    }


                    //CMYK Chromatic Simple Avg
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                        EAttributeType.GraybalanceWeightedDeltaChSimpleAvg))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaChSimpleAvg)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaChSimpleAvg,
                            target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(),
                            SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dLSimpleAvgTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dLSimpleAvgTollistTemp = new List<TarTolData>();
                        dLSimpleAvgTollistTemp.Add(dLSimpleAvgTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaChSimpleAvg,
                            SelectedSheetSide, dLSimpleAvgTollistTemp);
                    }
                    else //Creates if none exists
                    {
                        // Created with target 0 when missing, so the attribute exists for this
                        // colour after the call.
                        tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaChSimpleAvg, 0,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(),
                            EPatchType.IsoGrayBalance,
                            tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData dLSimpleAvgTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChAvgDE(), 0,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dLSimpleAvgTollist1 = new List<TarTolData>();
                        dLSimpleAvgTollist1.Add(dLSimpleAvgTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaChSimpleAvg,
                            SelectedSheetSide, dLSimpleAvgTollist1);
                    }

                    //CMYK Chromatic Simple Max   
                    if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                        EAttributeType.GraybalanceWeightedDeltaChMax))
                    {
                        double target = tarTolsWrapper
                            .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaChMax)
                            .GetTarget(1, ColorimetricMeasurementCondition);
                        tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaChMax,
                            target,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(),
                            SelectedSheetSide,
                            ColorimetricMeasurementCondition);
                        TarTolData dLMaxTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), target,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                        dMaxTollistTemp.Add(dLMaxTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaChMax,
                            SelectedSheetSide, dMaxTollistTemp);
                    }
                    else //Creates if none exists
                    {
                        // Created with target 0 on the first ink well, like the other missing gray
                        // balance attributes.
                        tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaChMax, 0,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(),
                            EPatchType.IsoGrayBalance,
                            tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                        TarTolData dLMaxTollist = new TarTolData(
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE() *
                            0.5,
                            ATSIIAppsHelper.GetG7TolerancesIniFile().GetCMYGraybalanceWeightedDeltaChMaxDE(), 0,
                            ColorimetricMeasurementCondition);
                        List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                        dMaxTollistTemp.Add(dLMaxTollist);
                        tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                            tpsToTargetColorTable.Current.Value.ColorGroupName,
                            EAttributeType.GraybalanceWeightedDeltaChMax,
                            SelectedSheetSide, dMaxTollistTemp);
                    }
                }

                // Paper gray patches are handled only when their density response is Black. They
                // use the K-specific ini values, and the entries they create are tagged
                // IsoGrayBalance.
                if (tpsToTargetColorTable.Current.Key.PatchType == EPatchType.IsoPaperGray)
                {
                    if (tpsToTargetColorTable.Current.Value.DensityResponse == EDensityResponse.Black)
                    {
                        //CMYK & K L* Difference Simple Avg
                        try
                        {
                            // Any exception in this block skips only the K delta L average. The
                            // weighted attributes after the catch still run.
                            if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceKDeltaLSimpleAvg))
                            {
                                double TargetLSimpleAvg = tarTolsWrapper
                                    .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                        EAttributeType.GraybalanceKDeltaLSimpleAvg)
                                    .GetTarget(1, ColorimetricMeasurementCondition);
                                // Same tint scaling as the CMY case, applied to the K max value.
                                // For example, at tint 90 a base of 3 becomes 3 × 1.6 = 4.8.
                                double kUnweightedG7 = ATSIIAppsHelper.GetG7TolerancesIniFile()
                                    .GetKGraybalanceWeightedDeltaLMaxDE();
                                kUnweightedG7 +=
                                    kUnweightedG7 * (1.0 -
                                                     (1.0 - Math.Max(0.0,
                                                         (tpsToTargetColorTable.Current.Key.ITintPercent1 -
                                                          50.0) /
                                                         50.0 * 0.75)));
                                ATSIICore.Calculations.DynamicG7 dynamicG7 =
                                    new ATSIICore.Calculations.DynamicG7();

                                // ND reference from the paper L and the GraybalanceL target,
                                // computed exactly as in the CMY case.
                                double blackMaxNDT = dynamicG7.GetTargetNDFromTargetLValue(
                                    GetPaperColor(SelectedSheetSide).ColorDataList[0].GetLab().L,
                                    tarTolsWrapper
                                        .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                            EAttributeType.GraybalanceL).GetTarget(1,
                                            ColorimetricMeasurementCondition));

                                double kTargetLMaxAvg = tarTolsWrapper.GetTarTol(
                                                            tpsToTargetColorTable.Current.Value.ColorName,
                                                            EAttributeType.GraybalanceL).GetTarget(
                                                            1,
                                                            ColorimetricMeasurementCondition) +
                                                        kUnweightedG7;

                                // The absolute ND difference between the shifted L target and the
                                // reference becomes the derived value for this attribute.
                                kTargetLMaxAvg = Math.Abs(dynamicG7.GetTargetNDFromTargetLValue(
                                                              GetPaperColor(SelectedSheetSide).ColorDataList[0]
                                                                  .GetLab().L, kTargetLMaxAvg) - blackMaxNDT);

                                // The existing target is kept, with half the difference and the
                                // full difference as the new values.
                                tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                    EAttributeType.GraybalanceKDeltaLSimpleAvg,
                                    TargetLSimpleAvg,
                                    kTargetLMaxAvg * 0.5,
                                    kTargetLMaxAvg, SelectedSheetSide,
                                    ColorimetricMeasurementCondition);
                                TarTolData dLSimpleAvgTollist = new TarTolData(
                                    kTargetLMaxAvg * 0.5,
                                    kTargetLMaxAvg, TargetLSimpleAvg,
                                    ColorimetricMeasurementCondition);
                                List<TarTolData> dLSimpleAvgTollistTemp = new List<TarTolData>();
                                dLSimpleAvgTollistTemp.Add(dLSimpleAvgTollist);
                                tarTolsLogic.StoreTarTolAndUpdateJob(
                                    tpsToTargetColorTable.Current.Value.ColorName,
                                    tpsToTargetColorTable.Current.Value.ColorGroupName,
                                    EAttributeType.GraybalanceKDeltaLSimpleAvg,
                                    SelectedSheetSide, dLSimpleAvgTollistTemp);
                            }
                        }
                        catch (Exception)
                        {
                            //Do not set tol if reference paper tol is not set to avoid exception.
                        }

                        // Weighted delta L average from the K average value. It is updated when
                        // present and otherwise added with target 0.
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLSimpleAvg))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                    EAttributeType.GraybalanceWeightedDeltaLSimpleAvg)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLSimpleAvg,
                                target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(),
                                SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dLSimpleAvgTollist = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(),
                                target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dLSimpleAvgTollistTemp = new List<TarTolData>();
                            dLSimpleAvgTollistTemp.Add(dLSimpleAvgTollist);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName,
                                EAttributeType.GraybalanceWeightedDeltaLSimpleAvg,
                                SelectedSheetSide, dLSimpleAvgTollistTemp);
                        }
                        else //Creates if none exists
                        {
                            tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLSimpleAvg, 0,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(),
                                EPatchType.IsoGrayBalance,
                                tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                            TarTolData dLSimpleAvgTollist = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLAvgDE(), 0,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dLSimpleAvgTollist1 = new List<TarTolData>();
                            dLSimpleAvgTollist1.Add(dLSimpleAvgTollist);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName,
                                EAttributeType.GraybalanceWeightedDeltaLSimpleAvg,
                                SelectedSheetSide, dLSimpleAvgTollist1);
                        }

                        //CMYK & K L* Difference Simple Max
                        if (tarTolsWrapper.HasTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                            EAttributeType.GraybalanceWeightedDeltaLMax))
                        {
                            double target = tarTolsWrapper
                                .GetTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                    EAttributeType.GraybalanceWeightedDeltaLMax)
                                .GetTarget(1, ColorimetricMeasurementCondition);
                            tarTolsWrapper.UpdateExistingTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLMax,
                                target,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(),
                                SelectedSheetSide,
                                ColorimetricMeasurementCondition);
                            TarTolData dLMaxTollist = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(),
                                target,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                            dMaxTollistTemp.Add(dLMaxTollist);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName,
                                EAttributeType.GraybalanceWeightedDeltaLMax,
                                SelectedSheetSide, dMaxTollistTemp);
                        }
                        else //Creates if none exists
                        {
                            tarTolsWrapper.AddTarTol(tpsToTargetColorTable.Current.Value.ColorName,
                                EAttributeType.GraybalanceWeightedDeltaLMax, 0,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(),
                                EPatchType.IsoGrayBalance,
                                tpsToTargetColorTable.Current.Key.IInkWell1, ColorimetricMeasurementCondition);
                            TarTolData dLMaxTollist = new TarTolData(
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE() *
                                0.5,
                                ATSIIAppsHelper.GetG7TolerancesIniFile().GetKGraybalanceWeightedDeltaLMaxDE(), 0,
                                ColorimetricMeasurementCondition);
                            List<TarTolData> dMaxTollistTemp = new List<TarTolData>();
                            dMaxTollistTemp.Add(dLMaxTollist);
                            tarTolsLogic.StoreTarTolAndUpdateJob(tpsToTargetColorTable.Current.Value.ColorName,
                                tpsToTargetColorTable.Current.Value.ColorGroupName,
                                EAttributeType.GraybalanceWeightedDeltaLMax,
                                SelectedSheetSide, dMaxTollistTemp);
                        }
                    }
                }
            }

            // Once every signature has been processed, the current job definition is reloaded
            // through the shared JobContainer.
            JobContainer.GetInstance().LoadJob(JobContainer.GetInstance().GetJobDefinition());
        }

        /// <summary>
        /// Side and colour are set together, so a later lookup never mixes one side's colour with
        /// the other side's maps. A null colour throws before either field changes.
        /// </summary>
        private void SetSelectedTargetColor(TargetColor tc, bool bFront)
        {
            if (tc == null)
            {
                throw new ArgumentNullException("tc");
            }

            m_bSelectedSide = bFront;
            m_selectedTargetColor = tc;
        }

        /// <summary>
        /// Throws a localized error if no patch has been selected since the last segment reset.
        /// </summary>
        private TargetColor GetSelectedTargetColor()
        {
            if (m_selectedTargetColor == null)
            {
                throw new ApplicationException(ResourceBundlePressTool.GetResourceBundlePressTool()
                    .GetString("Selected Target was not set"));
            }

            return m_selectedTargetColor;
        }

        /// <summary>
        /// Reads the job's stored entry for the name and attribute on the selected side and returns
        /// the list from GetTarTolDataClone, which becomes the new target's data.
        /// </summary>
        private List<TarTolData> GetTarTolData(string strUniqueName, EAttributeType eAttr)
        {
            return GetTarTolsWrapperFromJob().GetTarTol(strUniqueName, eAttr, SelectedSheetSide).GetTarTolDataClone();
        }

        /// <summary>
        /// The job's default delta E calculation, handed to every target the factory creates.
        /// </summary>
        private EDeltaECalculation GetDeltaECalculation()
        {
            return m_job.GetDefaultDeltaECalculation();
        }

        /// <summary>
        /// Writes the edited factors into the job first, then passes the updated job to the job
        /// updater. Calling the updater first would give it the job before the new factors are set.
        /// </summary>
        private void UpdateWideToleranceFactors()
        {
            UpdateWideToleranceFactorsInJob();
            m_jobUpdater.UpdateWideToleranceFactor(m_job);
        }

        /// <summary>
        /// A single-sided job takes only the front factor. A perfecting job takes both, so
        /// InitWideTolerances must have set both factor fields first.
        /// </summary>
        private void UpdateWideToleranceFactorsInJob()
        {
            if (!IsPerfectingJob())
            {
                m_job.GetWideToleranceFactor().SetWideTolerance(m_wideToleranceFactorFront.GetWideTolerance());
                return;
            }

            ((JobPerfecting) m_job).GetWideToleranceFactor(true)
                .SetWideTolerance(m_wideToleranceFactorFront.GetWideTolerance());
            ((JobPerfecting) m_job).GetWideToleranceFactor(false)
                .SetWideTolerance(m_wideToleranceFactorBack.GetWideTolerance());
        }

        /// <summary>
        /// Only raises the flag. The values themselves are read from the factor objects when the
        /// next save runs.
        /// </summary>
        public virtual void WideToleranceFactorModified()
        {
            m_wideToleranceFactorModified = true;
        }

        /// <summary>
        /// Creates factor objects seeded from the job's current wide tolerances and binds each one
        /// to a view through the MVP builder. A single-sided job uses only view1 and leaves the
        /// back factor unset. Call this before any save that includes a factor change.
        /// </summary>
        public virtual void InitWideTolerances(IWideToleranceView view1, IWideToleranceView view2)
        {
            if (!IsPerfectingJob())
            {
                m_wideToleranceFactorFront =
                    toleranceFactorFactory.CreateToleranceFactor(m_job.GetWideToleranceFactor().GetWideTolerance());
                wideToleranceMVPBuilder.BuildWideToleranceMVP(view1, m_wideToleranceFactorFront);
                return;
            }

            m_wideToleranceFactorFront = toleranceFactorFactory
                .CreateToleranceFactor(((JobPerfecting) m_job).GetWideToleranceFactor(true).GetWideTolerance());
            wideToleranceMVPBuilder.BuildWideToleranceMVP(view1, m_wideToleranceFactorFront);
            m_wideToleranceFactorBack = toleranceFactorFactory
                .CreateToleranceFactor(((JobPerfecting) m_job).GetWideToleranceFactor(false).GetWideTolerance());
            wideToleranceMVPBuilder.BuildWideToleranceMVP(view2, m_wideToleranceFactorBack);
        }
    }
}
