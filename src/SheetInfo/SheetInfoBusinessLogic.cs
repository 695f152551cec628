/*
 * Holds an editable working copy of a job's sheet settings: the front and back paper target
 * colours, the Capricorn paper info for each side, and the sheet alignment. The alignment is
 * either centred, or an offset given as a start key plus a fraction within that key. The
 * constructor reads everything from the job and turns the stored millimetre offset into a key and
 * a fraction through ZoneLocator. The UI then edits this copy through setters and two key
 * selectors. SaveResults writes it back in a fixed order: paper, press sheet, colour bar zones,
 * standard types, then sheets. Paper measurement runs on a separate thread and reports back
 * through the two events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ATSIICore;
using Handheld;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorLibrary;
using ATSIICore.Jobs;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.Util;
using ATSII.Standards;
using ATSII.SheetInfo.UI;
using ColorBar;
using PressInterface;
using AlraLio.UI.SeriesHolder;
using AlraLio.Utility;
using ColorData = ATSIICore.ColorData;

namespace ATSII.SheetInfo
{
    public class SheetInfoBusinessLogic : ILibrariesLogic
    {        
        /// <summary>
        /// True when the sheet is centred; when it is, the key selection and m_dKeyOffset are not
        /// used on save.
        /// </summary>
        protected bool m_bIsCentered;
        /// <summary>
        /// Fraction of the start key's width, expected in 0.0..1.0. It keeps the exact value
        /// derived in InitSheetInfo until SetPartialKeyOffset snaps it to a quarter.
        /// </summary>
        protected double m_dKeyOffset;
        protected TargetColor m_tcPaperFront;
        protected TargetColor m_tcPaperBack;
        private readonly ColorDataSource m_colorDataSource;
        private readonly OneStepSelectorBusinessLogic m_keysSelectorBusinessLogic;
        private readonly OneStepSelectorBusinessLogic m_keysViewBusinessLogic;
        private readonly IJobUpdater m_jobUpdater;
        private readonly JobSideStandardTypeUpdater m_jobSideStandardTypeUpdater;
        private readonly ICapricornPaperMeasurer _capricornPaperMeasurer;
        private readonly ICapricornColorDataHelper _capricornColorDataHelper;
        private readonly IInstrumentOpticsType _capricornOpticsType;
        private readonly PressToolOptionsFromIniFile _pressToolOptionsFromINIFile;
        private readonly Job m_job;
        /// <summary>
        /// These holders are never null after the public constructor: the back one becomes an empty
        /// holder for non-perfecting jobs.
        /// </summary>
        private ICapricornPaperInfoHolder m_capricornPaperInfoFront;
        private ICapricornPaperInfoHolder m_capricornPaperInfoBack;
        private readonly ZoneLocator m_zoneLocator;
        private readonly IList<string> _validSubscriptions;

        public event PaperMeasurementEvent PaperMeasurementCompleted;

        public event GenericEventWithStringHandler PaperMeasurementError;

        public SheetInfoBusinessLogic(Job job, ColorDataSource colorDataSource, IJobUpdater jobUpdater, JobSideStandardTypeUpdater jobSideStandardTypeUpdater, ICapricornPaperMeasurer capricornPaperMeasurer, ICapricornColorDataHelper capricornColorDataHelper, IInstrumentOpticsType capricornOpticsType, PressToolOptionsFromIniFile pressToolOptionsFromINIFile, IList<string> validSubscriptions)
        {
            // Only these three dependencies are checked for null; the rest are stored as given.
            if (job == null) { throw new ArgumentNullException("job"); }
            if (colorDataSource == null) { throw new ArgumentNullException("colorDataSource"); }
            if (jobUpdater == null) { throw new ArgumentNullException("jobUpdater"); }
            
            m_zoneLocator = new ZoneLocator();
            m_job = job;
            m_colorDataSource = colorDataSource;
            m_jobUpdater = jobUpdater;
            m_jobSideStandardTypeUpdater = jobSideStandardTypeUpdater;
            _capricornPaperMeasurer = capricornPaperMeasurer;
            _capricornColorDataHelper = capricornColorDataHelper;
            _capricornOpticsType = capricornOpticsType;
            _pressToolOptionsFromINIFile = pressToolOptionsFromINIFile;
            _validSubscriptions = validSubscriptions;

            m_tcPaperFront = m_job.GetPaperFront();
            m_tcPaperBack = m_job.GetPaperBack();
            m_capricornPaperInfoFront = m_job.GetCapricornPaperInfoHolder(true);
            m_capricornPaperInfoBack = GetJobPaperInfoBack();

            // A perfecting press needs a back paper, because IsPerfecting and PaperBack both rely
            // on m_tcPaperBack being set.
            if (m_job.Press.GetPressType() == EPressType.Perfecting && m_tcPaperBack == null)
            {
                throw new ArgumentNullException("job", "the PaperBack should not be null for a perfecting press");
            }
            
            m_colorDataSource = colorDataSource;

            // The selectors must exist before InitSheetInfo, which moves both of them to the job's
            // start key.
            m_keysSelectorBusinessLogic = new OneStepSelectorBusinessLogic(m_job.Press.ZoneCount, 1);
            m_keysViewBusinessLogic = new OneStepSelectorBusinessLogic(m_job.Press.ZoneCount, 14);
            m_keysSelectorBusinessLogic.Select(0);
            m_keysViewBusinessLogic.Select(0);

            InitSheetInfo(m_job.GetPressSheet(), m_job.Press);
        }

        private ICapricornPaperInfoHolder GetJobPaperInfoBack()
        {
            if (m_job.IsPerfecting())
            {
                return m_job.GetCapricornPaperInfoHolder(false);
            }
            // Non-perfecting jobs get an empty holder, so SavePaper and
            // HaveAnySheetModificationsBeenMade can call it without a null check.
            return new CapricornPaperInfoHolder();
        }

        /// <summary>
        /// Imported jobs keep their paper; every other origin type may choose a new one.
        /// </summary>
        public bool IsSelectNewPaperAllowed()
        {
            return m_job.JobOriginType != EJobOriginType.Import;
        }

        /// <summary>
        /// Leaves every field at its default, so a derived class must set whatever the members it
        /// uses need.
        /// </summary>
        protected SheetInfoBusinessLogic()
        {
            
        }
        
        public string GetJobName()
        {
            return m_job.GetJobName();
        }

        /// <summary>
        /// Keeps groups that have no PLPaletteOID, plus those whose OID appears in the subscription
        /// list, and returns their names.
        /// </summary>
        public virtual string[] GetAvailableLibraries()
        {
            return m_colorDataSource.ListColorGroups().Where(m => m.PLPaletteOID == null || _validSubscriptions.Contains(m.PLPaletteOID)).Select(m => m.Name).ToArray();
        }

        public virtual string[] GetAvailableNonPantoneLiveLibraries()
        {
            // Returns only the groups with no PLPaletteOID, whatever the subscriptions are.
            return m_colorDataSource.ListColorGroups().Where(m => m.PLPaletteOID == null).Select(m => m.Name).ToArray();
        }

        public IList<TargetColor> GetAvailablePaperColorsForLibrary(string strLibrary)
        {
            List<TargetColor> availablePaperColors = new List<TargetColor>();
            try
            {
                // The names come back already filtered to paper patches and sorted. Each loaded
                // colour's type is checked again before it is added.
                ArrayList colorNames = m_colorDataSource.ListTargetColorNames(strLibrary, EPatchType.Paper);
                colorNames.Sort();
                foreach (String strColorName in colorNames)
                {
                    TargetColor tc = m_colorDataSource.LoadTargetColor(strColorName, strLibrary);
                    if (tc.ColorType == EPatchType.Paper)
                    {
                        availablePaperColors.Add(tc);
                    }
                }
                return availablePaperColors;
            }
            catch
            {
                // Any exception during listing or loading returns whatever colours were collected
                // so far, so the caller cannot tell a partial list from a complete one.
                return availablePaperColors;
            }
        }

        public ESheetAlignment PressSheetAlignment
        {
            get { return m_job.GetPressSheet().GetPressSheetAlignment(); }
        }

        public double PressSheetOffset
        {
            get { return m_job.GetPressSheet().GetAlignmentOffsetMM(); }
        }

        public int GetNumberOfZones()
        {
            return m_job.Press.ZoneCount;
        }

        public OneStepSelectorBusinessLogic GetKeysSelectorBusinessLogic()
        {
            return m_keysSelectorBusinessLogic;
        }

        public OneStepSelectorBusinessLogic GetKeysViewBusinessLogic()
        {
            return m_keysViewBusinessLogic;
        }
        
        public bool IsSheetCentered()
        {
            return m_bIsCentered;
        }

        /// <summary>
        /// Converts the selector's zero-based start index into a one-based key number. This
        /// overload is unrelated to the private GetKeyOffset, which returns a fraction.
        /// </summary>
        public int GetKeyOffset()
        {
            return m_keysSelectorBusinessLogic.GetStartSelection()+1;
        }

        public void MeasureCapricornPaper()
        {
            // Each call starts a new thread and returns at once. The result or error arrives later
            // through PaperMeasurementCompleted or PaperMeasurementError, and their handlers run
            // on that worker thread.
            ThreadStart scanThreadDelegate = DoMeasureCapricornPaper;
            Thread t = new Thread(scanThreadDelegate);
            t.Start();
        }

        private void DoMeasureCapricornPaper()
        {
            try
            {
                FireMeasurePaperCompleteEvent(_capricornPaperMeasurer.MeasurePaper());
            }
            catch (Exception ex)
            {
                // Only the exception message reaches subscribers; the exception itself is dropped
                // here.
                FireMeasurePaperErrorEvent(ex.Message);
            }
        }

        public void CancelMeasurePaper()
        {
            // Forwards to the measurer; any in-flight DoMeasureCapricornPaper still finishes by
            // raising one of the two events.
            _capricornPaperMeasurer.CancelMeasurePaper();
        }

        private void FireMeasurePaperCompleteEvent(CapricornPaperMeasurement capricornPaperMeasurement)
        {
            // The local copy keeps a handler that unsubscribes between the null check and the call
            // from causing a null invocation.
            var handler = PaperMeasurementCompleted;
            if (handler != null)
            {
                handler(capricornPaperMeasurement);
            }
        }

        private void FireMeasurePaperErrorEvent(string errorMsg)
        {
            GenericEventWithStringHandlerHelper.FireEvent(PaperMeasurementError, errorMsg);
        }

        public ESheetOffset GetPartialOffset()
        {
            // Values outside 0..1 throw rather than being clamped.
            if (m_dKeyOffset < 0.0 || m_dKeyOffset > 1.0)
            {
                throw new ArgumentException(
                    string.Format("m_dKeyOffset should be between 0.0 and 1.0.  m_dKeyOffset has value of: {0}",
                                  m_dKeyOffset));
            }
            // The thresholds fall midway between quarters, so the fraction rounds to the nearest
            // quarter. For example, 0.3 gives ONE_QUARTER and 0.7 gives THREE_QUARTERS. A value
            // set by SetPartialKeyOffset maps back to the same enum.
            if (m_dKeyOffset < 0.125) { return ESheetOffset.ZERO; }
            if (m_dKeyOffset < 0.375) { return ESheetOffset.ONE_QUARTER; }
            if (m_dKeyOffset < 0.625) { return ESheetOffset.ONE_HALF; }
            return ESheetOffset.THREE_QUARTERS;
        }

        public TargetColor GetPaperTargetColorFor(string currentColorGroupLibrary, string strColorName, bool bIsFront)
        {
            TargetColor tcPaper = m_colorDataSource.LoadTargetColor(strColorName, currentColorGroupLibrary);
            // Renames the loaded object itself with a front- or back-specific paper name.
            tcPaper.ColorName = TargetColorNamer.CreateSheetSidePaperColorName(tcPaper.ColorName, bIsFront);
            return tcPaper;
        }

        public bool IsPerfecting()
        {
            // Goes by whether a back paper is held, not by the press type.
            return m_tcPaperBack != null;
        }

        public virtual TargetColor GeneratePaperTargetColorForZoneControlCapricornHandHeldMeasurement(
            double[] darrRefls, bool bIsFront, string strTCName,
            AlraLio.ColorEnumerations.DeviceMeasurementCondition colormetricMeasurementCondition)
        {
            // The generated paper is placed in an unsaved template group named after the handheld
            // library. Its colour data uses the job's illuminant/observer, density status and
            // calibration space with the given reflectances.
            TemplateColorGroup tcg = new TemplateColorGroup {Name = ATSIIConstants.GetHandheldLibraryName()};

            return TargetColor.CreatePaper(TargetColorNamer.CreateSheetSidePaperColorName(strTCName, bIsFront), tcg, 0,
                                           null, new List<ColorData>
                                           {
                                               new ColorData(darrRefls, m_job.GetIllumOBS(),
                                                             m_job.GetDensityStatus(),
                                                             m_job.GetCalibrationSpaceType(),
                                                             colormetricMeasurementCondition, null, 0, null, null, null)
                                           });
        }

        public virtual TargetColor GeneratePaperTargetColorForHandHeldMeasurement(IList<HandheldData> handheldDatas, bool bIsFront, string targetName)
        {
            TemplateColorGroup tcg = new TemplateColorGroup { Name = ATSIIConstants.GetHandheldLibraryName() };
            // Builds the paper from the handheld readings, using the job's illuminant/observer and
            // density status and a side-specific name.
            return TargetColorUtility.CreatePaperFromHandheldData(
                TargetColorNamer.CreateSheetSidePaperColorName(targetName, bIsFront), tcg, handheldDatas,
                m_job.GetIllumOBS(), m_job.GetDensityStatus());
        }

        public virtual TargetColor GeneratePaperTargetColorForCapricornMeasurement(CapricornPaperMeasurement measuredPaper, bool bIsFront, string strTCName)
        {
            TemplateColorGroup tcg = new TemplateColorGroup { Name = ATSIIConstants.GetHandheldLibraryName() };
            // Same as the other generators, but the colour data comes from the Capricorn helper
            // and also carries the instrument's optics type.
            return TargetColor.CreatePaper(TargetColorNamer.CreateSheetSidePaperColorName(strTCName, bIsFront), tcg, 0, null, 
                new List<ColorData>{_capricornColorDataHelper.CreateColorDataFromPaperMeasurement(measuredPaper, m_job.GetIllumOBS(), m_job.GetDensityStatus(), _capricornOpticsType.InstrumentOpticsType)});
        }

        public virtual TargetColor PaperBack
        {
            get
            {
                if (IsPerfecting())
                {
                    return m_tcPaperBack;
                }
                // Reading the back paper of a job that has none throws, so SavePaper only reads it
                // for JobPerfecting.
                throw new ArgumentException(
                    "m_tcPaperBack is null and should not be because this Job has a Perfecting Press");
            }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                m_tcPaperBack = value;
            }
        }

        public virtual TargetColor PaperFront
        {
            get { return m_tcPaperFront; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                m_tcPaperFront = value;
            }
        }

        public void SetSheetCentered(bool bIsCentered)
        {
            m_bIsCentered = bIsCentered;
        }

        public void SetPartialKeyOffset(ESheetOffset sheetOffset)
        {
            // Snaps the key fraction to an exact quarter. Any enum value outside the four listed
            // throws.
            switch (sheetOffset)
            {
                case ESheetOffset.ZERO:
                    m_dKeyOffset = 0.0;
                    break;
                case ESheetOffset.ONE_QUARTER:
                    m_dKeyOffset = 0.25;
                    break;
                case ESheetOffset.ONE_HALF:
                    m_dKeyOffset = 0.50;
                    break;
                case ESheetOffset.THREE_QUARTERS:
                    m_dKeyOffset = 0.75;
                    break;
                default:
                    throw new ArgumentException("This SheetOffset not supported", "sheetOffset");
            }
        }

        public virtual void ResetJob()
        {
            // Re-reads the alignment and papers from the job and discards the edits made to them
            // here.
            InitSheetInfo(m_job.GetPressSheet(), m_job.Press);
            m_tcPaperFront = m_job.GetPaper();
            m_tcPaperBack = m_job.GetPaperBack();
        }

        public bool HasSheets()
        {
            // True when the sheets model has any sheets or has imported data.
            return !m_job.GetSheetsModelVisitor().IsEmpty() || m_job.GetSheetsModelVisitor().HasImported();
        }

        public void StoreCapricornPaperInfo(TCapricornPaperInfo capricornPaperInfo, bool isTabPageFront)
        {
            // Only replaces the held info; nothing reaches the job until SavePaper runs.
            if (isTabPageFront)
            {
                m_capricornPaperInfoFront = new CapricornPaperInfoHolder(capricornPaperInfo);
            }
            else
            {
                m_capricornPaperInfoBack = new CapricornPaperInfoHolder(capricornPaperInfo);
            }
        }
        
        public virtual void SaveResults()
        {            
            // Papers and alignment go onto the job before the standard types and sheets are
            // updated from it. Patch zones are cleared after the new alignment is stored.
            SavePaper();
            SavePressSheetInfo();
            ResetZonesInColorBarDefinitions();
            m_jobSideStandardTypeUpdater.UpdateJobSideStandardTypes(m_job);
            m_jobUpdater.UpdateSheets(m_job);
        }

        protected void InitSheetInfo(IPressSheetAlignment pressSheetAlignment, Press press)
        {
            // The offset is converted even for a centred sheet, so the selectors still show a key
            // if the user switches to offset.
            m_bIsCentered = pressSheetAlignment.GetPressSheetAlignment() == ESheetAlignment.Center;

            double alignmentOffset = pressSheetAlignment.GetAlignmentOffsetMM();

            // One-based key holding the offset; the selectors below take it as a zero-based index.
            int jobKeyNumber = FindKeyNumber(alignmentOffset, press);

            // Fraction of that key's width lying before the sheet edge.
            m_dKeyOffset = GetKeyOffset(jobKeyNumber, alignmentOffset, press);

            int start = jobKeyNumber-1;
            m_keysViewBusinessLogic.Select(start);
            m_keysSelectorBusinessLogic.Select(start);
        }
        
        public virtual bool HaveAnySheetModificationsBeenMade
        {
            get
            {
                // Returns true at the first difference from the job. Papers and Capricorn info
                // come first, then the alignment.
                if (m_tcPaperFront != m_job.GetPaper())
                    return true;

                if (m_tcPaperBack != m_job.GetPaperBack())
                    return true;

                if (!this.m_capricornPaperInfoFront.Equals(m_job.GetCapricornPaperInfoHolder(true)))
                    return true;

                // Back paper info is compared only for perfecting jobs, since the back holder is
                // otherwise an empty placeholder.
                if (m_job.IsPerfecting() && !this.m_capricornPaperInfoBack.Equals(m_job.GetCapricornPaperInfoHolder(false)))
                    return true;

                IPressSheetAlignment pressSheet = m_job.GetPressSheet();
                bool isCentered = (pressSheet.GetPressSheetAlignment() == ESheetAlignment.Center);

                if (m_bIsCentered != isCentered)
                    return true;

                // The offset is compared in millimetres with a 0.0001 tolerance, so snapping to a
                // quarter counts as a change only when it moves the edge.
                if (Math.Abs(GetAlignmentOffsetMM() - pressSheet.GetAlignmentOffsetMM()) > 0.0001)
                    return true;

                return false;
            }
        }
        
        private int FindKeyNumber(double alignmentOffset, IPress press)
        {
            return m_zoneLocator.FindZone(
                alignmentOffset, 
                press.ZoneWidth, 
                press.AlleyZoneWidth, 
                press.ZoneCount, 
                press.PressSize, 
                true, false);
        }

        private double GetKeyOffset(int key, double alignmentOffset, IPress press)
        {
            // The fraction is worked out relative to the zone start returned by ZoneLocator. For
            // example, a start at 52, an offset of 60 and a zone width of 32 give 8/32 = 0.25.
            double zoneStart = m_zoneLocator.FindZoneStart(key, press.ZoneWidth, press.AlleyZoneWidth);
            alignmentOffset -= zoneStart;
            // The first and last keys use the alley zone width; the inner keys use the normal zone
            // width.
            double keyWidth = key == 1 || key == press.ZoneCount ? press.AlleyZoneWidth : press.ZoneWidth;

            return alignmentOffset / keyWidth;
        }

        private double GetAlignmentOffsetMM()
        {
            // Rebuilds millimetres from the selected start key and m_dKeyOffset: a first key of
            // alley width, then inner keys of normal width.
            int startKey = m_keysSelectorBusinessLogic.GetStartSelection() + 1;
            if (startKey == 1)
            {
                return m_job.Press.AlleyZoneWidth * m_dKeyOffset;
            }
            // Only the last key scales the fraction by the alley width; any other inner key uses
            // the zone width.
            double offsetInKey = startKey == m_job.Press.ZoneCount
                                     ? m_dKeyOffset*m_job.Press.AlleyZoneWidth
                                     : m_dKeyOffset*m_job.Press.ZoneWidth;
            // For example, with an alley width of 20, a zone width of 32, key 4 and a fraction of
            // 0.25: 20 + 32*2 + 8 = 92 mm.
            return m_job.Press.AlleyZoneWidth
                   + m_job.Press.ZoneWidth*(startKey - 2)
                   + offsetInKey;
        }

        protected void SavePressSheetInfo()
        {
            if (m_bIsCentered)
            {
                // A centred sheet is stored with a zero offset.
                m_job.GetPressSheet().SetPressSheetAlignment(ESheetAlignment.Center, 0.0);
            }
            else
            {
                m_job.GetPressSheet().SetPressSheetAlignment(
                    ESheetAlignment.Offset,
                    GetAlignmentOffsetMM());
            }
        }

        protected void ResetZonesInColorBarDefinitions()
        {
            // Null entries in the job's colour bar definitions are skipped.
            foreach(ColorBarDefinition cbDef in m_job.GetColorBarDefinitions())
            {
                if (cbDef!=null)
                {
                    cbDef.ResetPatchZones();
                }           
            }
        }

        protected void SavePaper()
        {
            // Perfecting jobs get both sides. Reading PaperBack here relies on the back paper
            // being set.
            if (m_job is JobPerfecting)
            {
                ((JobPerfecting) m_job).SetPaper(PaperFront, true);
                ((JobPerfecting) m_job).SetPaper(PaperBack, false);
                // Capricorn info is written only when a holder has some, so an empty holder leaves
                // the job's stored info as it is.
                if (m_capricornPaperInfoFront.HasPaperInfo())
                {
                    m_job.SetCapricornPaperInfo(true, m_capricornPaperInfoFront.PaperInfo);
                }
                if (m_capricornPaperInfoBack.HasPaperInfo())
                {
                    m_job.SetCapricornPaperInfo(false, m_capricornPaperInfoBack.PaperInfo);
                }
            }
            else
            {
                // Single-sided jobs store only the front paper and front Capricorn info.
                m_job.SetPaper(PaperFront);
                if (m_capricornPaperInfoFront.HasPaperInfo())
                {
                    m_job.SetCapricornPaperInfo(m_capricornPaperInfoFront.PaperInfo);
                }
            }
        }

        public virtual AlraLio.ColorEnumerations.EIllumObs GetIllumObs()
        {
            return m_job.GetIllumOBS();
        }
        public virtual AlraLio.ColorEnumerations.EDensityStatus GetDensityStatus()
        {
            return m_job.GetDensityStatus();
        }

        /// <summary>
        /// Read from the press tool options given to the constructor; that argument was not
        /// null-checked.
        /// </summary>
        public virtual bool GetIsRenamingHandheldScanAllowed()
        {
            return _pressToolOptionsFromINIFile.GetIsRenamingHandheldScanAllowed();
        }

        public virtual AlraLio.ColorEnumerations.DeviceMeasurementCondition GetJobColorimetricMeasurementCondition()
        {
            return m_job.ColorimetricMeasurementCondition;
        }

        public AlraLio.ColorEnumerations.DeviceMeasurementCondition GetJobDensitometricMeasurementCondition()
        {
            return m_job.DensitometricMeasurementCondition;
        }

        public class OpticsType : IInstrumentOpticsType
        {
            /// <summary>
            /// The setter is private, so the value is fixed when the object is built.
            /// </summary>
            public EOpticsType InstrumentOpticsType { get; private set; }

            public OpticsType(bool isPolarized)
            {
                // Polarised optics map to SCI_Pol and all others to SCI.
                InstrumentOpticsType = isPolarized ? EOpticsType.SCI_Pol : EOpticsType.SCI;
            }
        }
    }
}
