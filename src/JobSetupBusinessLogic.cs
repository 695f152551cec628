/*
 * Builds and holds an editable working copy of a print job's ink-well and colour-bar setup. It
 * also answers questions about the press and its ink wells by passing them to a press ink-wells
 * helper. The constructor and ResetJob clone the job's ink-well interfaces and colour-bar
 * definitions into fields. Those copies then seed colour-bar modifiers and are handed to the
 * helper's ParsePressAndInkWells. UpdateColorBarDefinitions writes the working arrays back to the
 * job. Every step branches on whether the runtime job is a JobPerfecting, which has separate top
 * (front) and bottom (back) sides. A nested NUnit fixture with hand-written fakes and one Rhino
 * Mocks mock exercises these paths.
 */
using System;
using System.Collections;
using System.Drawing;
using AlraLio.ColorContainer;
using AlraLio.ColorEnumerations;
using Rhino.Mocks;
using NUnit.Framework;
using AlraLio.Utility.Rhino;

using AlraLio.Utility;

using ColorBar;

using PressInterface;

using ATSIICore;
using ATSIICore.Sheets;
using ATSIICore.Jobs;
using ATSIICore.Inks;
using ATSIICore.JobUpdater;

using ATSII.Standards;

namespace ATSII
{
    /// <summary>
    /// Keeps a top and a bottom copy of each piece of setup. For a single-sided job only the top
    /// copies are filled. The bottom colour-bar array is set to an empty array, and the bottom
    /// ink-well interface is left as it was.
    /// </summary>
    public class JobSetupBusinessLogic
    {
        /// <summary>
        /// Assigns nothing and runs no initialisation, so every field stays null. A subclass built
        /// through this constructor must fill the fields before calling anything that reads m_job
        /// or m_pnlPressIWUtil, such as ResetJob or IsPerfectingJob.
        /// </summary>
        protected JobSetupBusinessLogic()
        {
        }
        
        /// <summary>
        /// Stores the four collaborators, then runs the Init hook and a full ResetJob. After
        /// construction the working copies, modifiers and helper state already reflect the job. The
        /// standard-type updater is only read by UpdateJobSideStandardTypes, so the tests pass null
        /// for it.
        /// </summary>
        public JobSetupBusinessLogic(Job job, IJobUpdater updater, PnlPressInkWellsUtility pressInkWellsUtility, JobSideStandardTypeUpdater jobSideStandardTypeUpdater)
        {
            // These assignments must come before Init and ResetJob. ResetJob reads m_job to choose
            // the perfecting branch, and it calls m_pnlPressIWUtil at its end.
            m_job = job;
            m_JobUpdater = updater;
            m_pnlPressIWUtil = pressInkWellsUtility;
            m_jobSideStandardTypeUpdater = jobSideStandardTypeUpdater;
            
            // Init and ResetJob are virtual, so a subclass's overrides run here. They run after
            // the subclass's field initialisers but before its own constructor body.
            Init();
            ResetJob();
        }
        
        #region fields
        /// <summary>
        /// The job being edited. Its runtime type (JobPerfecting or not) selects every top/bottom
        /// branch in this class.
        /// </summary>
        protected Job m_job;
        
        /// <summary>
        /// Clones of the job's ink-well interfaces, made in InitInkWellsInterfaces. Edits to them
        /// do not touch the job's own objects. The bottom clone is only assigned for a perfecting
        /// job.
        /// </summary>
        protected InkWellsInterface m_InkWellsInterfaceTop;
        protected InkWellsInterface m_InkWellsInterfaceBottom;

        /// <summary>
        /// Working copies of the colour-bar definitions. Each array has the same length as the
        /// job's array for that side. Non-null entries are clones and null slots stay null, so
        /// {defn, null} becomes a length-2 array with a null second slot.
        /// </summary>
        protected ColorBarDefinition[] m_ColorBarDefinitionsTop;
        protected ColorBarDefinition[] m_ColorBarDefinitionsBottom;

        /// <summary>
        /// Modifiers built over the working colour-bar arrays by InitColorBarModifier. The back
        /// modifier is only created when the bottom array has at least one slot.
        /// </summary>
        protected ColorBarModifier m_CBModifier;
        protected ColorBarModifier m_CBModifierBack;
        /// <summary>
        /// Helper that supplies press ink-well counts, start numbers and colour containers. It also
        /// receives the working ink-well interfaces at the end of ResetJob.
        /// </summary>
        protected PnlPressInkWellsUtility m_pnlPressIWUtil;
        private readonly JobSideStandardTypeUpdater m_jobSideStandardTypeUpdater;
        /// <summary>
        /// Kept from the constructor. The tests check it is the very instance passed in.
        /// </summary>
        protected IJobUpdater m_JobUpdater;
        #endregion
        
        #region Virtual methods
        /// <summary>
        /// Hook run once from the public constructor, before ResetJob. It is empty here, so
        /// subclasses may override it to prepare state that their ResetJob overrides need.
        /// </summary>
        protected virtual void Init()
        {
        }
        #endregion
        
        
        /// <summary>
        /// Replaces the working ink-well interfaces with clones of the job's. For a perfecting job
        /// it clones both the front (true) and back (false) interfaces. Otherwise it clones only
        /// the single interface into the top field, and the bottom field keeps whatever it held,
        /// which is null on a freshly built object.
        /// </summary>
        protected void InitInkWellsInterfaces()
        {
            if (IsPerfectingJob())
            {
                // The job is cast to JobPerfecting to reach the side-specific getter. This is only
                // reached after IsPerfectingJob has confirmed the runtime type.
                m_InkWellsInterfaceTop = (InkWellsInterface) ((JobPerfecting)m_job).GetInkWellsInterface(true).Clone();
                m_InkWellsInterfaceBottom = (InkWellsInterface) ((JobPerfecting)m_job).GetInkWellsInterface(false).Clone();
            }
            else
                m_InkWellsInterfaceTop = (InkWellsInterface) m_job.GetInkWellsInterface().Clone();
        }
        
        protected void InitColorBars()
        {
            // Copies the job's colour-bar definitions into the working arrays, slot by slot. Each
            // non-null definition is cloned and each null slot stays null, so editing the working
            // copy does not change the job until UpdateColorBarDefinitions. Single-sided jobs use
            // the parameterless getter; perfecting jobs read front and back separately.
            if (!IsPerfectingJob())
            {
                // The array is sized from the job's array, so tier positions are kept. Index 0
                // stays the first tier even when the second slot is empty.
                m_ColorBarDefinitionsTop = new ColorBarDefinition[m_job.GetColorBarDefinitions().Length];
                for (
                    int i = 0;
                    i < m_job.GetColorBarDefinitions().Length;
                    i++
                )
                {
                    // Null slots are skipped because calling Clone on them would throw. The new
                    // array already holds null there by default.
                    if (m_job.GetColorBarDefinitions()[i] != null)
                    {
                        m_ColorBarDefinitionsTop[i] = (ColorBarDefinition)
                                                 m_job.
                                                     GetColorBarDefinitions()[i
                                                                             ].
                                                     Clone();
                    }
                }

                // A single-sided job gets an empty bottom array, not null. InitColorBarModifier
                // then skips the back modifier because the length is 0.
                m_ColorBarDefinitionsBottom = new ColorBarDefinition[0];
            }
            else
            {
                // Front side of a perfecting job. It follows the same per-slot clone rule as the
                // single-sided branch.
                m_ColorBarDefinitionsTop = new ColorBarDefinition[m_job.GetColorBarDefinitions(true).Length];
                for (
                    int i = 0;
                    i < m_job.GetColorBarDefinitions(true).Length;
                    i++
                )
                {
                    if (m_job.GetColorBarDefinitions(true)[i] != null)
                    {
                        m_ColorBarDefinitionsTop[i] =
                            (ColorBarDefinition)m_job.GetColorBarDefinitions(true)[i].Clone();
                    }
                }

                // Back side of a perfecting job. Its length follows the job's back array,
                // independent of the front. For example, front {a, b} with back {c, null} yields
                // two length-2 arrays, with the second bottom slot null.
                m_ColorBarDefinitionsBottom = new ColorBarDefinition[m_job.GetColorBarDefinitions(false).Length];
                for (
                    int i = 0;
                    i < m_job.GetColorBarDefinitions(false).Length;
                    i++
                )
                {
                    if (m_job.GetColorBarDefinitions(false)[i] != null)
                    {
                        m_ColorBarDefinitionsBottom[i] =
                            (ColorBarDefinition)m_job.GetColorBarDefinitions(false)[i].Clone();
                    }
                }
            }
        }
        
