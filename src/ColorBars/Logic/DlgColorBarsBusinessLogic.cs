/*
 * Holds the editable colour bar state of a job's front side and, on a perfecting job, its back
 * side: each side's bar location, each side's manual XY tracking flag, a selected patch, and tier
 * definitions addressed by a one-based tier number. The constructor copies locations and flags out
 * of the job, and the setters and reset methods change only that copy. SaveResults writes
 * locations, definitions and side standard types back and then hands the job to the updater;
 * UpdateXYManualTracking writes the flags on its own. Patch browsing runs through a selector
 * window that UpdateColorBarViewBL must build before any index, shift or Select member is used.
 * HasFewerUniqueInkWellsThanOriginal compares each chosen bar with a baseline loaded from the
 * template source or the current source, and an NUnit fixture with hand-written mocks and Rhino
 * Mocks expectations checks these paths.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using AlraLio.ColorContainer;
using ATSII.XYPosition;
using ATSII.Standards;
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using System.Collections.Generic;
using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using ATSIICore.Inks;
using ATSIICore.JobUpdater;
using JobData;
using AlraLio.UI;
using AlraLio.UI.SeriesHolder;
using AlraLio.Utility.Collections;
using NUnit.Framework;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;

namespace ATSII.ColorBars.Logic
{
    public partial class DlgColorBarsBusinessLogic : JobSetupBusinessLogic
    {
        /// <summary>
        /// Sentinel value for m_iSelectedPatchIndex that means no patch is selected;
        /// IsPatchSelected compares against it, and SelectInkWell does nothing while the index
        /// holds it.
        /// </summary>
        private const int NO_PATCH_SELECTED = -1;
        /// <summary>
        /// Window width given to OneStepSelectorBusinessLogic by UpdateColorBarViewBL. It is the
        /// number of patches shown at once, whatever the bar's own patch count;
        /// testUpdateColorBarViewBL shows a 2-patch bar still reporting this value as its selection
        /// size.
        /// </summary>
        private const int No_OF_PATCHES_TO_BE_DISPLAYED = 10;

        /// <summary>
        /// Source of named template bars. GetColorBarNames lists it and LoadColorBar reads from it,
        /// and the fewer-inkwells check takes its baseline from it when the chosen bar's name is
        /// one of its names.
        /// </summary>
        protected ColorBarDataSource m_cbTemplateDataSource;
        /// <summary>
        /// Source asked, with an empty name, a tier and a side, for the baseline of a chosen bar
        /// whose name is not in the template list.
        /// </summary>
        readonly ColorBarDataSource m_cbCurrentDataSource;

        /// <summary>
        /// Dialog copies of each side's bar location. They are read from the job in the constructor
        /// and in InitColorBarLocation, and written back only through SaveResults. On a
        /// single-sided job the back value keeps the enum default.
        /// </summary>
        private EColorbarLocation m_eColorBarLocationFront;
        private EColorbarLocation m_eColorBarLocationBack;
        /// <summary>
        /// Per-side manual XY tracking flags, loaded from the job at construction and on reset, and
        /// written back only by UpdateXYManualTracking.
        /// </summary>
        private bool m_bXYManualTrackingEnabledFront;
        private bool m_bXYManualTrackingEnabledBack;
        /// <summary>
        /// Zero-based index of the patch whose inkwell SelectInkWell reassigns, or
        /// NO_PATCH_SELECTED.
        /// </summary>
        private int m_iSelectedPatchIndex;

        /// <summary>
        /// True while the front side is shown; IsSheetFront and the parameterless
        /// GetInkWellsInterface read it.
        /// </summary>
        private bool m_bSheetFront;
        /// <summary>
        /// Built once in the constructor by InitXYPositionModel from the tier definitions present
        /// at that time.
        /// </summary>
        private XYPositionLauncher m_xyPositionLauncher;
        /// <summary>
        /// Patch window selector. It stays null until UpdateColorBarViewBL creates it, so
        /// StartIndex, EndIndex, the shifts, Select and GetNumberOfPatchesInCurrentColorBar need
        /// that call first or they throw NullReferenceException.
        /// </summary>
        private OneStepSelectorBusinessLogic m_viewBL;
        /// <summary>
        /// Supplies the inkwell numbers of a bar; the highest number sets how far the press colour
        /// containers are padded.
        /// </summary>
        private readonly TPatchSignatureUtility m_tpsSignatureUtility;
        /// <summary>
        /// Receives the tier definition, the side's inkwell interface and the side's inkwell count
        /// in ShiftColorBar.
        /// </summary>
        private readonly ColorBarShifterDriver m_cbsDriver;
        /// <summary>
        /// Passed with _keyWidth to GeneratePatchDefinitionsIfSolidColorbar each time LoadColorBar
        /// reads a bar, and exposed as MaximumKeyOnPress.
        /// </summary>
        private readonly int _numberOfKeysOnPress;
        private readonly double _keyWidth;

        /// <summary>
        /// Parameterless constructor for derived types. It assigns none of this class's fields, so
        /// the data sources, launcher and selector stay null and the location and flag fields keep
        /// their defaults until a subclass sets them.
        /// </summary>
        protected DlgColorBarsBusinessLogic() { }

        /// <summary>
        /// Calls the base constructor first, then copies side state from the job. The order
        /// matters: the back location is read only when the job is a JobPerfecting, the XY flags
        /// are loaded before the selection is cleared, and InitXYPositionModel runs last because it
        /// indexes the tier definition arrays. The selector is left null, as testConstructor
        /// asserts.
        /// </summary>
        public DlgColorBarsBusinessLogic(Job job, IJobUpdater updater, PnlPressInkWellsUtility pressInkWellsUtility,
            ColorBarDataSource cbTemplateDataSource,
            ColorBarDataSource cbCurrentDataSource, TPatchSignatureUtility tpsSignatureUtility,
            ColorBarShifterDriver cbsDriver, IManualTrackingPositions defaultManualTrackingPositionsFront,
            IManualTrackingPositions defaultManualTrackingPositionsBack, GenericGUI.Shower shower, JobSideStandardTypeUpdater jobSideStandardTypeUpdater,
            int numberOfKeysOnPress, double keyWidth) : base(job, updater, pressInkWellsUtility, jobSideStandardTypeUpdater)
        {
            // A new dialog always starts on the front side.
            m_bSheetFront = true;
            m_cbTemplateDataSource = cbTemplateDataSource;
            m_cbCurrentDataSource = cbCurrentDataSource;
            m_eColorBarLocationFront = m_job.GetFrontSideColorBarLocation();
            m_tpsSignatureUtility = tpsSignatureUtility;
            m_cbsDriver = cbsDriver;
            _numberOfKeysOnPress = numberOfKeysOnPress;
            _keyWidth = keyWidth;

            // A single-sided job carries no back location, so m_eColorBarLocationBack keeps its
            // enum default there.
            if (m_job as JobPerfecting != null)
            {
                m_eColorBarLocationBack = (((JobPerfecting) m_job).GetBackSideColorBarLocation());
            }

            InitUseYPositionForMeasurementItems();
            m_iSelectedPatchIndex = NO_PATCH_SELECTED;
            InitXYPositionModel(defaultManualTrackingPositionsFront, defaultManualTrackingPositionsBack, shower);
        }

        /// <summary>
        /// Builds one XYPositionModel per side from the side's second-tier and first-tier
        /// definitions, in that order, plus that side's default tracking positions. Both arrays
        /// must have at least two slots or the indexing throws IndexOutOfRangeException. The two
        /// models go to a single XYPositionConstructor, which the launcher wraps.
        /// </summary>
        private void InitXYPositionModel(IManualTrackingPositions defaultManualTrackingPositionsFront, IManualTrackingPositions defaultManualTrackingPositionsBack, GenericGUI.Shower shower)
        {
            XYPositionModel xyPositionModelFront = new XYPositionModel(
                m_ColorBarDefinitionsTop[1],
                m_ColorBarDefinitionsTop[0],
                defaultManualTrackingPositionsFront);
	
            XYPositionModel xyPositionModelBack = null;

            // On a single-sided job the back model stays null, and the constructor receives null
            // for that side.
            if (IsPerfectingJob())
            {
                xyPositionModelBack = new XYPositionModel(
                    m_ColorBarDefinitionsBottom[1],
                    m_ColorBarDefinitionsBottom[0],
                    defaultManualTrackingPositionsBack);
            }

            m_xyPositionLauncher = new XYPositionLauncher(new XYPositionConstructor(xyPositionModelFront, xyPositionModelBack, shower));
        }

        /// <summary>
        /// Returns the template source's list as it comes; testConstructor checks it is the same
        /// instance, so anything that changes the list is seen here.
        /// </summary>
        public virtual ArrayList GetColorBarNames()
        {
            return m_cbTemplateDataSource.ListColorBarNames();
        }

        /// <summary>
        /// Start of the selector window. testStartIndex shows -1 before anything is selected and 5
        /// after Select(5) on a selector over 10 patches with a window of 1.
        /// </summary>
        public virtual int StartIndex
        {
            get
            {
                return m_viewBL.GetStartSelection();
            }
        }

        //special getter to handle the case where there are not enough elements to fill the number of patches in selection
        public virtual int EndIndex
        {
            get 
            { 
                // Worked case from testEndIndex, a selector over 10 patches with a window of 1:
                // before any selection the end is -1, and -1 + 1 = 0 is less than 1, so the window
                // size 1 is returned. After Select(5), 5 + 1 = 6 is not less than 1, so the end
                // index 5 is returned.
                return (m_viewBL.GetEndSelection() + 1 < m_viewBL.NumberOfElementsInSelection) ? m_viewBL.NumberOfElementsInSelection : m_viewBL.GetEndSelection();
            }
        }

        /// <summary>
        /// Plain access to the selection index. Unlike SelectPatch and DeselectPatch, this is also
        /// what tests use, and it accepts any value; only -1 reads as unselected.
        /// </summary>
        public int SelectedPatchIndex
        {
            get 
            { 
                return m_iSelectedPatchIndex; 
            }
            set
            {
                m_iSelectedPatchIndex = value;
            }
        }

        /// <summary>
        /// The back branch casts m_job to JobPerfecting, so false may only be passed for a
        /// perfecting job; on a single-sided job the cast throws InvalidCastException.
        /// </summary>
        public virtual bool IsTwoTieredColorBar(bool bFront)
        {
            if (bFront)
                return m_job.IsTwoTieredColorBar();
            else
                return ((JobPerfecting)m_job).IsTwoTieredColorBarBack();
        }

        /// <summary>
        /// Returns the same value as SheetSide.
        /// </summary>
        public bool IsSheetFront()
        {
            return SheetSide;
        }

        public bool SheetSide
        {
            get
            {
                return m_bSheetFront;
            }

            set
            {
                m_bSheetFront = value;
            }
        }

        /// <summary>
        /// Counts all patches of the bar passed to UpdateColorBarViewBL, not the window width;
        /// testGetNumberOfPatchesInCurrentColorBar shows 10 for a 10-patch selector with a window
        /// of 1.
        /// </summary>
        public virtual int GetNumberOfPatchesInCurrentColorBar()
        {
            return m_viewBL.NumberOfElements;
        }

        /// <summary>
        /// Uses the side currently shown: testGetInkWellsInterface gets the top interface for the
        /// front, and the bottom one after SheetSide is set to false.
        /// </summary>
        public InkWellsInterface GetInkWellsInterface()
        {
            return GetInkWellsInterface(this.IsSheetFront());
        }

        /// <summary>
        /// Only NO_PATCH_SELECTED counts as no selection; any other stored value, negative ones
        /// included, reports a selection.
        /// </summary>
        public bool IsPatchSelected()
        {
            if (SelectedPatchIndex == NO_PATCH_SELECTED)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests the job's runtime type, the same check the constructor and the side-aware init and
        /// update methods make.
        /// </summary>
        public virtual bool IsJobPerfecting()
        {
            return (m_job as JobPerfecting != null);
        }

        /// <summary>
        /// Tier numbers here and in the other side-and-tier methods are one-based: tier 1 reads
        /// slot 0 and tier 2 reads slot 1. Tier 0, or a tier past the array's end, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual ColorBarSegment GetSelectedColorBarSegment(bool bFront, int iTierNumber)
        {
            return GetColorBarDefinition(bFront, iTierNumber).ColorBarSegment;
        }

        private ColorBarDefinition GetColorBarDefinition(bool bFront, int iTierNumber) 
        {
            return GetColorBarDefinitions(bFront)[iTierNumber - 1];
        }

        /// <summary>
        /// Returns the live array, not a copy; testGetColorBarDefinitions checks identity, so
        /// writes through the result change the dialog's state. The two virtual getters let a
        /// subclass supply other arrays.
        /// </summary>
        public virtual ColorBarDefinition[] GetColorBarDefinitions(bool bFront)
        {
            if (bFront == false)
            {
                return GetColorBarDefinitionsBottom();
            }
            else
            {
                return GetColorBarDefinitionsTop();
            }
        }

        protected virtual ColorBarDefinition[] GetColorBarDefinitionsTop()
        {
            return m_ColorBarDefinitionsTop;
        }

        protected virtual ColorBarDefinition[] GetColorBarDefinitionsBottom()
        {
            return m_ColorBarDefinitionsBottom;
        }

        /// <summary>
        /// Looks up the paper colour under the job's colorimetric measurement condition, from the
        /// back paper for false and the front paper for true. testGetPaperColor expects the first
        /// entry of each paper's ColorDataList.
        /// </summary>
        public virtual ColorData GetPaperColor(bool bFront)
        {
            if (bFront == false)
            {
                return m_job.GetPaperBack().ColorDataFor(m_job.ColorimetricMeasurementCondition);
            }
            else
            {
                return m_job.GetPaper().ColorDataFor(m_job.ColorimetricMeasurementCondition);
            }
        }

        public virtual EIllumObs GetIllumOBS()
        {
            return m_job.GetIllumOBS();
        }

        /// <summary>
        /// Reports the dialog's flag for the side, which can differ from the value stored in the
        /// job until UpdateXYManualTracking runs.
        /// </summary>
        public virtual bool IsColorBarYPositionSet(bool bFront)
        {
            if (bFront == false)
            {
                return m_bXYManualTrackingEnabledBack;
            }
            else
            {
                return m_bXYManualTrackingEnabledFront;
            }
        }

        /// <summary>
        /// True when either side's flag is on, whatever the job held before; a dialog that turned
        /// both flags off reports false even though it changed them.
        /// </summary>
        public virtual bool HasColorBarYPositionChanged()
        {
            return ((m_bXYManualTrackingEnabledFront == true) || (m_bXYManualTrackingEnabledBack == true));
        }

        public virtual void SetColorBarYPositionEnabled(bool bFront, bool bIsYPositionEnabled)
        {
            if (bFront == true)
            {
                m_bXYManualTrackingEnabledFront = bIsYPositionEnabled;
            }
            else
            {
                m_bXYManualTrackingEnabledBack = bIsYPositionEnabled;
            }
        }

        /// <summary>
        /// Passes the owner window and the side to the launcher built at construction, and returns
        /// its result unchanged.
        /// </summary>
        public virtual bool LaunchXYPosition(bool bIsFront, IWin32Window owner)
        {
            return m_xyPositionLauncher.LaunchXYPosition(owner, bIsFront);
        }

        public virtual EColorbarLocation GetColorBarLocation(bool bFront)
        {
            if(bFront == false)
            {
                return m_eColorBarLocationBack;
            }
            else
            {
                return m_eColorBarLocationFront;
            }
        }

        /// <summary>
        /// Changes only the dialog copy; the job receives it when SaveResults runs.
        /// </summary>
        public virtual void SetColorBarLocation(bool bFront, EColorbarLocation eCBLocation)
        {
            if(bFront == true)
            {
                m_eColorBarLocationFront = eCBLocation;
            }
            else
            {
                m_eColorBarLocationBack = eCBLocation;
            }
        }

        /// <summary>
        /// Writes the height straight into the definition object in the tier's slot, so every
        /// reference to that object sees the new height without a later SetColorBarDefinition.
        /// </summary>
        public virtual void SetColorBarHeight(bool bFront, float fPatchHeight, int iTierNumber)
        {
            GetColorBarDefinitions(bFront)[iTierNumber - 1].Height = fPatchHeight;
        }

        /// <summary>
        /// Resets one side: calls the base ResetJob, then re-reads only this side's location and XY
        /// flag from the job and clears the patch selection. testResetJobForASide_Front shows the
        /// back location kept at Top and the back flag kept true while the front returns to Bottom
        /// and false.
        /// </summary>
        public virtual void ResetJobForASide(bool bFront, int iTierNumber)
        {
            base.ResetJob();
            this.InitColorBarLocation(bFront);
            this.InitUseYPositionForMeasurementItems(bFront);            
            DeselectPatch();
        }

        /// <summary>
        /// Full reset: base reset, then both locations and both XY flags reloaded from the job,
        /// then the selection cleared. With the perfecting mock job, testResetJob sees both
        /// locations back at Bottom and both flags false.
        /// </summary>
        public override void ResetJob()
        {
            base.ResetJob();
            this.InitColorBarLocation();
            this.InitUseYPositionForMeasurementItems();            
            DeselectPatch();
        }

        /// <summary>
        /// Restores one tier of one side from the job: the definition, the side's location and the
        /// side's XY flag. A perfecting job is asked by side; a single-sided job only has front
        /// getters, so their values are used whatever bFront is.
        /// </summary>
        public virtual void ResetSingleColorBarSettings(bool bFront, int iTierNumber)
        {
            ColorBarDefinition cbDefn;
            EColorbarLocation eCBLocation;
            bool bXYManual;

            JobPerfecting jobPerfecting = m_job as JobPerfecting;

            if (jobPerfecting != null)
            {
                cbDefn = jobPerfecting.GetColorBarDefinitions(bFront)[iTierNumber - 1];
                eCBLocation = jobPerfecting.GetColorbarLocation(bFront);
                bXYManual = jobPerfecting.GetXYManualEnabled(bFront);
            }
            else
            {
                cbDefn = m_job.GetColorBarDefinitions()[iTierNumber - 1];
                eCBLocation = m_job.GetColorbarLocation();
                bXYManual = m_job.GetXYManualEnabled();
            }


            // The slot gets the result of Clone rather than the job's own reference. Location and
            // flag are then set through the same setters the dialog uses.
            this.SetColorBarDefinition((ColorBarDefinition) cbDefn.Clone(), bFront, iTierNumber);
            this.SetColorBarLocation(bFront, eCBLocation);
            this.SetColorBarYPositionEnabled(bFront, bXYManual); 
            
            this.InitColorBarModifier(); //this is to reinitialize the appropriate 'lock patch' locations
        }

        /// <summary>
        /// Hands the tier's definition, the side's inkwell interface and the side's inkwell count
        /// to the shifter driver. test_ShiftColorBar expects the job's first front definition and a
        /// count of 4 after a four-entry top colour container is set.
        /// </summary>
        public virtual void ShiftColorBar(bool bFront, int iTierNumber)
        {
            ColorBarDefinition cbDefn = this.GetColorBarDefinition(bFront, iTierNumber);
            m_cbsDriver.ShiftColorBar(cbDefn, this.GetInkWellsInterface(bFront), this.GetNumOfInkWellsInPress(bFront));
        }

        /// <summary>
        /// Replaces the slot without any check. Null is accepted, and
        /// GetHasFewerUniqueInkWellsThanOriginal skips null slots.
        /// </summary>
        public virtual void SetColorBarDefinition(ColorBarDefinition cbDef, bool bFront, int iTierNumber)
        {
            if (bFront == true)
            {
                m_ColorBarDefinitionsTop[iTierNumber -1] = cbDef;
            }
            else
            {
                m_ColorBarDefinitionsBottom[iTierNumber -1] = cbDef;
            }
        }

        /// <summary>
        /// Reverses the patch order of the tier's definition in place, then has m_CBModifier
        /// rebuild the patch-to-inkwell map for that side's array at the zero-based tier index. The
        /// map is rebuilt after the reversal, so it is built from the new order.
        /// </summary>
        public virtual void FlopColorBar(bool bFront, int iTierNumber)
        {
            if (bFront == true)
            {
                m_ColorBarDefinitionsTop[iTierNumber - 1].ReversePatches();
                m_CBModifier.ResetPatchToInkwellMap(m_ColorBarDefinitionsTop, iTierNumber - 1);
            }
            else
            {
                m_ColorBarDefinitionsBottom[iTierNumber - 1].ReversePatches();
                m_CBModifier.ResetPatchToInkwellMap(m_ColorBarDefinitionsBottom, iTierNumber - 1);
            }
        }

        /// <summary>
        /// Loads a colorBarDefinition with the provided name
        /// </summary>
        public virtual ColorBarDefinition LoadColorBar(string strColorBarName)
        {
            // Reads the named bar from the template source; testLoadColorBar shows that a null
            // from the source comes back as null and that the name reaches the source unchanged.
            var colorBarDefinition = m_cbTemplateDataSource.LoadColorBarDefinition(strColorBarName);
            // The press key count and key width go with the definition so that a solid bar can get
            // patch definitions. Template baselines in the fewer-inkwells check pass through this
            // step as well.
            ProjectDataSource.GeneratePatchDefinitionsIfSolidColorbar(_numberOfKeysOnPress, _keyWidth, colorBarDefinition);
            return colorBarDefinition;
        }

        /// <summary>
        /// Re-reads both locations from the job; the back one changes only on a perfecting job.
        /// </summary>
        public virtual void InitColorBarLocation()
        {
            InitColorBarLocation(true);
            InitColorBarLocation(false);
        }

        /// <summary>
        /// The front is read and the method returns at once. The back is read only from a
        /// JobPerfecting; otherwise it is left as it was.
        /// </summary>
        protected void InitColorBarLocation(bool bFront)
        {
            if (bFront)
            {
                m_eColorBarLocationFront = m_job.GetFrontSideColorBarLocation();
                return;
            }
            if (m_job as JobPerfecting != null)
            {
                m_eColorBarLocationBack = (((JobPerfecting)m_job).GetBackSideColorBarLocation());
            }
        }

        /// <summary>
        /// Writes the front location, and writes the back location only for a perfecting job, so
        /// the JobPerfecting cast in the side overload is not reached for a single-sided job.
        /// </summary>
        private void UpdateColorBarLocation()
        {
            UpdateColorBarLocation(true);

            if (m_job as JobPerfecting != null)
            {
                UpdateColorBarLocation(false);
            }
        }

        /// <summary>
        /// The back branch casts to JobPerfecting, so it is called with false only behind the type
        /// check above.
        /// </summary>
        private void UpdateColorBarLocation(bool bFront)
        {
            if (bFront)
            {
                m_job.SetFrontSideColorBarLocation(m_eColorBarLocationFront);
            }
            else
            {
                ((JobPerfecting)m_job).SetBackSideColorBarLocation(m_eColorBarLocationBack);
            }
        }

        /// <summary>
        /// Commits the dialog in a fixed order. Locations, tier definitions and side standard types
        /// go into the job before the updater is given the job, so the updater sees the finished
        /// state. XY tracking flags are not written here; testSaveResults calls
        /// UpdateXYManualTracking before it.
        /// </summary>
        public virtual void SaveResults()
        {
            UpdateColorBarLocation();
            UpdateColorBarDefinitions();
            UpdateJobSideStandardTypes();
            m_JobUpdater.UpdateColorBars(m_job);
        }

        /// <summary>
        /// Copies both flags into a perfecting job by side. A single-sided job receives only the
        /// front flag, and the back flag is dropped.
        /// </summary>
        public virtual void UpdateXYManualTracking()
        {
            if (m_job as JobPerfecting != null)
            {
                ((JobPerfecting)m_job).SetXYManualEnabled(true, m_bXYManualTrackingEnabledFront);
                ((JobPerfecting)m_job).SetXYManualEnabled(false, m_bXYManualTrackingEnabledBack);
            }
            else
            {
                m_job.SetXYManualEnabled(m_bXYManualTrackingEnabledFront);
            }
        }

        /// <summary>
        /// Only SOLID and TINT patches are editable. An empty slot, where GetPatch gives null, is
        /// not, and neither is any other type, such as the overprint in testIsPatchEnabled. The
        /// index goes to GetPatch without a check here.
        /// </summary>
        public virtual bool IsPatchEditable(bool bFront, int iTierNumber, int iPatchIndex)
        {
            Patch patch = GetColorBarDefinitions(bFront)[iTierNumber -1].GetPatch(iPatchIndex);
            if(patch != null)
            {
                if((patch.Type == EPatchType.SOLID) || (patch.Type == EPatchType.TINT))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stores the index with no range check; NO_PATCH_SELECTED here is the same as
        /// DeselectPatch.
        /// </summary>
        public virtual void SelectPatch(int iPatchIndex)
        {
            m_iSelectedPatchIndex = iPatchIndex;
        }

        /// <summary>
        /// Reassigns the selected patch of the given tier to an inkwell. The number arrives
        /// one-based as rendered, is made zero-based for the side's interface, is mapped to the
        /// unadjusted zero-based number, and is made one-based again for the modifier. In
        /// testSelectInkWell, front 4 becomes 3 and reaches m_CBModifier as 4, while back 12
        /// becomes 11, maps to 5 and reaches m_CBModifierBack as 6.
        /// </summary>
        public virtual void SelectInkWell(bool bFront, int iTierNumber, int iInkWellNumber)
        {
            //this is set by JobSetup so that it doesn't allow users to select a patch before
            // selecting a color bar from the color bar tree view
            if (m_iSelectedPatchIndex != NO_PATCH_SELECTED)
            {
                if (bFront == true)
                {
                    //we have to convert the incoming rendered inkwell number to an unadjusted inkwell number
                    int iInkWell = m_InkWellsInterfaceTop.GetUnAdjustedInkWellINumberFromAdjustedInkWellNumber(iInkWellNumber - 1);
                    // The tier goes in zero-based and the patch index as stored; the front side
                    // always uses m_CBModifier and the back side m_CBModifierBack.
                    m_CBModifier.UpdateColorBarWithNewInkwell(iTierNumber - 1, m_iSelectedPatchIndex, iInkWell +1);
                }
                else
                {
                    //same as above, but for the bottom
                    int iInkWell = m_InkWellsInterfaceBottom.GetUnAdjustedInkWellINumberFromAdjustedInkWellNumber(iInkWellNumber - 1);
                    m_CBModifierBack.UpdateColorBarWithNewInkwell(iTierNumber - 1, m_iSelectedPatchIndex, iInkWell +1);
                }
            }
        }

        /// <summary>
        /// Clears the selection through SelectPatch, so a subclass override of SelectPatch also
        /// sees the clear.
        /// </summary>
        public virtual void DeselectPatch()
        {
            SelectPatch(NO_PATCH_SELECTED);
        }

        /// <summary>
        /// Moves the window one patch towards the start; testShiftLeft moves a one-wide window from
        /// 5 to 4.
        /// </summary>
        public virtual void ShiftLeft()
        {
            m_viewBL.ShiftLeft();
        }

        /// <summary>
        /// Moves the window one patch towards the end; testShiftRight moves a one-wide window from
        /// 5 to 6.
        /// </summary>
        public virtual void ShiftRight()
        {
            m_viewBL.ShiftRight();
        }

        /// <summary>
        /// Requests that reach before 0 or past the last patch are ignored without notice. Only
        /// these outer bounds are checked here, and testSelect shows 2..7 reaching a 10-patch
        /// selector unchanged.
        /// </summary>
        public virtual void Select(int iStartIndex, int iEndIndex)
        {
            if ((iStartIndex >= 0) && (iEndIndex < m_viewBL.NumberOfElements))
            {
                m_viewBL.Select(iStartIndex, iEndIndex);
            }
        }

        /// <summary>
        /// Replaces the selector whenever a new bar is shown: it covers all patches of the bar,
        /// uses a window of No_OF_PATCHES_TO_BE_DISPLAYED, puts the first patch in the window when
        /// there is one, then reinitialises the colour bar modifiers. In testUpdateColorBarViewBL a
        /// 2-patch bar gives a start of 0 and an end of 1.
        /// </summary>
        public virtual void UpdateColorBarViewBL(ColorBarDefinition cbDef)
        {
            m_viewBL = new OneStepSelectorBusinessLogic(cbDef.PatchCount, No_OF_PATCHES_TO_BE_DISPLAYED);
            // select the first one by default
            if (cbDef.ColorBarSegment.Count > 0)
            {
                m_viewBL.Select(0);
            }
            InitColorBarModifier();
        }

        /// <summary>
        /// Loads both sides' flags from the job; the back flag changes only on a perfecting job.
        /// </summary>
        protected void InitUseYPositionForMeasurementItems()
        {
            InitUseYPositionForMeasurementItems(true);
            InitUseYPositionForMeasurementItems(false);
        }

        /// <summary>
        /// The front uses the job's parameterless getter and returns at once; the back uses the
        /// side getter with false, and only on a JobPerfecting.
        /// </summary>
        private void InitUseYPositionForMeasurementItems(bool bFront)
        {
            if (bFront)
            {
                m_bXYManualTrackingEnabledFront = m_job.GetXYManualEnabled();
                return;
            }
            if (m_job as JobPerfecting != null)
            {
                m_bXYManualTrackingEnabledBack = ((JobPerfecting)m_job).GetXYManualEnabled(false);
            }

        }

        /// <summary>
        /// Pads a colour container array with trailing nulls up to iSize. An array already at least
        /// iSize long comes back as the same instance. Otherwise a new array is made and the
        /// existing entries are copied to its front: 4 entries and iSize 8 give 8 slots, the last 4
        /// null.
        /// </summary>
        private static IColorContainer[] GetPaddedColorContainer(IColorContainer[] colorContainer, int iSize)
        {
            if (colorContainer.Length >= iSize)
            {
                return colorContainer;
            }

            IColorContainer[] result = new IColorContainer[iSize];
            System.Array.Copy(colorContainer, result, colorContainer.Length);
            
            return result;
        }

        /// <summary>
        /// Largest value, floored at 0: an empty sequence or one with no positive values gives 0,
        /// and a null sequence throws in the foreach.
        /// </summary>
        private static int GetMaxNumber(IEnumerable<int> iNumbers)
        {
            int iMax = 0;
            foreach (int i in iNumbers)
            {
                if (i > iMax)
                {
                    iMax = i;
                }
            }
            return iMax;
        }

        /// <summary>
        /// Gives the highest inkwell number the bar uses, not how many inkwells it uses: inkwells
        /// {1, 2, 8} give 8.
        /// </summary>
        private int GetInkUnitsSize(ColorBarDefinition cbDef)
        {
            return GetMaxNumber(m_tpsSignatureUtility.GetAllInkWells(cbDef));
        }

        /// <summary>
        /// The press's top containers, padded so that every inkwell number of the first front tier
        /// has a slot; only tier 1 is looked at. In test_GetPressIColorContainerTop, 4 containers
        /// with inkwells {1, 2, 8} give 8 entries, with 4 through 7 null.
        /// </summary>
        protected override IColorContainer[] GetPressIColorContainerTop()
        {
            IColorContainer[] inks = base.GetPressIColorContainerTop();
            return GetPaddedColorContainer(inks, GetInkUnitsSize(m_ColorBarDefinitionsTop[0]));
        }

        /// <summary>
        /// Same padding for the bottom from the first back tier. In
        /// test_GetPressIColorContainerBottom, inkwells {1, 2} leave the 4-entry array unchanged.
        /// </summary>
        protected override IColorContainer[] GetPressIColorContainerBottom()
        {
            IColorContainer[] inks = base.GetPressIColorContainerBottom();
            return GetPaddedColorContainer(inks, GetInkUnitsSize(m_ColorBarDefinitionsBottom[0]));
        }

        /// <summary>
        /// Look if the colorbars chosen was created with fewer number of inkwells than the current one
        /// </summary>
        public virtual bool HasFewerUniqueInkWellsThanOriginal
        {
            get
            {
                // The front tiers are checked first. The back is checked only on a perfecting job,
                // and only when the front found no tier with fewer inkwells, so a front hit also
                // skips the back's baseline loads, which the tests count.
                bool hasFewer = GetHasFewerUniqueInkWellsThanOriginal(m_ColorBarDefinitionsTop, true);
                if (!hasFewer && IsPerfectingJob())
                {
                    hasFewer = GetHasFewerUniqueInkWellsThanOriginal(m_ColorBarDefinitionsBottom, false);
                }
                return hasFewer;
            }
        }

        /// <summary>
        /// Number of keys given at construction.
        /// </summary>
        public int MaximumKeyOnPress => _numberOfKeysOnPress;

        /// <summary>
        /// Walks the tier slots in order. For each non-null slot i it loads a baseline and returns
        /// true at the first tier whose chosen bar has fewer unique inkwells than that baseline. It
        /// returns false when no tier does, including when every slot is null.
        /// </summary>
        private bool GetHasFewerUniqueInkWellsThanOriginal(ColorBarDefinition[] newCBDefinitions, bool isFront)
        {
            for (int i = 0; i < newCBDefinitions.Length; i++)
            {
                ColorBarDefinition newCB = newCBDefinitions[i];
                if (newCB != null)
                {
                    // every thing is fine if the selected color bar has the same number of inkwells as the current colorbar
                    ColorBarDefinition currentCB = (GetColorBarNames().Contains(newCB.Name)) ? LoadColorBar(newCB.Name) : m_cbCurrentDataSource.LoadColorBarDefinition(string.Empty, (EColorBarTier)i, isFront);   
                    int currentUniqueInkwells = CountUniqueInkwellsInColorBar(currentCB);
                    int newUniqueInkwells = CountUniqueInkwellsInColorBar(newCB);
                    // Strict less-than: in the tests a chosen bar of 2 solid patches against a
                    // baseline of 3 reports fewer, while 2 against 2 does not. A null baseline
                    // would throw in CountUniqueInkwellsInColorBar.
                    if (newUniqueInkwells < currentUniqueInkwells)
                    {
                        return true;
                    }                    
                }
            }
            return false;
        }

        /// <summary>
        /// Gathers the inkwells of every patch into a Set and returns the Set's member count rather
        /// than the number of patches. A patch whose inkwell array is null adds nothing. Each
        /// element is cast to Patch, so a null element throws when its inkwells are asked for, and
        /// an element of another type throws InvalidCastException.
        /// </summary>
        private static int CountUniqueInkwellsInColorBar(ColorBarDefinition colorBarDefinition)
        {
            Set inkWells = new Set();
            for (int i = 0; i < colorBarDefinition.ColorBarSegment.Patches.Count; i++)
            {
                Patch patch = (Patch)colorBarDefinition.ColorBarSegment.Patches[i];
                int[] patchInkWells = patch.GetInkwellsForPatch();
                if (patchInkWells != null)
                {
                    inkWells.AddRange(patchInkWells);
                }
            }
            return inkWells.Count;
        }

        #region C# test code
        [TestFixture]
        public partial class DlgColorBarsBusinessLogicTest : MockTestClass
        {
            /// <summary>
            /// Definition that records whether ReversePatches ran and then still reverses through
            /// the base, so test_FlopColorBar can see the call while the bar still changes.
            /// </summary>
            public class ColorBarDefinitionMock : ColorBarDefinition
            {
                public bool m_bReversePatchesCalled = false;

                public ColorBarDefinitionMock(string strName,
                    EColorbarType cbType,
                    string strComments,
                    double dHeight, double dStandardWidth,
                    ColorBarSegment cbSegment)
                    : base(strName, cbType, strComments, dHeight, dStandardWidth, cbSegment, new ApplicationOptionsMock())
                {
                }

                public override void ReversePatches()
                {
                    m_bReversePatchesCalled = true;
                    base.ReversePatches();
                }
            }

            public partial class JobPerfectingMock : JobPerfecting
            {
                /// <summary>
                /// Parameterless form that chains to the mock's two-interface constructor with a
                /// fixed InkWellsInterface for each argument.
                /// </summary>
                public JobPerfectingMock()
                    : this(new InkWellsInterface(1, 6), new InkWellsInterface(7,6))
                {
                }
            }

            /// <summary>
            /// Records the job passed to UpdateColorBars so testSaveResults can check that
            /// SaveResults ends with that call; every other update does nothing.
            /// </summary>
            public class JobUpdaterMock : IJobUpdater
            {
                public Job m_UpdateColorBars;

                public void UpdateColorBars(Job job)
                {
                    m_UpdateColorBars = job;
                }

                public void UpdateIsMakeReadyMode(IJobInfo jobInfo, bool bIsInMakeReadyMode,
                    IJobSheetSide jobSheetSide)
                {}
                public void UpdateLockPatch(IJobInfo jobInfo, IJobSheetSide jobSheetSide,
                    int iLockPatchIndex, double dLockPatchXPos, double dLockPatchYPos, bool bIsBottomBar)
                {}
                public void UpdatePressAndInks(Job job, ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack, System.Collections.ICollection coHandheldTargetColors)
                {}
                public void UpdateSheets(Job job) { }

                public void UpdateSheetLength(IJobInfo jobInfo, double dSheetLength)
                {}

                public void UpdateIsActualMode(IJobInfo jobInfo, bool bIsActualMode)
                {}

                public void UpdateInkKeyOnOffStatus(IJobInfo jobInfo, IJobSheetSide jobSheetSide,
                    EPatchManagedStatus[][] arrInkKeyOnOffStatus)
                {}

                public void UpdateWideToleranceFactor(Job job)
                {
                }

                public void UpdateInkWellsForMakeOK(IJobInfo jobInfo, InkWellsInterface inkWellsInterface, bool bIsFront)
                {
                }
            }

            /// <summary>
            /// Both LoadColorBarDefinition overloads take from one shared queue of prepared
            /// definitions and return null once it is empty, so tests enqueue results in the order
            /// the code will ask for them.
            /// </summary>
            public class ColorBarDataSourceMock : ColorBarDataSource
            {
                public string m_LoadColorBarDefinitionName;
                public List<bool> _LoadColorBarDefinition_bIsFront = new List<bool>();
                public List<EColorBarTier> _LoadColorBarDefinition_eTier = new List<EColorBarTier>();
                public Queue<ColorBarDefinition> _LoadColorBarDefinition_Returns = new Queue<ColorBarDefinition>();

                /// <summary>
                /// Records the requested name for the template-side assertions.
                /// </summary>
                public override ColorBarDefinition LoadColorBarDefinition(string name)
                {
                    m_LoadColorBarDefinitionName = name;
                    return _LoadColorBarDefinition_Returns.Count == 0 ? null : _LoadColorBarDefinition_Returns.Dequeue();
                }

                public override bool CanRemoveColorBarDefinition(string strName)
                {
                    return false;
                }

                public override ColorBarDefinition LoadColorBarDefinition(string name, ATSIICore.EColorBarTier eTier, bool bIsFront)
                {
                    // Checks that the fallback load always asks for an empty name.
                    Assert.AreEqual(string.Empty, name);
                    // Records the side and tier of each fallback load so the tests can see which
                    // bars were checked.
                    _LoadColorBarDefinition_bIsFront.Add(bIsFront);
                    _LoadColorBarDefinition_eTier.Add(eTier);
                    return _LoadColorBarDefinition_Returns.Count == 0 ? null : _LoadColorBarDefinition_Returns.Dequeue();
                }

                public override void RemoveColorBarDefinition(string name) { }
                public override int RenameColorBarDefinition(string strCurrentColorBarName, string strNewColorBarName) { return -1; }
                /// <summary>
                /// Returns the same list instance each time, so a test that adds names changes what
                /// GetColorBarNames reports on the logic.
                /// </summary>
                public override ArrayList ListColorBarNames()
                {
                    return m_ListColorBarNames;
                }
                public override int StoreColorBarDefinition(ColorBarDefinition cbd)
                {
                    return -1;
                }

                public ArrayList m_ListColorBarNames = new ArrayList();
            }

            /// <summary>
            /// Derived type used by testSaveResults. It passes null for both default tracking
            /// positions and for the shower, and 30 keys with a key width of 32.5.
            /// </summary>
            public class DlgColorBarsBusinessLogicMock : DlgColorBarsBusinessLogic
            {
                public DlgColorBarsBusinessLogicMock(Job job, 
                    IJobUpdater updater,
                    PnlPressInkWellsUtility pressInkWellsUtility,
                    ColorBarDataSource cbTemplateDataSource, ColorBarDataSource cbCurrentDataSource, TPatchSignatureUtility tpsSignatureUtility, ColorBarShifterDriver cbsDriver,
                    JobSideStandardTypeUpdater jobSideStandardTypeUpdater)
                    : base(job, updater, pressInkWellsUtility, cbTemplateDataSource, cbCurrentDataSource, tpsSignatureUtility, cbsDriver, null, null, null, jobSideStandardTypeUpdater, 30, 32.5) { }
            }

            /// <summary>
            /// Records the arguments of the last UpdateColorBarWithNewInkwell call instead of
            /// changing a bar.
            /// </summary>
            public class ColorBarModifierMock : ColorBarModifier
            {
                public int m_iUpdateColorBarWithNewInkwellColorBarIndex;
                public int m_iUpdateColorBarWithNewInkwellPatchIndex;
                public int m_iUpdateColorBarWithNewInkwellNewInkWell;

                public override void UpdateColorBarWithNewInkwell(int iColorBarIndex, int iPatchIndex,
                                                                  int iNewInkWell)
                {
                    m_iUpdateColorBarWithNewInkwellColorBarIndex = iColorBarIndex;
                    m_iUpdateColorBarWithNewInkwellPatchIndex = iPatchIndex;
                    m_iUpdateColorBarWithNewInkwellNewInkWell = iNewInkWell;
                }
            }

            /// <summary>
            /// Records which side was asked for and returns false without showing anything.
            /// </summary>
            public class XYPositionLauncherMock : XYPositionLauncher
            {
                public bool m_bLaunchFront = false;

                public override bool LaunchXYPosition(IWin32Window owner, bool bLaunchFront)
                {
                    m_bLaunchFront = bLaunchFront;
                    return false;
                }
            }

            /// <summary>
            /// Returns whatever array the test assigned, null by default; a null here would make
            /// GetMaxNumber throw.
            /// </summary>
            public class TPatchSignatureUtilityMock : TPatchSignatureUtility
            {
                public int[] m_arrInkWells;
                public override int[] GetAllInkWells(ColorBarDefinition cbDef)
                {
                    return m_arrInkWells;
                }
            }

            /// <summary>
            /// Colour container that gives constant empty or false answers; the tests only check
            /// whether slots are null.
            /// </summary>
            public class IColorContainerMock : IColorContainer
            {
                public Color GetColor()
                {
                    return Color.Empty;
                }

                public string GetColorGroupName()
                {
                    return string.Empty;
                }

                public string GetColorName()
                {
                    return string.Empty;
                }

                public bool IsRealPantoneLive()
                {
                    return false;
                }

                public bool IsPantoneLiveExpired()
                {
                    return false;
                }

                public bool IsPantoneLiveDeleted()
                {
                    return false;
                }

                public bool IsPantoneLiveDeprecated()
                {
                    return false;
                }

                public string GetPantoneLiveStatusText()
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// Returns the top and bottom arrays the test assigns, null by default.
            /// </summary>
            public class PnlPressInkWellsUtilityMock : PnlPressInkWellsUtility
            {
                public IColorContainer[] m_ColorContainerTop;
                public IColorContainer[] m_ColorContainerBottom;
                public override IColorContainer[] GetPressIColorContainerTop()
                {
                    return m_ColorContainerTop;
                }

                public override IColorContainer[] GetPressIColorContainerBottom()
                {
                    return m_ColorContainerBottom;
                }
            }

            /// <summary>
            /// Records the arguments of the last shift.
            /// </summary>
            public class ColorBarShifterDriverMock : ColorBarShifterDriver
            {
                public ColorBarDefinition m_cbDef;
                public InkWellsInterface m_inkWells;
                public int m_iNumOfInkWells;

                public override void ShiftColorBar(ColorBarDefinition cbDef, InkWellsInterface inkWells, int iNumOfInkWells)
                {
                    m_cbDef = cbDef;
                    m_inkWells = inkWells;
                    m_iNumOfInkWells = iNumOfInkWells;
                }
            }

            /// <summary>
            /// Shared fixtures, rebuilt by SetupImpl before each test.
            /// </summary>
            JobPerfectingMock m_jobPerfectingMock;
            JobUpdaterMock m_jobUpdaterMock;
            ColorBarDataSourceMock m_cbTemplateDataSourceMock;
            ColorBarDataSourceMock m_cbCurrentDataSourceMock;
            TPatchSignatureUtilityMock m_tPatchSignatureUtilityMock;
            PnlPressInkWellsUtilityMock m_pnlPressInkWellsUtilityMock;
            ColorBarShifterDriverMock m_cbsDriverMock;
            DlgColorBarsBusinessLogic m_bl;
            JobSideStandardTypeUpdater _jobSideStandardTypeUpdaterMock;
            Job _jobMock;
            InkWellsInterface _inkWellsFront;

            /// <summary>
            /// Builds the mocks and a logic over the perfecting mock job with 30 keys of width
            /// 32.5. _jobMock is a strict Rhino mock used by the single-sided fewer-inkwells tests,
            /// and _inkWellsFront backs its inkwell interface stub.
            /// </summary>
            protected override void SetupImpl()
            {
                m_jobPerfectingMock = new JobPerfectingMock();
                m_jobUpdaterMock = new JobUpdaterMock();
                m_cbTemplateDataSourceMock = new ColorBarDataSourceMock();
                m_cbCurrentDataSourceMock = new ColorBarDataSourceMock();
                m_tPatchSignatureUtilityMock = new TPatchSignatureUtilityMock();
                m_pnlPressInkWellsUtilityMock = new PnlPressInkWellsUtilityMock();
                m_cbsDriverMock = new ColorBarShifterDriverMock();
                _jobSideStandardTypeUpdaterMock = Mocks.CreateMock<JobSideStandardTypeUpdater>();
                m_bl = new DlgColorBarsBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressInkWellsUtilityMock,
                    m_cbTemplateDataSourceMock, m_cbCurrentDataSourceMock, m_tPatchSignatureUtilityMock, m_cbsDriverMock, null, null, null, _jobSideStandardTypeUpdaterMock,
                30, 32.5);
                _jobMock = Mocks.CreateMock<Job>();
                _inkWellsFront = new InkWellsInterface(1, 6);
                m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront.Clear();
            }

            /// <summary>
            /// Checks the state copied from the perfecting mock job: its two locations, both XY
            /// flags false, no patch selected, front side shown, and no selector yet.
            /// </summary>
            [Test]
            public void testConstructor()
            {
                Assert.AreSame(m_cbTemplateDataSourceMock.m_ListColorBarNames, m_bl.GetColorBarNames());
                Assert.AreEqual(m_jobPerfectingMock.GetFrontSideColorBarLocation(), m_bl.m_eColorBarLocationFront);
                Assert.AreEqual(m_jobPerfectingMock.GetBackSideColorBarLocation(), m_bl.m_eColorBarLocationBack);
                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledFront);
                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledBack);
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
                Assert.IsTrue(m_bl.m_bSheetFront);
                Assert.IsNull(m_bl.m_viewBL);
            }

            /// <summary>
            /// Turns both of the job's flags on, then rebuilds the logic so the constructor reads
            /// them. This build passes null for the standard type updater, which the constructor
            /// accepts.
            /// </summary>
            [Test]
            public void testConstructor_XYManualTrackingEnabled()
            {
                m_jobPerfectingMock.SetXYManualEnabled(true, true);
                m_jobPerfectingMock.SetXYManualEnabled(false, true);

                //re-construct object again to load states
                m_bl = new DlgColorBarsBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressInkWellsUtilityMock,
                    m_cbTemplateDataSourceMock, m_cbCurrentDataSourceMock, m_tPatchSignatureUtilityMock, m_cbsDriverMock, null, null, null, null,
                    30, 32.5);

                Assert.AreSame(m_cbTemplateDataSourceMock.m_ListColorBarNames, m_bl.GetColorBarNames());
                Assert.AreEqual(m_jobPerfectingMock.GetFrontSideColorBarLocation(), m_bl.m_eColorBarLocationFront);
                Assert.AreEqual(m_jobPerfectingMock.GetBackSideColorBarLocation(), m_bl.m_eColorBarLocationBack);
                Assert.IsTrue(m_bl.m_bXYManualTrackingEnabledFront);
                Assert.IsTrue(m_bl.m_bXYManualTrackingEnabledBack);
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
                Assert.IsTrue(m_bl.m_bSheetFront);
                Assert.IsNull(m_bl.m_viewBL);
            }

            /// <summary>
            /// Checks that the template source is held as given.
            /// </summary>
            [Test]
            public void testGetColorBarNames()
            {
                Assert.AreSame(m_cbTemplateDataSourceMock, m_bl.m_cbTemplateDataSource);
            }

            /// <summary>
            /// A selector over 10 patches with a window of 1.
            /// </summary>
            [Test]
            public void testStartIndex()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED, 1);
                m_bl.m_viewBL = selector;

                Assert.AreEqual(-1, m_bl.StartIndex);
                selector.Select(5);
                Assert.AreEqual(5, m_bl.StartIndex);
            }

            /// <summary>
            /// Expects 1 before selection and 5 after Select(5), which are the two branches of
            /// EndIndex.
            /// </summary>
            [Test]
            public void testEndIndex()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED, 1);
                m_bl.m_viewBL = selector;

                Assert.AreEqual(1, m_bl.EndIndex);
                selector.Select(5);
                Assert.AreEqual(5, m_bl.EndIndex);
            }

            [Test]
            public void testSelectedPatchIndex()
            {
                Assert.AreEqual(-1, m_bl.SelectedPatchIndex);
                m_bl.SelectedPatchIndex = 15;
                Assert.AreEqual(15, m_bl.SelectedPatchIndex);
            }

            /// <summary>
            /// Expects the perfecting mock job to report two tiers on the front.
            /// </summary>
            [Test]
            public void testIsTwoTieredColorBar_Front()
            {
                Assert.IsTrue(m_bl.IsTwoTieredColorBar(true));
            }

            [Test]
            public void testIsTwoTieredColorBar_Back()
            {
                Assert.IsTrue(m_bl.IsTwoTieredColorBar(false));
            }

            /// <summary>
            /// IsSheetFront follows a direct write to the field.
            /// </summary>
            [Test]
            public void testIsSheetFront()
            {
                Assert.IsTrue(m_bl.IsSheetFront());
                m_bl.m_bSheetFront = false;
                Assert.IsFalse(m_bl.IsSheetFront());
            }

            [Test]
            public void testSheetSide()
            {
                Assert.IsTrue(m_bl.SheetSide);
                m_bl.SheetSide = false;
                Assert.IsFalse(m_bl.SheetSide);
            }

            [Test]
            public void testGetNumberOfPatchesInCurrentColorBar()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED,1);
                m_bl.m_viewBL = selector;

                Assert.AreEqual(No_OF_PATCHES_TO_BE_DISPLAYED, m_bl.GetNumberOfPatchesInCurrentColorBar());
            }

            [Test]
            public void testGetInkWellsInterface()
            {
                Assert.AreSame(m_bl.m_InkWellsInterfaceTop, m_bl.GetInkWellsInterface());
                m_bl.SheetSide = false;
                Assert.AreSame(m_bl.m_InkWellsInterfaceBottom, m_bl.GetInkWellsInterface());
            }

            [Test]
            public void testIsPatchSelected()
            {
                Assert.IsFalse(m_bl.IsPatchSelected());
                m_bl.SelectedPatchIndex = 13;
                Assert.IsTrue(m_bl.IsPatchSelected());
            }

            /// <summary>
            /// Tiers 1 and 2 on each side map to slots 0 and 1 of the matching array, compared by
            /// identity.
            /// </summary>
            [Test]
            public void testGetSelectedColorBarSegment()
            {
                ColorBarSegment segTopTier1 = m_bl.GetSelectedColorBarSegment(true, 1);
                ColorBarSegment segTopTier2 = m_bl.GetSelectedColorBarSegment(true, 2);
                ColorBarSegment segBottomTier1 = m_bl.GetSelectedColorBarSegment(false, 1);
                ColorBarSegment segBottomTier2 = m_bl.GetSelectedColorBarSegment(false, 2);

                Assert.AreSame(m_bl.m_ColorBarDefinitionsTop[0].ColorBarSegment, segTopTier1);
                Assert.AreSame(m_bl.m_ColorBarDefinitionsTop[1].ColorBarSegment, segTopTier2);
                Assert.AreSame(m_bl.m_ColorBarDefinitionsBottom[0].ColorBarSegment, segBottomTier1);
                Assert.AreSame(m_bl.m_ColorBarDefinitionsBottom[1].ColorBarSegment, segBottomTier2);
            }

            [Test]
            public void testGetColorBarDefinitions()
            {
                Assert.AreSame(m_bl.m_ColorBarDefinitionsTop, m_bl.GetColorBarDefinitions(true));
                Assert.AreSame(m_bl.m_ColorBarDefinitionsBottom, m_bl.GetColorBarDefinitions(false));
            }

            [Test]
            public void testGetPaperColor()
            {
                Assert.AreSame(m_jobPerfectingMock.GetPaper(true).ColorDataList.First(), m_bl.GetPaperColor(true));
                Assert.AreSame(m_jobPerfectingMock.GetPaper(false).ColorDataList.First(), m_bl.GetPaperColor(false));
            }

            [Test]
            public void testGetIllumOBS()
            {
                Assert.AreEqual(m_jobPerfectingMock.GetIllumOBS(), m_bl.GetIllumOBS());
            }

            /// <summary>
            /// Both flags start false from the mock job; direct field writes are then seen by
            /// IsColorBarYPositionSet.
            /// </summary>
            [Test]
            public void testIsColorBarYPositionSet()
            {
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(true));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(true));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(false));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(false));
                m_bl.m_bXYManualTrackingEnabledFront = true;
                m_bl.m_bXYManualTrackingEnabledBack = true;
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(true));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(true));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(false));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(false));
            }

            /// <summary>
            /// Setting a flag twice leaves it as last set, and each side is independent.
            /// </summary>
            [Test]
            public void testSetColorBarYPositionEnabled()
            {
                m_bl.SetColorBarYPositionEnabled(true, true);
                m_bl.SetColorBarYPositionEnabled(true, true);
                m_bl.SetColorBarYPositionEnabled(false, true);
                m_bl.SetColorBarYPositionEnabled(false, true);

                Assert.IsTrue(m_bl.IsColorBarYPositionSet(true));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(true));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(false));
                Assert.IsTrue(m_bl.IsColorBarYPositionSet(false));

                m_bl.SetColorBarYPositionEnabled(true, false);
                m_bl.SetColorBarYPositionEnabled(true, false);
                m_bl.SetColorBarYPositionEnabled(false, false);
                m_bl.SetColorBarYPositionEnabled(false, false);

                Assert.IsFalse(m_bl.IsColorBarYPositionSet(true));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(true));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(false));
                Assert.IsFalse(m_bl.IsColorBarYPositionSet(false));
            }

            /// <summary>
            /// Locations set for each side are read back unchanged, before anything is saved.
            /// </summary>
            [Test]
            public void testGetSetColorBarLocation()
            {
                m_bl.SetColorBarLocation(true, EColorbarLocation.Top);
                m_bl.SetColorBarLocation(false, EColorbarLocation.Bottom);
                Assert.AreEqual(EColorbarLocation.Top, m_bl.GetColorBarLocation(true));
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.GetColorBarLocation(false));
            }

            /// <summary>
            /// Only the front is reset: the front flag returns to false and the location to the
            /// job's Bottom, the back keeps Top and true, and the selection is cleared.
            /// </summary>
            [Test]
            public void testResetJobForASide_Front()
            {
                m_bl.m_eColorBarLocationFront = EColorbarLocation.Top;
                m_bl.m_eColorBarLocationBack = EColorbarLocation.Top;
                m_bl.m_iSelectedPatchIndex = 14;
                m_bl.m_bXYManualTrackingEnabledFront = true;
                m_bl.m_bXYManualTrackingEnabledBack = true;                

                m_bl.ResetJobForASide(true, 1);

                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledFront);
                Assert.IsTrue(m_bl.m_bXYManualTrackingEnabledBack);
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationFront);
                Assert.AreEqual(EColorbarLocation.Top, m_bl.m_eColorBarLocationBack);
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
            }

            /// <summary>
            /// Mirror of the front case: only the back returns to the job's values.
            /// </summary>
            [Test]
            public void testResetJobForASide_Back()
            {
                m_bl.m_eColorBarLocationFront = EColorbarLocation.Top;
                m_bl.m_eColorBarLocationBack = EColorbarLocation.Top;
                m_bl.m_iSelectedPatchIndex = 14;
                m_bl.m_bXYManualTrackingEnabledFront = true;
                m_bl.m_bXYManualTrackingEnabledBack = true;                

                m_bl.ResetJobForASide(false, 1);

                Assert.IsTrue(m_bl.m_bXYManualTrackingEnabledFront);
                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledBack);
                Assert.AreEqual(EColorbarLocation.Top, m_bl.m_eColorBarLocationFront); 
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationBack);
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
            }

            /// <summary>
            /// A full reset reloads both sides from the job and clears the selection.
            /// </summary>
            [Test]
            public void testResetJob()
            {
                m_bl.m_eColorBarLocationFront = EColorbarLocation.Top;
                m_bl.m_eColorBarLocationBack = EColorbarLocation.Top;
                m_bl.m_iSelectedPatchIndex = 14;
                m_bl.m_bXYManualTrackingEnabledFront = true;
                m_bl.m_bXYManualTrackingEnabledBack = true;                
                
                m_bl.ResetJob();

                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledFront);
                Assert.IsFalse(m_bl.m_bXYManualTrackingEnabledBack);
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationFront);
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationBack);
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
            }

            /// <summary>
            /// Puts a one-patch definition at the job's slot 1 and sets the front location to Top.
            /// Resetting front tier 2 must copy both into the dialog and leave both modifiers
            /// built.
            /// </summary>
            [Test]
            public void testResetSingleColorBarSettings()
            {
                ColorBarSegment segment1 = new ColorBarSegment(Patch.CreateSolid(1, 5.0, 5.0, true, 1));
                ColorBarDefinition cbDefn1 = new ColorBarDefinition("new defn", EColorbarType.TWO_COLORS, "", 5, 5, segment1, new ApplicationOptionsMock());
                m_jobPerfectingMock.SetColorBarDefinition(1, cbDefn1);
                m_jobPerfectingMock.SetFrontSideColorBarLocation(EColorbarLocation.Top);

                m_bl.ResetSingleColorBarSettings(true, 2);

                Assert.AreEqual(cbDefn1, m_bl.m_ColorBarDefinitionsTop[1]);
                Assert.AreEqual(EColorbarLocation.Top, m_bl.GetColorBarLocation(true));

                Assert.IsNotNull(m_bl.m_CBModifier);
                Assert.IsNotNull(m_bl.m_CBModifierBack);
            }

            /// <summary>
            /// The same for the back, through the job's side getters and tier 1.
            /// </summary>
            [Test]
            public void testResetSingleColorBarSettings_Back()
            {
                ColorBarSegment segment1 = new ColorBarSegment(Patch.CreateSolid(1, 5.0, 5.0, true, 1));
                ColorBarDefinition cbDefn1 = new ColorBarDefinition("new defn", EColorbarType.TWO_COLORS, "", 5, 5, segment1, new ApplicationOptionsMock());
                ColorBarDefinition [] cbDefs = m_jobPerfectingMock.GetColorBarDefinitions(false);
                cbDefs[0] = cbDefn1;
                m_jobPerfectingMock.SetColorBarDefinitions(cbDefs, false);
                m_jobPerfectingMock.SetBackSideColorBarLocation(EColorbarLocation.Top);

                m_bl.ResetSingleColorBarSettings(false, 1);

                Assert.AreEqual(cbDefn1, m_bl.m_ColorBarDefinitionsBottom[0]);
                Assert.AreEqual(EColorbarLocation.Top, m_bl.GetColorBarLocation(false));

                Assert.IsNotNull(m_bl.m_CBModifier);
                Assert.IsNotNull(m_bl.m_CBModifierBack);
            }

            /// <summary>
            /// Both locations return to the job's Bottom.
            /// </summary>
            [Test]
            public void testInitColorBarLocation()
            {
                m_bl.m_eColorBarLocationFront = EColorbarLocation.Top;
                m_bl.m_eColorBarLocationBack = EColorbarLocation.Top;
                
                m_bl.InitColorBarLocation();

                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationFront);
                Assert.AreEqual(EColorbarLocation.Bottom, m_bl.m_eColorBarLocationBack);
            }

            /// <summary>
            /// One definition placed in all four slots is stored by reference each time.
            /// </summary>
            [Test]
            public void testSetColorBarDefinition()
            {
                ColorBarDefinition cbDefn1 = new ColorBarDefinition("new defn", EColorbarType.TWO_COLORS, "", 5, 5, new ColorBarSegment(), new ApplicationOptionsMock());
                m_bl.SetColorBarDefinition(cbDefn1, true, 1);
                Assert.AreSame(cbDefn1, m_bl.m_ColorBarDefinitionsTop[0]);
                m_bl.SetColorBarDefinition(cbDefn1, true, 2);
                Assert.AreSame(cbDefn1, m_bl.m_ColorBarDefinitionsTop[1]);

                m_bl.SetColorBarDefinition(cbDefn1, false, 1);
                Assert.AreSame(cbDefn1, m_bl.m_ColorBarDefinitionsBottom[0]);
                m_bl.SetColorBarDefinition(cbDefn1, false, 2);
                Assert.AreSame(cbDefn1, m_bl.m_ColorBarDefinitionsBottom[1]);
            }

            /// <summary>
            /// With an empty queue the template source returns null, and so does LoadColorBar.
            /// </summary>
            [Test]
            public void testLoadColorBar()
            {
                Assert.IsNull(m_bl.LoadColorBar("hello world"));
                Assert.AreEqual("hello world", m_cbTemplateDataSourceMock.m_LoadColorBarDefinitionName);
            }

            /// <summary>
            /// Runs SaveResults on the derived type after UpdateXYManualTracking, with one two-slot
            /// array on both sides. The strict mock records UpdateJobSideStandardTypes on the job
            /// as the one expected call. Afterwards the job holds the dialog's locations,
            /// definitions and flags, and the updater got the job.
            /// </summary>
            [Test]
            public void testSaveResults()
            {
                m_bl = new DlgColorBarsBusinessLogicMock(m_jobPerfectingMock, m_jobUpdaterMock,
                    m_pnlPressInkWellsUtilityMock, m_cbTemplateDataSourceMock, m_cbCurrentDataSourceMock, m_tPatchSignatureUtilityMock, m_cbsDriverMock, _jobSideStandardTypeUpdaterMock);

                m_bl.m_eColorBarLocationFront = EColorbarLocation.Top;
                m_bl.m_eColorBarLocationBack = EColorbarLocation.Top;
                ColorBarDefinition cbDefn1 = new ColorBarDefinition("", EColorbarType.TWO_COLORS, "", 5, 5, new ColorBarSegment(), new ApplicationOptionsMock());
                // Top and Bottom share one array instance in this test.
                m_bl.m_ColorBarDefinitionsTop = m_bl.m_ColorBarDefinitionsBottom = new ColorBarDefinition[] { cbDefn1, cbDefn1 };

                m_bl.m_bXYManualTrackingEnabledFront = true;
                m_bl.m_bXYManualTrackingEnabledBack = false;

                m_bl.UpdateXYManualTracking();

                _jobSideStandardTypeUpdaterMock.UpdateJobSideStandardTypes(m_jobPerfectingMock); 
                ReplayAndVerify(delegate()
                                    {
                                        m_bl.SaveResults();
                                    });

                Assert.AreEqual(EColorbarLocation.Top, m_jobPerfectingMock.GetColorbarLocation(true));
                Assert.AreEqual(EColorbarLocation.Top, m_jobPerfectingMock.GetColorbarLocation(false));

                Assert.AreSame(cbDefn1, m_jobPerfectingMock.GetColorBarDefinitions(true)[0]);
                Assert.AreSame(cbDefn1, m_jobPerfectingMock.GetColorBarDefinitions(true)[1]);
                Assert.AreSame(cbDefn1, m_jobPerfectingMock.GetColorBarDefinitions(false)[0]);
                Assert.AreSame(cbDefn1, m_jobPerfectingMock.GetColorBarDefinitions(false)[1]);
                Assert.AreEqual(true, m_jobPerfectingMock.GetXYManualEnabled(true));
                Assert.AreEqual(false, m_jobPerfectingMock.GetXYManualEnabled(false));
                Assert.AreSame(m_jobPerfectingMock, m_jobUpdaterMock.m_UpdateColorBars);
            }

            /// <summary>
            /// Slots hold a solid, a tint, a null and an overprint in that order; only the first
            /// two are editable.
            /// </summary>
            [Test]
            public void testIsPatchEnabled()
            {
                ColorBarSegment segment = new ColorBarSegment(Patch.CreateSolid(1, 5.0, 5.0, true, 1));
                segment.Add(Patch.CreateTint(1, 50, 5.0, 5.0, true, 2));
                segment.Add(null);
                segment.Add(Patch.CreateOverPrint(1, 2, 5.0, 5.0, true, 4));

                ColorBarDefinition colorBarDefinition = new ColorBarDefinition("", EColorbarType.TWO_COLORS, "", 5, 5, segment, new ApplicationOptionsMock());
                m_bl.SetColorBarDefinition(colorBarDefinition, false, 2);

                Assert.IsTrue(m_bl.IsPatchEditable(false, 2, 0));
                Assert.IsTrue(m_bl.IsPatchEditable(false, 2, 1));
                Assert.IsFalse(m_bl.IsPatchEditable(false, 2, 2));
                Assert.IsFalse(m_bl.IsPatchEditable(false, 2, 3));
            }

            [Test]
            public void testSelectPatch()
            {
                m_bl.SelectPatch(3);
                Assert.AreEqual(3, m_bl.m_iSelectedPatchIndex);
            }

            /// <summary>
            /// Selected patch 5. Front tier 1 with rendered inkwell 4 and back tier 2 with rendered
            /// inkwell 12 go through the conversion in SelectInkWell.
            /// </summary>
            [Test]
            public void testSelectInkWell()
            {
                m_bl.m_iSelectedPatchIndex = 5;
                m_bl.m_CBModifier = new ColorBarModifierMock();
                m_bl.m_CBModifierBack = new ColorBarModifierMock();

                m_bl.SelectInkWell(true, 1, 4);
                Assert.AreEqual(0, ((ColorBarModifierMock)m_bl.m_CBModifier).m_iUpdateColorBarWithNewInkwellColorBarIndex);
                Assert.AreEqual(5, ((ColorBarModifierMock)m_bl.m_CBModifier).m_iUpdateColorBarWithNewInkwellPatchIndex);
                Assert.AreEqual(4, ((ColorBarModifierMock)m_bl.m_CBModifier).m_iUpdateColorBarWithNewInkwellNewInkWell);

                m_bl.SelectInkWell(false, 2, 12);
                Assert.AreEqual(1, ((ColorBarModifierMock)m_bl.m_CBModifierBack).m_iUpdateColorBarWithNewInkwellColorBarIndex);
                Assert.AreEqual(5, ((ColorBarModifierMock)m_bl.m_CBModifierBack).m_iUpdateColorBarWithNewInkwellPatchIndex);
                Assert.AreEqual(6, ((ColorBarModifierMock)m_bl.m_CBModifierBack).m_iUpdateColorBarWithNewInkwellNewInkWell);
            }

            [Test]
            public void testDeselectPatch()
            {
                m_bl.m_iSelectedPatchIndex = 6;
                m_bl.DeselectPatch();
                Assert.AreEqual(-1, m_bl.m_iSelectedPatchIndex);
            }

            [Test]
            public void testShiftLeft()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED, 1);
                m_bl.m_viewBL = selector;
                selector.Select(5);

                m_bl.ShiftLeft();
                Assert.AreEqual(4, selector.GetStartSelection());
                Assert.AreEqual(4, selector.GetEndSelection());
            }

            [Test]
            public void testShiftRight()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED, 1);
                m_bl.m_viewBL = selector;
                selector.Select(5);
                m_bl.ShiftRight();
                
                Assert.AreEqual(6, selector.GetStartSelection());
                Assert.AreEqual(6, selector.GetEndSelection());
            }

            /// <summary>
            /// A 10-patch selector with a window of 5 accepts 2..7 as given.
            /// </summary>
            [Test]
            public void testSelect()
            {
                OneStepSelectorBusinessLogic selector = new OneStepSelectorBusinessLogic(No_OF_PATCHES_TO_BE_DISPLAYED, 5);
                m_bl.m_viewBL = selector;
                m_bl.Select(2, 7);
                
                Assert.AreEqual(2, selector.GetStartSelection());
                Assert.AreEqual(7, selector.GetEndSelection());
            }

            /// <summary>
            /// A 2-patch bar gets a new selector and freshly built modifiers.
            /// </summary>
            [Test]
            public void testUpdateColorBarViewBL()
            {
                ColorBarSegment segment = new ColorBarSegment(Patch.CreateSolid(1, 5.0, 5.0, true, 1));
                segment.Add(Patch.CreateSolid(1, 5.0, 5.0, true, 2));
                ColorBarDefinition cbDefinition = new ColorBarDefinition("", EColorbarType.TWO_COLORS, "", 5, 5, segment, new ApplicationOptionsMock());
                m_bl.UpdateColorBarViewBL(cbDefinition);

                Assert.IsNotNull(m_bl.m_viewBL);
                Assert.IsNotNull(m_bl.m_CBModifier);
                Assert.IsNotNull(m_bl.m_CBModifierBack);

                Assert.AreEqual(2, m_bl.m_viewBL.NumberOfElements);
                Assert.AreEqual(No_OF_PATCHES_TO_BE_DISPLAYED, m_bl.m_viewBL.NumberOfElementsInSelection);
                Assert.AreEqual(0, m_bl.m_viewBL.GetStartSelection());
                Assert.AreEqual(1, m_bl.m_viewBL.GetEndSelection());
            }

            /// <summary>
            /// Each side-and-tier pair writes its own slot. The cast back to float compares against
            /// the float values that SetColorBarHeight received.
            /// </summary>
            [Test]
            public void test_UpdateColorBarHeight()
            {
                m_bl.SetColorBarHeight(true, 8.5f, 1);
                m_bl.SetColorBarHeight(true, 3.9f, 2);
                m_bl.SetColorBarHeight(false, 2.9f, 1);
                m_bl.SetColorBarHeight(false, 2.0f, 2);
                Assert.AreEqual (8.5f, (float)m_bl.m_ColorBarDefinitionsTop[0].Height);
                Assert.AreEqual (3.9f, (float)m_bl.m_ColorBarDefinitionsTop[1].Height);
                Assert.AreEqual (2.9f, (float)m_bl.m_ColorBarDefinitionsBottom[0].Height);
                Assert.AreEqual (2.0f, (float)m_bl.m_ColorBarDefinitionsBottom[1].Height);
            }

            /// <summary>
            /// Four containers with inkwells {1, 2, 8}: the result grows to 8, the original entries
            /// keep their places and slots 4 to 7 are null.
            /// </summary>
            [Test]
            public void test_GetPressIColorContainerTop()
            {
                m_pnlPressInkWellsUtilityMock.m_ColorContainerTop = new IColorContainer[4]
                                                                        {
                                                                            null,
                                                                            new IColorContainerMock(),
                                                                            new IColorContainerMock(),
                                                                            new IColorContainerMock()
                                                                        };
                m_tPatchSignatureUtilityMock.m_arrInkWells = new int[]{1, 2, 8};
                IColorContainer[] colorContainers = m_bl.GetPressIColorContainerTop();
                Assert.AreEqual(8, colorContainers.Length);
                Assert.IsNull(colorContainers[0]);
                Assert.IsNotNull(colorContainers[1]);
                Assert.IsNotNull(colorContainers[2]);
                Assert.IsNotNull(colorContainers[3]);
                Assert.IsNull(colorContainers[4]);
                Assert.IsNull(colorContainers[5]);
                Assert.IsNull(colorContainers[6]);
                Assert.IsNull(colorContainers[7]);
            }

            /// <summary>
            /// Highest inkwell 2 is below 4, so the array comes back unpadded.
            /// </summary>
            [Test]
            public void test_GetPressIColorContainerBottom()
            {
                m_pnlPressInkWellsUtilityMock.m_ColorContainerBottom = new IColorContainer[4]
                                                                        {
                                                                            null,
                                                                            new IColorContainerMock(),
                                                                            new IColorContainerMock(),
                                                                            new IColorContainerMock()
                                                                        };
                m_tPatchSignatureUtilityMock.m_arrInkWells = new int[] { 1, 2 };
                IColorContainer[] colorContainers = m_bl.GetPressIColorContainerBottom();
                Assert.AreEqual(4, colorContainers.Length);
                Assert.IsNull(colorContainers[0]);
                Assert.IsNotNull(colorContainers[1]);
                Assert.IsNotNull(colorContainers[2]);
                Assert.IsNotNull(colorContainers[3]);
            }

            /// <summary>
            /// The shifter must receive the job's first front definition, the front interface and
            /// an inkwell count of 4.
            /// </summary>
            [Test]
            public void test_ShiftColorBar()
            {
                m_pnlPressInkWellsUtilityMock.m_ColorContainerTop = new IColorContainer[4]
                {
                    null,
                    new IColorContainerMock(),
                    new IColorContainerMock(),
                    new IColorContainerMock()
                };
                m_bl.ShiftColorBar(true, 1);
                Assert.AreEqual(m_jobPerfectingMock.GetColorBarDefinitions(true)[0], m_cbsDriverMock.m_cbDef);
                Assert.AreSame(m_bl.GetInkWellsInterface(true), m_cbsDriverMock.m_inkWells);
                Assert.AreEqual(4, m_cbsDriverMock.m_iNumOfInkWells);
            }

            /// <summary>
            /// The cast requires bottom slot 1 to hold a ColorBarDefinitionMock, whose flag shows
            /// that ReversePatches ran.
            /// </summary>
            [Test]
            public void test_FlopColorBar()
            {
                m_bl.FlopColorBar(false, 2);
                Assert.IsTrue(((ColorBarDefinitionMock)m_bl.m_ColorBarDefinitionsBottom[1]).m_bReversePatchesCalled);
            }

            /// <summary>
            /// Every fallback load must have asked for tier one. With both sides checked there must
            /// be two loads, front then back; otherwise only the front load.
            /// </summary>
            private void AssertLoadColorBarDefinition(bool expectBothColorbarsLoaded)
            {
                Assert.IsTrue(m_cbCurrentDataSourceMock._LoadColorBarDefinition_eTier.TrueForAll(eTier => eTier == EColorBarTier.TIER_ONE));
                if (expectBothColorbarsLoaded)
                {
                    Assert.AreEqual(2, m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront.Count);
                    Assert.AreEqual(true, m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront[0]);
                    Assert.AreEqual(false, m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront[1]);
                }
                else
                {
                    Assert.AreEqual(1, m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront.Count);
                    Assert.AreEqual(true, m_cbCurrentDataSourceMock._LoadColorBarDefinition_bIsFront[0]);
                }
            }

            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_NonPerfecting_SameNumberInkwells()
            {
                // Single-sided job: a chosen front bar of 2 inkwells against a baseline of 2 from
                // the current source is not fewer.
                SetUpHasFewerUniqueInkWellsThanOriginal(2,2,false,0,0,true);
                ReplayAndVerify(()=>
                {
                    Assert.IsFalse(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(false);
            }
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_NonPerfecting_FewerInkwells()
            {
                // Single-sided job: 2 against a baseline of 3 is fewer, after one front load.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 3, false, 0, 0, true);
                ReplayAndVerify(() =>
                {
                    Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(false);
            }
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_Perfecting_SameNumberInkwells()
            {
                // Perfecting job with 2 against 2 on both sides: nothing is fewer, so both sides
                // are loaded.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 2, true, 2, 2, true);
                ReplayAndVerify(() =>
                {
                    Assert.IsFalse(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(true);
            }
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_Perfecting_FewerInkwellsOnFront()
            {
                // The front has fewer, so the back is never checked and only the front load is
                // recorded.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 3, true, 2, 2, true);
                ReplayAndVerify(() =>
                {
                    Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(false);
            }
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_Perfecting_FewerInkwellsOnBack()
            {
                // The front is equal, so the back is checked and found fewer, giving two loads.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 2, true, 2, 3, true);
                ReplayAndVerify(() =>
                {
                    Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(true);
            }
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_Perfecting_FewerInkwellsOnBothSides()
            {
                // Both sides are fewer, but the front hit returns first, so there is only one
                // load.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 3, true, 2, 3, true);
                ReplayAndVerify(() =>
                {
                    Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                AssertLoadColorBarDefinition(false);
            }

            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_DiffColorbarChosenFromTemplateSide()
            {
                // The chosen bar's name is a template name, so its baseline comes through
                // LoadColorBar from the template source instead of the current source.
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 3, true, 2, 3, false);
                ReplayAndVerify(() =>
                {
                    Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal);
                });
                // if the colorbar selected is from the template dll, we should reload the colorbar definition
                Assert.AreEqual("Current CB", m_cbTemplateDataSourceMock.m_LoadColorBarDefinitionName);
            }

            /// <summary>
            /// A second tier that is not a template bar is compared with the job's second tier,
            /// not with its first.
            /// </summary>
            [Test]
            public void Test_HasFewerUniqueInkWellsThanOriginal_Perfecting_FewerInkwellsOnSecondTier()
            {
                SetUpHasFewerUniqueInkWellsThanOriginal(2, 2, true, true, true);
                m_bl.SetColorBarDefinition(m_bl.m_ColorBarDefinitionsTop[0], true, 2);
                ColorBarSegment patchesSecondTier = new ColorBarSegment();
                for (int i = 1; i <= 3; i++)
                {
                    patchesSecondTier.Add(Patch.CreateSolid(i, 5, 5, true, i));
                }
                m_cbCurrentDataSourceMock._LoadColorBarDefinition_Returns.Enqueue(new ColorBarDefinition("Second Tier CB", EColorbarType.TWO_COLORS, "", 5, 5, patchesSecondTier, new ApplicationOptionsMock()));
                // Slot 1's fallback load gets the 2-patch baseline, and 2 against 2 is not fewer.
                // Slot 2 now holds the same 2-patch bar, and its load gets the 3-patch baseline,
                // so 2 against 3 reports fewer. The recorded tiers are TIER_ONE and then
                // (EColorBarTier)1.
                ReplayAndVerify(() => Assert.IsTrue(m_bl.HasFewerUniqueInkWellsThanOriginal));
                CollectionAssert.AreEqual(new[] { EColorBarTier.TIER_ONE, (EColorBarTier)1 }, m_cbCurrentDataSourceMock._LoadColorBarDefinition_eTier);
            }

            /// <summary>
            /// Six-argument setup. For a perfecting job it calls ClearConstructor and works on the
            /// logic from SetupImpl. For a single-sided job it stubs the strict job mock's getters
            /// the constructor reads and gives StoreConstructor a delegate that builds the logic
            /// over that mock. It then prepares the front and, when perfecting, the back.
            /// </summary>
            private void SetUpHasFewerUniqueInkWellsThanOriginal(int numberInksFrontCurrent, int numberInksFrontOriginal, bool isPerfecting, int numberInksBackCurrent, int numberInksBackOriginal, bool isCBFromCurrentSide)
            {
                if (isPerfecting)
                {
                    ClearConstructor();
                }
                else
                {
                    SetupResult.For(_jobMock.GetXYManualEnabled()).Return(false);
                    SetupResult.For(_jobMock.GetFrontSideColorBarLocation()).Return(EColorbarLocation.Bottom);
                    SetupResult.For(_jobMock.GetInkWellsInterface()).Return(_inkWellsFront);
                    StoreConstructor(()=> m_bl = new DlgColorBarsBusinessLogic(_jobMock, m_jobUpdaterMock,
                        m_pnlPressInkWellsUtilityMock, m_cbTemplateDataSourceMock, m_cbCurrentDataSourceMock, m_tPatchSignatureUtilityMock, m_cbsDriverMock, null, null, null, _jobSideStandardTypeUpdaterMock,
                        30, 32.5));
                }
                SetUpHasFewerUniqueInkWellsThanOriginal(numberInksFrontCurrent, numberInksFrontOriginal, isPerfecting, true, isCBFromCurrentSide);
                if (isPerfecting)
                {
                    SetUpHasFewerUniqueInkWellsThanOriginal(numberInksBackCurrent, numberInksBackOriginal, isPerfecting, false, isCBFromCurrentSide);
                }
            }

            /// <summary>
            /// Builds the dialog's current bar with numberInksCurrent solid patches, puts it in the
            /// job and in dialog slot 1 with slot 2 empty, then builds a baseline of
            /// numberInksOriginal patches. The baseline is queued on the current source, or on the
            /// template source with the name "Current CB" added so the lookup takes the template
            /// branch.
            /// </summary>
            private void SetUpHasFewerUniqueInkWellsThanOriginal(int numberInksCurrent, int numberInksOriginal, bool isPerfecting, bool isFront, bool isCBFromCurrentSide)
            {
                // create new colorbardefinition: currentCB    
                ColorBarSegment patchesCurrent = new ColorBarSegment();
                for (int i = 1; i <= numberInksCurrent; i++)
                {
                    patchesCurrent.Add(Patch.CreateSolid(i, 5, 5, true, i));
                }
                ColorBarDefinition currentCB = new ColorBarDefinition("Current CB",
                                                          EColorbarType.TWO_COLORS,
                                                          "",
                                                          5,
                                                          5,
                                                          patchesCurrent,
                                                          new ApplicationOptionsMock());
                if (isPerfecting)
                {
                    m_jobPerfectingMock.SetColorBarDefinitions(new ColorBarDefinition[] { currentCB, null }, isFront);
                }
                else
                {
                    // The single-sided job mock answers both definition getters with the same
                    // two-slot array.
                    SetupResult.For(_jobMock.GetColorBarDefinitions()).Return(new ColorBarDefinition[] { currentCB, null }); 
                    SetupResult.For(_jobMock.GetColorBarDefinitions(true)).Return(new ColorBarDefinition[] { currentCB, null });
                }
                m_bl.SetColorBarDefinition(currentCB, isFront, 1);
                // An empty second slot is skipped by the check, so only tier one is compared.
                m_bl.SetColorBarDefinition(null, isFront, 2);
                // create colorbar to load (either through cb template file or through the job . so far the current cb is already set through the constructor of the business logic, so add new colorbardefition: newCB
                ColorBarSegment patchesOriginal = new ColorBarSegment();
                for (int i = 1; i <= numberInksOriginal; i++)
                {
                    patchesOriginal.Add(Patch.CreateSolid(i, 5, 5, true, i));
                }
                ColorBarDefinition originalCB = new ColorBarDefinition("Original CB",
                                          EColorbarType.TWO_COLORS,
                                          "",
                                          5,
                                          5,
                                          patchesOriginal,
                                          new ApplicationOptionsMock());
                if (isCBFromCurrentSide)
                {
                    m_cbCurrentDataSourceMock._LoadColorBarDefinition_Returns.Enqueue(originalCB);
                }
                else
                {
                    // Listing the chosen bar's name makes GetHasFewerUniqueInkWellsThanOriginal
                    // load its baseline from the template source.
                    m_cbTemplateDataSourceMock.m_ListColorBarNames.Add("Current CB");
                    m_cbTemplateDataSourceMock._LoadColorBarDefinition_Returns.Enqueue(originalCB);
                }
            }
        }
        #endregion
    }
}