        /// <summary>
        /// Private accessor used by the measurement-setting getters and HasSheets. It returns the
        /// stored job as is.
        /// </summary>
        private Job GetJob()
        {
            return m_job;
        }
        
        /// <summary>
        /// Returns what IllumObs should we use for both the "Readings" pane in the inkwell editor,
        /// and the pakous mode measuring and pass/fail calcs.
        /// 
        /// This could be different from the IllumObs of the job, depending on set legacy states etc.
        /// </summary>
        public virtual EIllumObs GetIllumObs()
        {
            // Delegates straight to the job. Any different value described above has to come from
            // an override.
            return GetJob().GetIllumOBS();
        }
        
        /// <summary>
        /// Like GetIllumObs above, returns what Status the density readings for ink wells should record in.
        /// 
        /// This could be different from the IllumObs of the job, depending on set legacy states etc.
        /// </summary>
        public virtual EDensityStatus GetDensityStatus()
        {
            // Delegates straight to the job, in the same way as GetIllumObs.
            return GetJob().GetDensityStatus();
        }

        /// <summary>
        /// Returns true when the job's sheets model has at least one sheet, or when it reports
        /// imported sheets. It is false only when the model is empty and nothing was imported.
        /// </summary>
        public virtual bool HasSheets()
        {
            return !GetJob().GetSheetsModelVisitor().IsEmpty() || GetJob().GetSheetsModelVisitor().HasImported();
        }

        /// <summary>
        /// Returns the stored working copy by reference, including null. For a single-sided job,
        /// false therefore gives the unassigned bottom field.
        /// </summary>
        public virtual InkWellsInterface GetInkWellsInterface(bool bIsTop)
        {
            if (bIsTop)
                return m_InkWellsInterfaceTop;
            else
                return m_InkWellsInterfaceBottom;
        }

        /// <summary>
        /// Reads the press ink-well count for the chosen side from the helper. It does not use the
        /// working ink-well interfaces.
        /// </summary>
        protected int GetNumOfInkWellsInPress(bool bIsTop)
        {
            if (bIsTop)
                return m_pnlPressIWUtil.GetPressInkWellAmountTop();
            else
                return m_pnlPressIWUtil.GetPressInkWellAmountBottom();
        }
        
        /// <summary>
        /// Routes through the virtual per-side methods rather than the helper directly. Overrides
        /// of those methods therefore also change what this returns.
        /// </summary>
        public virtual IColorContainer[] GetIColorContainers(bool bIsTop)
        {
            if (bIsTop)
                return GetPressIColorContainerTop();
            else
                return GetPressIColorContainerBottom();
        }
        
        /// <summary>
        /// Returns the helper's array unchanged. The tests check it is the same instance.
        /// </summary>
        protected virtual IColorContainer[] GetPressIColorContainerTop()
        {
            return m_pnlPressIWUtil.GetPressIColorContainerTop();
        }

        protected virtual IColorContainer[] GetPressIColorContainerBottom()
        {
            return m_pnlPressIWUtil.GetPressIColorContainerBottom();
        }
        
        /// <summary>
        /// Passes the helper's start ink-well number through unchanged. The tests check that the
        /// helper was actually called.
        /// </summary>
        public virtual int GetPressStartInkWellNumTop()
        {
            return m_pnlPressIWUtil.GetPressStartInkWellNumTop();
        }
        
        public virtual int GetPressStartInkWellNumBottom()
        {
            return m_pnlPressIWUtil.GetPressStartInkWellNumBottom();
        }

        /// <summary>
        /// Decided only by the job's runtime type, not by the press type. A plain Job with a
        /// perfecting press still answers false.
        /// </summary>
        public virtual bool IsPerfectingJob()
        {
            return m_job is JobPerfecting;
        }
        
        /// <summary>
        /// Returns the job's Press property as is, with no check of its type.
        /// </summary>
        public virtual PressInterface.Press GetPress()
        {
            return m_job.Press;
        }
        
        /// <summary>
        /// Selects the side and then calls the virtual per-side getter, so true gives the top value
        /// and false the bottom value.
        /// </summary>
        public virtual int GetStartInkWellNum(bool bIsTop)
        {
            if (bIsTop)
                return GetPressStartInkWellNumTop();
            else
                return GetPressStartInkWellNumBottom();
        }
        
        /// <summary>
        /// Empty hook called first in ResetJob. Overrides run before the ink wells and colour bars
        /// are rebuilt.
        /// </summary>
        protected virtual void InitPress()
        {
        }

        /// <summary>
        /// For a perfecting job, returns the job's own back array without cloning it. Changes to
        /// that array change the job. Any other job gets a new empty array, never null.
        /// </summary>
        protected virtual ColorBarDefinition[] GetColorBarDefinitionsBack()
        {
            if (IsPerfectingJob())
                return ((JobPerfecting)m_job).GetColorBarDefinitionsBack();
            return new ColorBarDefinition[0];
        }

        /// <summary>
        /// Rebuilds all working state from the job, in a fixed order. The press hook runs first,
        /// then the ink-well clones, then the colour-bar copies, then the modifiers. The modifiers
        /// wrap the freshly copied arrays, so they must come after InitColorBars. Calling this
        /// discards unsaved edits held in the working copies.
        /// </summary>
        public virtual void ResetJob()
        {
            InitPress();
            InitInkWellsInterfaces();
            InitColorBars();
            InitColorBarModifier();
            // Passes the freshly cloned interfaces, not the job's originals, so the helper works
            // on the same objects this class exposes. For a single-sided job the bottom argument
            // is whatever the bottom field holds, which is null on a new object.
            m_pnlPressIWUtil.ParsePressAndInkWells(m_InkWellsInterfaceTop, m_InkWellsInterfaceBottom);
        }
        
        /// <summary>
        /// Always builds a new top modifier, even over an empty array. A back modifier is built
        /// only for a non-null, non-empty bottom array. When that is skipped, m_CBModifierBack
        /// keeps its previous value, which is null on a freshly constructed single-sided object.
        /// </summary>
        public void InitColorBarModifier()
        {
            m_CBModifier = new ColorBarModifier(m_ColorBarDefinitionsTop);
            
            // The null check covers subclasses that leave the bottom array unset. The length check
            // leaves single-sided jobs, whose bottom array is empty, without a back modifier.
            if (m_ColorBarDefinitionsBottom != null &&
                m_ColorBarDefinitionsBottom.Length != 0)
            {
                m_CBModifierBack = new ColorBarModifier(m_ColorBarDefinitionsBottom);
            }
        }

        /// <summary>
        /// Hands the working arrays themselves to the job, not copies. Later edits to those arrays
        /// are therefore visible through the job. A perfecting job gets two calls, front with true
        /// first and then back with false.
        /// </summary>
        public virtual void UpdateColorBarDefinitions()
        {
            if (!IsPerfectingJob())
            {
                m_job.SetColorBarDefinitions(m_ColorBarDefinitionsTop);
            }
            else
            {
                ((JobPerfecting)m_job).SetColorBarDefinitions(
                    m_ColorBarDefinitionsTop, true);
                ((JobPerfecting)m_job).SetColorBarDefinitions(m_ColorBarDefinitionsBottom, false);
            }
        }

        /// <summary>
        /// Passes the stored job to the standard-type updater. It throws if the updater given to
        /// the constructor was null.
        /// </summary>
        public virtual void UpdateJobSideStandardTypes()
        {
            m_jobSideStandardTypeUpdater.UpdateJobSideStandardTypes(m_job);
        }

        /// <summary>
        /// Nested inside the class under test, so the tests can read and assign its protected
        /// fields and call its protected methods directly. Most tests replace fields or construct a
        /// fresh object to control the branch under test.
        /// </summary>
        [TestFixture]
        public class JobSetupBusinessLogicTest : MockTestClass
        {
            /// <summary>
            /// Object under test. SetupImpl builds it over the single-sided JobMock, and individual
            /// tests may replace it with one built over the perfecting mock.
            /// </summary>
            private JobSetupBusinessLogic m_jobSetupBL;

            /// <summary>
            /// Single-sided fake job. Its colour bars and ink wells are public fields, so tests can
            /// change them before calling InitColorBars or similar.
            /// </summary>
            private JobMock m_jobMock;

            /// <summary>
            /// Perfecting fake job, prepared in SetupImpl but only used by tests that construct a
            /// new object over it.
            /// </summary>
            private JobPerfectingMock m_jobPerfectingMock;

            /// <summary>
            /// Fake helper that records calls. Its flags start false, which the call-detection
            /// tests rely on.
            /// </summary>
            private PnlPressInkWellsUtilityMock m_pnlPressIWUtilMock;

            private JobUpdaterMock m_jobUpdaterMock;
            /// <summary>
            /// Rhino Mocks mock. A call made on it directly in a test is recorded as the expected
            /// call.
            /// </summary>
            private JobSideStandardTypeUpdater _jobSideStandardTypeUpdaterMock;
            
            /// <summary>
            /// Prepares both fake jobs and the fake collaborators, then constructs the object under
            /// test over the single-sided job. Construction immediately runs ResetJob, so the fake
            /// job must already have its colour bars, ink wells and press.
            /// </summary>
            protected override void SetupImpl()
            {
                this.m_jobMock = new JobMock();
                // An empty definitions array gives an empty top working array during construction.
                // A null array would throw at .Length in InitColorBars.
                this.m_jobMock.m_mockCBDefns = new ColorBarDefinition[0];
                this.m_jobMock.m_mockInkWells = new InkWellsMock();
                // The press arguments are arbitrary to these tests. Only the fact that a press is
                // set matters here.
                this.m_jobMock.SetPress(
                    PressFactory.Create("", "",
                        PressInterface.EPressType.EPressSingle, 1, 1.2, 2.3, 1, true, false, -1));

                this.m_jobPerfectingMock = new JobPerfectingMock();
                this.m_jobPerfectingMock.SetPress(
                    new PressPerfectedMock()
                    );
                // Empty front and back arrays let the perfecting mock be used to construct the
                // object without further setup.
                this.m_jobPerfectingMock.m_mockCBDefnsFront = new ColorBarDefinition[0];
                this.m_jobPerfectingMock.m_mockCBDefnsBack = new ColorBarDefinition[0];

                this.m_pnlPressIWUtilMock = new PnlPressInkWellsUtilityMock();

                m_jobUpdaterMock = new JobUpdaterMock();
                // CreateMock gives a strict mock in record mode, so only calls recorded in advance
                // are accepted after replay.
                _jobSideStandardTypeUpdaterMock = Mocks.CreateMock<JobSideStandardTypeUpdater>();
                // Passes the real mock for the standard-type updater because
                // Test_UpdateJobSideStandardTypes uses this instance.
                m_jobSetupBL = new JobSetupBusinessLogic(this.m_jobMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, _jobSideStandardTypeUpdaterMock);
            }
            
            /// <summary>
            /// No-op implementation of IJobUpdater. It exists only to satisfy the constructor's
            /// parameter and to be checked by identity.
            /// </summary>
            public class JobUpdaterMock : IJobUpdater
            {
                public void UpdateColorBars(Job job) { }

                public void
                    UpdateIsMakeReadyMode(IJobInfo jobInfo,
                        bool bIsInMakeReadyMode,
                        IJobSheetSide jobSheetSide) { }

                public void UpdateLockPatch(IJobInfo jobInfo,
                    IJobSheetSide jobSheetSide,
                    int iLockPatchIndex,
                    double dLockPatchXPos,
                    double dLockPatchYPos,
                    bool bIsBottomBar) { }

                public void UpdatePressAndInks(Job job,
                    ArrayList alInkWellChangeInstructionsFront,
                    ArrayList alInkWellChangeInstructionsBack,
                    ICollection coHandheldTargetColors) { }

                public void UpdateSheets(Job job) { }

                public void
                    UpdateSheetLength(IJobInfo jobInfo,
                        double dSheetLength) { }

                public void
                    UpdateIsActualMode(IJobInfo jobInfo,
                        bool bIsActualMode) { }

                public void
                    UpdateInkKeyOnOffStatus(IJobInfo jobInfo,
                        IJobSheetSide jobSheetSide,
                        EPatchManagedStatus[][]
                            arrInkKeyOnOffStatus) { }

                public void UpdateWideToleranceFactor(Job job)
                {
                }

                public void UpdateInkWellsForMakeOK(IJobInfo jobInfo, InkWellsInterface inkWellsInterface, bool bIsFront)
                {
                }
            }

            /// <summary>
            /// Fake ink-well set that fills positions 4 through 8 with one ink each, five FillInk
            /// calls in all. The tests read this through GetNumberOfUsedInks as 5. The ink names
            /// and data are fixed inputs and are not compared by any test.
            /// </summary>
            public class InkWellsMock : InkWellsInterface
            {
                public InkWellsMock()
                {
                    TemplateColorGroup tcg = new TemplateColorGroup();
                    tcg.Name = "Mock Color Library";
                    // Fixed 31-value colour data used to build an ink. The values are test input
                    // only.
                    ColorData cdYellow = new ColorData(new double[31]
                    {
                        16.34,
                        24.41,
                        29.92,
                        34.87,
                        39.26,
                        41,
                        40.01,
                        36.96,
                        31.11,
                        26.43,
                        20.78,
                        15.9,
                        11.84,
                        8.46,
                        5.73,
                        3.71,
                        2.32,
                        1.53,
                        1.14,
                        0.93,
                        0.85,
                        0.84,
                        0.89,
                        0.94,
                        1.06,
                        1.35,
                        1.65,
                        1.85,
                        1.93,
                        1.84,
                        1.61
                    });
                    
                    Ink inkDarkCyan = new Ink("DarkCyan", tcg, 0, null, 
                        EDensityResponse.Dr_Cyan, new ColorData[]{ cdYellow });
                    
                    // Places the ink at ink-well position 4. Later calls fill positions 5, 6, 7
                    // and 8.
                    FillInk(inkDarkCyan, 4);
                    
                    ColorData cdBlack = new ColorData(new double[31]
                    {
                        2.65,
                        2.46,
                        2.43,
                        2.53,
                        2.67,
                        2.94,
                        3.07,
                        3.25,
                        3.32,
                        3.46,
                        3.34,
                        3.1,
                        2.89,
                        2.86,
                        2.71,
                        2.51,
                        2.4,
                        2.65,
                        2.94,
                        3.02,
                        3.0,
                        2.89,
                        2.79,
                        2.83,
                        2.96,
                        3.24,
                        3.49,
                        3.54,
                        3.47,
                        3.33,
                        3.12
                    });
                    
                    
                    Ink inkBlack = new Ink("Black", tcg, 0, null, 
                        EDensityResponse.Dr_Black, new ColorData[]{ cdBlack });
                    
                    FillInk(inkBlack, 5);
                    
                    ColorData cdSilver = new ColorData(new double[31]
                    {
                        21.65,
                        23.32,
                        25.79,
                        26.43,
                        26.5,
                        26.35,
                        26.24,
                        26.18,
                        26.2,
                        26.19,
                        26.13,
                        26.08,
                        25.99,
                        25.82,
                        25.88,
                        25.78,
                        25.64,
                        24.59,
                        24.59,
                        25.59,
                        25.58,
                        25.52,
                        25.43,
                        25.33,
                        25.24,
                        25.19,
                        25.14,
                        25.01,
                        24.85,
                        24.72,
                        24.59
                    });
                    
                    
                    Ink inkSilver = new Ink("Silver", tcg, 0, null, 
                        EDensityResponse.Dr_Black, new ColorData[]{ cdSilver });
                    
                    FillInk(inkSilver, 6);
                    
                    ColorData cdAnything = new ColorData(new double[31]
                    {
                        21.65,
                        23.32,
                        25.79,
                        26.43,
                        26.5,
                        26.35,
                        26.24,
                        26.18,
                        26.2,
                        26.19,
                        26.13,
                        26.08,
                        25.99,
                        25.82,
                        25.88,
                        25.78,
                        25.64,
                        24.59,
                        24.59,
                        25.59,
                        25.58,
                        25.52,
                        25.43,
                        25.33,
                        25.24,
                        25.19,
                        25.14,
                        25.01,
                        24.85,
                        24.72,
                        24.59
                    });
                    
                    
                    Ink inkMagenta = new Ink("Blah", tcg, 0, null, 
                        EDensityResponse.Dr_Black, new ColorData[]{ cdAnything });
                    
                    FillInk(inkMagenta, 7);
                    
                    ColorData cdFoo = new ColorData(new double[31]
                    {
                        21.65,
                        23.32,
                        25.79,
                        26.43,
                        26.5,
                        26.35,
                        26.24,
                        26.18,
                        26.2,
                        26.19,
                        26.13,
                        26.08,
                        25.99,
                        25.82,
                        25.88,
                        25.78,
                        25.64,
                        24.59,
                        24.59,
                        25.59,
                        25.58,
                        25.52,
                        25.43,
                        25.33,
                        25.24,
                        25.19,
                        25.14,
                        25.01,
                        24.85,
                        24.72,
                        24.59
                    });
                    
                    Ink inkCyan = new Ink("Foo", tcg, 0, null, 
                        EDensityResponse.Dr_Black, new ColorData[]{ cdFoo });
                    
                    FillInk(inkCyan, 8);
                }
            }

            /// <summary>
            /// Second fake ink-well set that fills positions 1 through 4, four FillInk calls in
            /// all. It is used as the back side so the test can tell front (5 inks) from back (4
            /// inks).
            /// </summary>
            public class InkWellsMock2 : InkWellsInterface
            {
                public InkWellsMock2()
                {
                    TemplateColorGroup tcg = new TemplateColorGroup();
                    tcg.Name = "Mock Color Library";
                    ColorData cdYellow = new ColorData(new double[31]
                    {
                        3.63,
                        3.34,
                        3.33,
                        3.46,
                        3.73,
                        4.65,
                        5.56,
                        8.74,
                        13.44,
                        27.42,
                        48.03,
                        63.89,
                        73.97,
                        77.26,
                        77.08,
                        76.58,
                        76.15,
                        76.47,
                        76.99,
                        77.32,
                        77.71,
                        78.41,
                        78.98,
                        78.88,
                        78.66,
                        78.7,
                        78.98,
                        79.76,
                        80.57,
                        80.99,
                        81.14
                    });
                    
                    Ink inkYellow = new Ink("Yellow", tcg, 0, null, 
                        EDensityResponse.Dr_Yellow, new ColorData[]{ cdYellow });
                    
                    // First of four placements, at positions 1, 2, 3 and 4.
                    FillInk(inkYellow, 1);
                    
                    ColorData cdMagenta = new ColorData(new double[31]
                    {
                        21.44,
                        28.24,
                        33.52,
                        33.63,
                        30.99,
                        24.85,
                        21.43,
                        16.39,
                        12.89,
                        10.5,
                        8.43,
                        6.34,
                        4.85,
                        4.56,
                        4.57,
                        4.14,
                        4.59,
                        7.07,
                        13.45,
                        28.17,
                        44.69,
                        57.83,
                        67.86,
                        72.37,
                        74.21,
                        75.34,
                        75.96,
                        77.17,
                        78.27,
                        78.93,
                        79.26
                    });
                    
                    
                    Ink inkMagenta = new Ink("Magenta", tcg, 0, null, 
                        EDensityResponse.Dr_Magenta, new ColorData[]{ cdMagenta });

                    FillInk(inkMagenta, 2);
                    
                    ColorData cdCyan = new ColorData(new double[31]
                    {
                        24.7,
                        35.45,
                        45.69,
                        55.35,
                        60.93,
                        65.6,
                        66.16,
                        66.61,
                        65.27,
                        64.66,
                        61.21,
                        56.48,
                        50.04,
                        41.48,
                        32.46,
                        23.87,
                        16.7,
                        12.84,
                        10.66,
                        9.11,
                        8.24,
                        7.77,
                        7.65,
                        7.71,
                        8.05,
                        8.9,
                        9.7,
                        9.91,
                        9.75,
                        9.29,
                        8.5
                    });
                    
                    
                    Ink inkCyan = new Ink("Cyan", tcg, 0, null, 
                        EDensityResponse.Dr_Cyan, new ColorData[]{ cdCyan });
                    
                    FillInk(inkCyan, 3);
                    
                    ColorData cdDarkCyan = new ColorData(new double[31]
                    {
                        16.34,
                        24.41,
                        29.92,
                        34.87,
                        39.26,
                        41,
                        40.01,
                        36.96,
                        31.11,
                        26.43,
                        20.78,
                        15.9,
                        11.84,
                        8.46,
                        5.73,
                        3.71,
                        2.32,
                        1.53,
                        1.14,
                        0.93,
                        0.85,
                        0.84,
                        0.89,
                        0.94,
                        1.06,
                        1.35,
                        1.65,
                        1.85,
                        1.93,
                        1.84,
                        1.61
                    });
                    
                    Ink inkDarkCyan = new Ink("DarkCyan", tcg, 0, null, 
                        EDensityResponse.Dr_Cyan, new ColorData[]{ cdDarkCyan });
                    
                    FillInk(inkDarkCyan, 4);
                }
            }
            
            /// <summary>
            /// Single-sided fake job. Its getters return the public fields at call time, and its
            /// setter only records the array it receives.
            /// </summary>
            public class JobMock : Job
            {
                /// <summary>
                /// Exposes assignment of the job's Press, letting tests swap presses after the
                /// object under test already exists.
                /// </summary>
                public void SetPress(PressInterface.Press press)
                {
                    this.Press = press;
                }
                
                /// <summary>
                /// Returned as is by GetColorBarDefinitions. It can contain null slots to model a
                /// missing second tier.
                /// </summary>
                public ColorBarDefinition[] m_mockCBDefns;
                
                /// <summary>
                /// Each JobMock gets its own InkWellsMock unless a test replaces it.
                /// </summary>
                public InkWellsInterface m_mockInkWells = new InkWellsMock();

                /// <summary>
                /// Records the last array passed to SetColorBarDefinitions.
                /// UpdateColorBarDefinitions_Normal checks it is the same reference.
                /// </summary>
                public ColorBarDefinition[] m_SetColorBarDefinitions;

                public override ColorBarDefinition[] GetColorBarDefinitions()
                {
                    return m_mockCBDefns;
                }

                public override InkWellsInterface GetInkWellsInterface()
                {
                    return m_mockInkWells;
                }

                public override void SetColorBarDefinitions(ColorBarDefinition[] cbds)
                {
                    m_SetColorBarDefinitions = cbds;
                }
            }

            /// <summary>
            /// Perfecting fake job that returns separate front and back arrays and interfaces by
            /// side flag. It logs every colour-bar set call instead of storing it.
            /// </summary>
            public class JobPerfectingMock : JobPerfecting
            {
                /// <summary>
                /// Parallel logs. Entry i of both lists describes the i-th SetColorBarDefinitions
                /// call, giving its array and its front flag.
                /// </summary>
                public ArrayList m_alSetColorBarDefinitions = new ArrayList();

                public ArrayList m_alSetColorBarDefinitionsIsFront = new ArrayList();

                public ColorBarDefinition[] m_mockCBDefnsFront;

                public ColorBarDefinition[] m_mockCBDefnsBack;
                
                public InkWellsInterface m_mockInkWellsFront = new InkWellsMock();
                public InkWellsInterface m_mockInkWellsBack = new InkWellsMock();
                
                public void SetPress(PressInterface.Press press)
                {
                    this.Press = press;
                }

                /// <summary>
                /// Appends to both logs, so calling UpdateColorBarDefinitions twice would give four
                /// entries.
                /// </summary>
                public override void SetColorBarDefinitions(ColorBarDefinition[] cbds, bool bIsFront)
                {
                    m_alSetColorBarDefinitions.Add(cbds);
                    m_alSetColorBarDefinitionsIsFront.Add(bIsFront);
                }

                /// <summary>
                /// The parameterless getter returns the front array, matching the true branch of
                /// the side-flag overload.
                /// </summary>
                public override ColorBarDefinition[] GetColorBarDefinitions()
                {
                    return m_mockCBDefnsFront;
                }

                public override ColorBarDefinition[] GetColorBarDefinitionsBack()
                {
                    return m_mockCBDefnsBack;
                }

                public override ColorBarDefinition[] GetColorBarDefinitions(bool bFront)
                {
                    if (bFront)
                        return m_mockCBDefnsFront;
                    else
                        return m_mockCBDefnsBack;
                }

                public override InkWellsInterface GetInkWellsInterface()
                {
                    return m_mockInkWellsFront;
                }

                public override InkWellsInterface GetInkWellsInterfaceBack()
                {
                    return m_mockInkWellsBack;
                }

                /// <summary>
                /// Returns the fields at call time. InitInkWellsInterfaces clones whatever is here,
                /// so tests replace these before constructing the object under test.
                /// </summary>
                public override InkWellsInterface GetInkWellsInterface(bool bFront)
                {
                    if (bFront)
                        return m_mockInkWellsFront;
                    else
                        return m_mockInkWellsBack;
                }
            }
            
            /// <summary>
            /// Colour-bar definition that takes only a name. The tests identify copies by Name
            /// after cloning, and the other constructor arguments are fixed fillers.
            /// </summary>
            public class ColorBarDefinitionMock : ColorBarDefinition
            {
                public ColorBarDefinitionMock(string name) : base(name, EColorbarType.Cbt_MultiColor,
                    String.Empty, 5, 5, new ColorBarSegment(),
                    (IApplicationTypeSettings)new ApplicationOptionsMock())
                {
                }
            }
            
            /// <summary>
            /// Fake helper whose getters set a matching flag and return a preset value.
            /// ParsePressAndInkWells stores its two arguments, so tests can check both that a call
            /// happened and what was returned or passed.
            /// </summary>
            public class PnlPressInkWellsUtilityMock : PnlPressInkWellsUtility
            {
                public int m_iGetPressStartInkWellNumTop;
                public bool m_bGetPressStartInkWellNumTop;

                public int m_iGetPressStartInkWellNumBottom;
                public bool m_bGetPressStartInkWellNumBottom;
                
                public IColorContainer[] m_GetPressIColorContainerBottom;
                public bool m_bGetPressIColorContainerBottom;

                public IColorContainer[] m_GetPressIColorContainerTop;
                public bool m_bGetPressIColorContainerTop;

                public InkWellsInterface m_ParsePressAndInkWellsInkWellsTop;
                public InkWellsInterface m_ParsePressAndInkWellsInkWellsBottom;
                
                /// <summary>
                /// Setting the flag before returning lets a test tell that the value came through
                /// this method.
                /// </summary>
                public override int GetPressStartInkWellNumTop()
                {
                    m_bGetPressStartInkWellNumTop = true;
                    return m_iGetPressStartInkWellNumTop;
                }

                public override int GetPressStartInkWellNumBottom()
                {
                    m_bGetPressStartInkWellNumBottom = true;
                    return m_iGetPressStartInkWellNumBottom;
                }
                
                public override IColorContainer[] GetPressIColorContainerBottom()
                {
                    m_bGetPressIColorContainerBottom = true;
                    return m_GetPressIColorContainerBottom;
                }

                public override IColorContainer[] GetPressIColorContainerTop()
                {
                    m_bGetPressIColorContainerTop = true;
                    return m_GetPressIColorContainerTop;
                }

                /// <summary>
                /// Overwrites on every call, so after a ResetJob the stored pair is the one from
                /// that reset.
                /// </summary>
                public override void ParsePressAndInkWells(InkWellsInterface inkWellInterfaceTop, InkWellsInterface inkWellInterfaceBottom)
                {
                    m_ParsePressAndInkWellsInkWellsTop = inkWellInterfaceTop;
                    m_ParsePressAndInkWellsInkWellsBottom = inkWellInterfaceBottom;
                }
            }
            
            /// <summary>
            /// Colour container with fixed answers, used only as a distinct object that can be
            /// checked by reference.
            /// </summary>
            public class ColorContainerMock : IColorContainer
            {
                public Color GetColor()
                {
                    return Color.BlanchedAlmond;
                }

                public string GetColorGroupName()
                {
                    return "";
                }

                public string GetColorName()
                {
                    return "";
                }

                public bool IsRealPantoneLive()
                {
                    return false;
                }

                public bool IsPantoneLiveExpired()
                {
                    return false;
                }

                public bool IsPantoneLiveDeprecated()
                {
                    return false;
                }

                public bool IsPantoneLiveDeleted()
                {
                    return false;
                }

                public string GetPantoneLiveStatusText()
                {
                    return String.Empty;
                }
            }
            
            /// <summary>
            /// Constructs over a single-sided job whose colour bars are {defn1, null}. It checks
            /// the null slot is kept and only the top side is populated. The back modifier stays
            /// null because the bottom array is empty.
            /// </summary>
            [Test]
            public void testConstructor_NormalJob()
            {
                ColorBarDefinition defn1 =
                    new ColorBarDefinitionMock("cb1stTierFront");
                this.m_jobMock.m_mockCBDefns = new ColorBarDefinition[] { defn1, null };
                this.m_jobMock.SetPress(PressInterface.PressFactory.Create(
                    "Mock Press", "",
                    PressInterface.EPressType.EPressSingle, 2, 3.2, 4.5, 2, true, false, -1));
                
                // Null is passed for the standard-type updater because the constructor never calls
                // it.
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                // The second slot was null in the job, so the copy loop skipped it and the default
                // null remains.
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsTop[1]);
               
                Assert.IsNotNull(m_jobSetupBL.m_job);
                Assert.IsNotNull(m_jobSetupBL.m_JobUpdater);
                Assert.IsNotNull(m_jobSetupBL.m_pnlPressIWUtil);

                Assert.AreSame(m_jobMock, m_jobSetupBL.m_job);
                Assert.AreSame(m_jobUpdaterMock, m_jobSetupBL.m_JobUpdater);
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceTop);
                // Uses AreEqual, not AreSame, because the stored interface is a clone of the
                // mock's.
                Assert.AreEqual(m_jobSetupBL.m_InkWellsInterfaceTop,
                    m_jobMock.m_mockInkWells);
                
                // A single-sided job never assigns the bottom interface, so it is still null after
                // construction.
                Assert.IsNull(m_jobSetupBL.m_InkWellsInterfaceBottom);

                Assert.IsNotNull(m_jobSetupBL.m_CBModifier);
                Assert.IsNull(m_jobSetupBL.m_CBModifierBack);
            }
            
            /// <summary>
            /// Two definitions per side give two filled slots in each working array. Both modifiers
            /// are created because the bottom array is non-empty.
            /// </summary>
            [Test]
            public void testConstructor_PerfectingJob()
            {
                ColorBarDefinition defn1 =
                    new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 =
                    new ColorBarDefinitionMock("cb2ndTierFront");
                ColorBarDefinition defn3 =
                    new ColorBarDefinitionMock("cb1stTierBack");
                ColorBarDefinition defn4 =
                    new ColorBarDefinitionMock("cb2ndTierBack");
                
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[] { defn1, defn2 };
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[] { defn3, defn4 };
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("Mock Press", "", EPressType.EPressPerfecting,
                        2, 3.2, 4.5, 2, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.AreEqual("cb2ndTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[1].Name);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsBottom.Length);
                Assert.AreEqual("cb1stTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[0].Name);
                Assert.AreEqual("cb2ndTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[1].Name);

                Assert.IsNotNull(m_jobSetupBL.m_job);
                Assert.IsNotNull(m_jobSetupBL.m_JobUpdater);
                Assert.IsNotNull(m_jobSetupBL.m_pnlPressIWUtil);
                
                Assert.AreSame(m_jobPerfectingMock, m_jobSetupBL.m_job);
                Assert.AreSame(m_jobUpdaterMock, m_jobSetupBL.m_JobUpdater);
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceTop);
                Assert.AreEqual(m_jobSetupBL.m_InkWellsInterfaceTop,
                    m_jobPerfectingMock.m_mockInkWellsFront);

                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceBottom);
                Assert.AreEqual(m_jobSetupBL.m_InkWellsInterfaceBottom,
                    m_jobPerfectingMock.m_mockInkWellsBack);

                Assert.IsNotNull(m_jobSetupBL.m_CBModifier);
                Assert.IsNotNull(m_jobSetupBL.m_CBModifierBack);
            }
            
            /// <summary>
            /// Clears the working fields and then calls ResetJob to check that it rebuilds
            /// everything from the job. It also checks that new modifier instances are created and
            /// that the helper receives the same interfaces that are stored.
            /// </summary>
            [Test]
            public void testResetJob()
            {
                ColorBarDefinition defn1 =
                    new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 =
                    new ColorBarDefinitionMock("cb1stTierBack");
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[] { defn1, null };
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[] { defn2, null };
                
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("Mock Press", "", EPressType.EPressPerfecting,
                        2, 3.2, 4.5, 2, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);
                
                // These nulls prove that ResetJob fills every field again rather than relying on
                // values left by construction.
                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                m_jobSetupBL.m_InkWellsInterfaceTop = null;
                m_jobSetupBL.m_InkWellsInterfaceBottom = null;
                
                // The modifiers from construction are kept so the reference comparison below can
                // show they were replaced.
                ColorBarModifier oldCBModifier = m_jobSetupBL.m_CBModifier;
                ColorBarModifier oldCBModifierBack = m_jobSetupBL.m_CBModifierBack;
                
                
                m_jobSetupBL.m_pnlPressIWUtil = m_pnlPressIWUtilMock;
                
                m_jobSetupBL.ResetJob();
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceTop);
                // The front interface is a clone of an InkWellsMock, whose five FillInk calls give
                // 5 used inks.
                Assert.AreEqual(5, m_jobSetupBL.m_InkWellsInterfaceTop.GetNumberOfUsedInks());
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceBottom);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsTop[1]);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsBottom.Length);
                Assert.AreEqual("cb1stTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsBottom[1]);

                Assert.IsNotNull(m_jobSetupBL.m_CBModifier);
                Assert.IsNotNull(m_jobSetupBL.m_CBModifierBack);

                // The != comparison is by reference, because InitColorBarModifier always creates
                // new modifier objects.
                Assert.IsTrue(m_jobSetupBL.m_CBModifier != oldCBModifier);
                Assert.IsTrue(m_jobSetupBL.m_CBModifierBack != oldCBModifierBack);
                
                // AreSame checks that the helper was given the stored clones themselves, not other
                // copies.
                Assert.AreSame(m_jobSetupBL.m_InkWellsInterfaceTop, m_pnlPressIWUtilMock.m_ParsePressAndInkWellsInkWellsTop);
                Assert.AreSame(m_jobSetupBL.m_InkWellsInterfaceBottom, m_pnlPressIWUtilMock.m_ParsePressAndInkWellsInkWellsBottom);
            }
            
            /// <summary>
            /// Runs on the single-sided object from SetupImpl. Only the top interface is rebuilt,
            /// with 5 inks from InkWellsMock, and the bottom stays null.
            /// </summary>
            [Test]
            public void testInitInkWellsInterfacesPerfected()
            {
                m_jobSetupBL.m_InkWellsInterfaceTop = null;
                m_jobSetupBL.m_InkWellsInterfaceBottom = null;
                
                m_jobSetupBL.InitInkWellsInterfaces();
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceTop);
                
                Assert.AreEqual(5, m_jobSetupBL.m_InkWellsInterfaceTop.GetNumberOfUsedInks());
                
                Assert.IsNull(m_jobSetupBL.m_InkWellsInterfaceBottom);
            }
            
            /// <summary>
            /// Builds over the perfecting mock with InkWellsMock in front and InkWellsMock2 behind.
            /// Clearing and re-running InitInkWellsInterfaces then yields 5 used inks on top and 4
            /// on the bottom.
            /// </summary>
            [Test]
            public void testInitInkWellsInterfacesNonPerfected()
            {
                // The interfaces are replaced before construction because they are cloned when
                // they are read, both by the constructor and by the explicit call below.
                m_jobPerfectingMock.m_mockInkWellsFront =
                    new InkWellsMock();
                m_jobPerfectingMock.m_mockInkWellsBack =
                    new InkWellsMock2();
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[0];
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[0];
                
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("", "",
                        PressInterface.EPressType.EPressPerfecting,
                        1, 1.2, 4.5, 1, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);
                
                m_jobSetupBL.m_InkWellsInterfaceTop = null;
                m_jobSetupBL.m_InkWellsInterfaceBottom = null;
                
                m_jobSetupBL.InitInkWellsInterfaces();
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceTop);
                Assert.AreEqual(5, m_jobSetupBL.m_InkWellsInterfaceTop.GetNumberOfUsedInks());
                
                Assert.IsNotNull(m_jobSetupBL.m_InkWellsInterfaceBottom);
                Assert.AreEqual(4, m_jobSetupBL.m_InkWellsInterfaceBottom.GetNumberOfUsedInks());
            }

            /// <summary>
            /// Changes the single-sided mock after the object under test was built. InitColorBars
            /// reads the job at call time, so both tiers appear in the new top array.
            /// </summary>
            [Test]
            public void testInitColorBars_2tier_nonPerfecting()
            {
                ColorBarDefinition defn1 = new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 = new ColorBarDefinitionMock("cb2ndTierFront");
                
                m_jobMock.m_mockCBDefns = new ColorBarDefinition[] { defn1, defn2 };
                
                m_jobMock.SetPress(PressInterface.PressFactory.Create(
                    "Mock Press", "",
                    PressInterface.EPressType.EPressSingle, 2, 3.2, 4.5, 2, true, false, -1));

                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                
                m_jobSetupBL.InitColorBars();
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.AreEqual("cb2ndTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[1].Name);
            }
            
            /// <summary>
            /// Perfecting job with one tier per side, each given as {defn, null}. Both working
            /// arrays keep length 2 with a null second slot.
            /// </summary>
            [Test]
            public void testInitColorBars_1tier_perfecting()
            {
                ColorBarDefinition defn1 = new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 = new ColorBarDefinitionMock("cb1stTierBack");
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[] { defn1, null };
                
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[] { defn2, null };
                
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("Mock Press", "",
                        PressInterface.EPressType.EPressPerfecting,
                        2, 3.2, 4.5, 2, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                
                m_jobSetupBL.InitColorBars();

                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsTop[1]);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsBottom.Length);
                Assert.AreEqual("cb1stTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsBottom[1]);
            }
            
            /// <summary>
            /// Same as the two-tier single-sided case, but the second slot is null and must stay
            /// null in the copy.
            /// </summary>
            [Test]
            public void testInitColorBars_1tier_nonPerfecting()
            {
                ColorBarDefinition defn1 = new ColorBarDefinitionMock("cb1stTierFront");
                m_jobMock.m_mockCBDefns = new ColorBarDefinition[] { defn1, null };
                
                m_jobMock.SetPress(PressInterface.PressFactory.Create(
                    "Mock Press", "",
                    PressInterface.EPressType.EPressSingle, 2, 3.2, 4.5, 2, true, false, -1));

                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                
                m_jobSetupBL.InitColorBars();
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsTop[1]);
            }
            
            /// <summary>
            /// Two filled tiers on each side. It checks names at both indexes to show slot order is
            /// kept on front and back.
            /// </summary>
            [Test]
            public void testInitColorBars_2tier_perfecting()
            {
                ColorBarDefinition defn1 = new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 = new ColorBarDefinitionMock("cb2ndTierFront");
                ColorBarDefinition defn3 = new ColorBarDefinitionMock("cb1stTierBack");
                ColorBarDefinition defn4 = new ColorBarDefinitionMock("cb2ndTierBack");
                
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[] { defn1, defn2 };
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[] { defn3, defn4 };
                
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("Mock Press", "",
                        PressInterface.EPressType.EPressPerfecting,
                        2, 3.2, 4.5, 2, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                
                m_jobSetupBL.InitColorBars();

                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.AreEqual("cb2ndTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[1].Name);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsBottom.Length);
                Assert.AreEqual("cb1stTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[0].Name);
                Assert.AreEqual("cb2ndTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[1].Name);
            }
            
            /// <summary>
            /// Sides with different fill, front {a, b} and back {c, null}. Each side's array
            /// follows its own source independently.
            /// </summary>
            [Test]
            public void testInitColorBars_perfecting_2tierTop_1tierBottom()
            {
                ColorBarDefinition defn1 = new ColorBarDefinitionMock("cb1stTierFront");
                ColorBarDefinition defn2 = new ColorBarDefinitionMock("cb2ndTierFront");
                ColorBarDefinition defn3 = new ColorBarDefinitionMock("cb1stTierBack");
                
                m_jobPerfectingMock.m_mockCBDefnsFront =
                    new ColorBarDefinition[] { defn1, defn2 };
                m_jobPerfectingMock.m_mockCBDefnsBack =
                    new ColorBarDefinition[] { defn3, null };
                
                m_jobPerfectingMock.SetPress(
                    PressInterface.PressFactory.Create("Mock Press", "",
                        PressInterface.EPressType.EPressPerfecting,
                        2, 3.2, 4.5, 2, true, false, 1));
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                m_jobSetupBL.m_ColorBarDefinitionsTop = null;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = null;
                
                m_jobSetupBL.InitColorBars();

                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsTop.Length);
                Assert.AreEqual("cb1stTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[0].Name);
                Assert.AreEqual("cb2ndTierFront",
                    m_jobSetupBL.m_ColorBarDefinitionsTop[1].Name);
                
                Assert.AreEqual(2, m_jobSetupBL.m_ColorBarDefinitionsBottom.Length);
                Assert.AreEqual("cb1stTierBack",
                    m_jobSetupBL.m_ColorBarDefinitionsBottom[0].Name);
                Assert.IsNull(m_jobSetupBL.m_ColorBarDefinitionsBottom[1]);
            }

            /// <summary>
            /// GetInkWellsInterface returns whatever the field holds, including null, for each side
            /// flag.
            /// </summary>
            [Test]
            public void testGetInkWellsInterface()
            {
                InkWellsInterface inksTop = new InkWellsMock();
                m_jobSetupBL.m_InkWellsInterfaceTop = inksTop;
                Assert.AreSame(inksTop, m_jobSetupBL.GetInkWellsInterface(true));

                m_jobSetupBL.m_InkWellsInterfaceTop = null;

                Assert.IsNull(m_jobSetupBL.GetInkWellsInterface(true));

                InkWellsInterface inksBack = new InkWellsMock();
                m_jobSetupBL.m_InkWellsInterfaceBottom = inksBack;
                Assert.AreSame(inksBack, m_jobSetupBL.GetInkWellsInterface(false));

                m_jobSetupBL.m_InkWellsInterfaceBottom = null;

                Assert.IsNull(m_jobSetupBL.GetInkWellsInterface(false));
            }

            /// <summary>
            /// The flags start false because SetupImpl creates a new helper mock. Each side flag
            /// then maps to its own container array and helper method.
            /// </summary>
            [Test]
            public void testGetIColorContainers()
            {
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressIColorContainerTop);
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressIColorContainerBottom);
                
                IColorContainer[] retTop = new ColorContainerMock[]{new ColorContainerMock()};
                m_pnlPressIWUtilMock.m_GetPressIColorContainerTop = retTop;
                
                IColorContainer[] retBottom  = new ColorContainerMock[]{new ColorContainerMock()}; 
                m_pnlPressIWUtilMock.m_GetPressIColorContainerBottom = retBottom;
                
                Assert.AreSame(retTop, m_jobSetupBL.GetIColorContainers(true));
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressIColorContainerTop);

                Assert.AreSame(retBottom, m_jobSetupBL.GetIColorContainers(false));
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressIColorContainerBottom);
            }
            
            /// <summary>
            /// Calls the protected method directly, which is possible because the fixture is nested
            /// in the class.
            /// </summary>
            [Test]
            public void testGetPressIColorContainerTop()
            {
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressIColorContainerTop);
                
                IColorContainer[] ret = new ColorContainerMock[]{new ColorContainerMock()};
                m_pnlPressIWUtilMock.m_GetPressIColorContainerTop = ret;
                
                Assert.AreSame(ret, m_jobSetupBL.GetPressIColorContainerTop());
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressIColorContainerTop);
            }

            [Test]
            public void testGetPressIColorContainerBottom()
            {
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressIColorContainerBottom);
                
                IColorContainer[] ret = new ColorContainerMock[]{new ColorContainerMock()};
                m_pnlPressIWUtilMock.m_GetPressIColorContainerBottom = ret;
                
                Assert.AreSame(ret, m_jobSetupBL.GetPressIColorContainerBottom());
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressIColorContainerBottom);
            }
            
            /// <summary>
            /// Checks the value comes from the helper by presetting 100 and confirming the helper's
            /// call flag was set.
            /// </summary>
            [Test]
            public void testGetPressStartInkWellNumTop()
            {
                this.m_pnlPressIWUtilMock.m_iGetPressStartInkWellNumTop = 100;
                
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumTop);
                
                Assert.AreEqual(100, m_jobSetupBL.GetPressStartInkWellNumTop());
                
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumTop);
            }
            
            [Test]
            public void testGetPressStartInkWellNumBottom()
            {
                this.m_pnlPressIWUtilMock.m_iGetPressStartInkWellNumBottom = 100;
                
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumBottom);
                
                Assert.AreEqual(100, m_jobSetupBL.GetPressStartInkWellNumBottom());
                
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumBottom);
            }
            
            /// <summary>
            /// Uses different values for the two sides, 100 for bottom and 200 for top, so a
            /// swapped mapping would show up. The false flag is checked first, then the true one.
            /// </summary>
            [Test]
            public void testGetStartInkWellNum()
            {
                this.m_pnlPressIWUtilMock.m_iGetPressStartInkWellNumBottom = 100;
                this.m_pnlPressIWUtilMock.m_iGetPressStartInkWellNumTop = 200;
                
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumBottom);
                Assert.IsFalse(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumTop);
                
                Assert.AreEqual(100, m_jobSetupBL.GetStartInkWellNum(false));
                
                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumBottom);
                
                Assert.AreEqual(200, m_jobSetupBL.GetStartInkWellNum(true));

                Assert.IsTrue(m_pnlPressIWUtilMock.m_bGetPressStartInkWellNumTop);
            }
            
            /// <summary>
            /// The answer follows the runtime job type across re-constructions: false for JobMock,
            /// true for JobPerfectingMock.
            /// </summary>
            [Test]
            public void testIsPerfectingJob()
            {
                Assert.IsFalse(m_jobSetupBL.IsPerfectingJob());
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);
                
                Assert.IsTrue(m_jobSetupBL.IsPerfectingJob());
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);
                
                Assert.IsFalse(m_jobSetupBL.IsPerfectingJob());
            }
            
            /// <summary>
            /// Gives the single-sided job a perfecting press. GetPress still returns that same
            /// instance, because it does not look at the press type.
            /// </summary>
            [Test]
            public void testGetPress()
            {
                Press press = PressInterface.PressFactory.Create("Mock Press", "", EPressType.EPressPerfecting,
                    2, 3.2, 4.5, 2, true, false, 1);
                m_jobMock.SetPress(press);
                
                Assert.AreSame(press, m_jobSetupBL.GetPress());
            }
            
            /// <summary>
            /// The single-sided object returns a new empty array. For the perfecting object, the
            /// mock's back array is set after construction and returned by reference, because the
            /// method reads the job live and does not clone.
            /// </summary>
            [Test]
            public void testGetColorBarDefinitionsBack()
            {
                ColorBarDefinition[] ret = m_jobSetupBL.GetColorBarDefinitionsBack();
                Assert.IsNotNull(ret);
                Assert.AreEqual(0, ret.Length);
                
                m_jobSetupBL =
                    new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);
                
                ColorBarDefinition[] cbdplan =
                    new ColorBarDefinition[]
                        {
                            new ColorBarDefinitionMock("cb1"),
                            new ColorBarDefinitionMock("cb2")
                        };
                
                m_jobPerfectingMock.m_mockCBDefnsBack = cbdplan;
                
                ret = m_jobSetupBL.GetColorBarDefinitionsBack();
                Assert.IsNotNull(ret);
                Assert.AreEqual(2, ret.Length);
                Assert.AreSame(cbdplan, ret);
            }
            
            /// <summary>
            /// The job receives the working top array itself, checked by reference.
            /// </summary>
            [Test]
            public void testUpdateColorBarDefinitions_Normal()
            {
                ColorBarDefinition[] cbdefns =
                    new ColorBarDefinition[]
                    {
                        new ColorBarDefinitionMock("cbFront1"),
                        new ColorBarDefinitionMock("cbFront2")    
                    };
                
                m_jobSetupBL.m_ColorBarDefinitionsTop = cbdefns;
                
                m_jobSetupBL.UpdateColorBarDefinitions();
                
                // Verify the call to job:
                Assert.AreSame(cbdefns, m_jobMock.m_SetColorBarDefinitions);
            }
            
            /// <summary>
            /// Checks that two set calls reach the perfecting job, one per side. The Contains
            /// checks test which arrays and flags appeared, not the order of the calls or which
            /// array was paired with which flag.
            /// </summary>
            [Test]
            public void testUpdateColorBarDefinitions_Perfecting()
            {
                ColorBarDefinition[] cbdefnsFront =
                    new ColorBarDefinition[]
                    {
                        new ColorBarDefinitionMock("cbFront1"),
                        new ColorBarDefinitionMock("cbFront2")    
                    };
                ColorBarDefinition[] cbdefnsBack =
                    new ColorBarDefinition[]
                    {
                        new ColorBarDefinitionMock("cbBack1"),
                        new ColorBarDefinitionMock("cbBack2")    
                    };
                
                m_jobSetupBL = new JobSetupBusinessLogic(m_jobPerfectingMock, m_jobUpdaterMock, m_pnlPressIWUtilMock, null);

                
                m_jobSetupBL.m_ColorBarDefinitionsTop = cbdefnsFront;
                m_jobSetupBL.m_ColorBarDefinitionsBottom = cbdefnsBack;
                
                m_jobSetupBL.UpdateColorBarDefinitions();
                
                // Verify the call to job:
                Assert.AreEqual(2, m_jobPerfectingMock.m_alSetColorBarDefinitions.Count);
                Assert.AreEqual(2, m_jobPerfectingMock.m_alSetColorBarDefinitionsIsFront.Count);
                
                Assert.IsTrue(m_jobPerfectingMock.m_alSetColorBarDefinitions.Contains(cbdefnsFront));
                Assert.IsTrue(m_jobPerfectingMock.m_alSetColorBarDefinitions.Contains(cbdefnsBack));

                Assert.IsTrue(m_jobPerfectingMock.m_alSetColorBarDefinitionsIsFront.Contains(true));
                Assert.IsTrue(m_jobPerfectingMock.m_alSetColorBarDefinitionsIsFront.Contains(false));
            }
            
            /// <summary>
            /// Records the expected call on the strict mock with the setup's JobMock, then runs
            /// UpdateJobSideStandardTypes in replay. The test passes only if the object forwards
            /// that same job.
            /// </summary>
            [Test]
            public void Test_UpdateJobSideStandardTypes()
            {
                _jobSideStandardTypeUpdaterMock.UpdateJobSideStandardTypes(m_jobMock);

                ReplayAndVerify(() => { m_jobSetupBL.UpdateJobSideStandardTypes(); });
            }
        }
    }
}
