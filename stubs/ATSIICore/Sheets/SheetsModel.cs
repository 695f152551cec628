// Replacement for the maker's ATSIICore.Sheets.SheetsModel, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using ATSIICore.Calculations;
using ATSIICore.JobUpdater;
using ATSIICore.Measurement.Capricorn;
using ColorBar;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// The measured sheets of a job, per side, and the hub their data flows through.
    /// A measurement: OnNewMeasurement starts a sheet on the current side (listeners are reset),
    /// OnNewZoneEvent stores each zone in it and passes the zone on (attribute generators, paper
    /// calculation), OnMeasurementDoneEvent tells that the sheet was added and broadcasts the
    /// completed measurement stage by stage. Loading a stored sheet replays its zones the same
    /// way, between SheetLoadingBegin and SheetLoadingEnd.
    /// </summary>
    public class SheetsModel : ISheetsModel
    {
        public delegate void SheetsModelSheetLoadingBegin();
        public delegate void SheetsModelSheetLoadingEnd(int iMinPrintedZone, int iMaxPrintedZone, bool bEmptySheet, bool bLastSheet);
        public delegate void SheetsModelBroadcastSheetAddedDelegate(Sheet sheet);
        public delegate void SheetsModelBroadcastZoneDelegate(int iZoneNumber, MeasuredColorBarSegment[] zone);
        public delegate void SheetsModelBroadcastResetDelegate();
        public delegate void SheetsModelBroadcastLoadSheetDelegate(DateTime timeStamp, ESheetState sheetState, int iCurrentSheetNumber, int iNumberOfSheets);
        public delegate void SheetsModelBroadcastSheetMode(ESheetState sheetState);
        public delegate void SheetsModelBroadcastSheetChangedCompleteDelegate(int iMinPrintedZone, int iMaxPrintedZone);
        public delegate void SheetsModelBroadcastSheetChangedCompletePostDelegate(int iMinPrintedZone, int iMaxPrintedZone);

        public event SheetsModelSheetLoadingBegin eSheetLoadBegin;
        public event SheetsModelSheetLoadingEnd eSheetLoadEnd;
        public event SheetsModelBroadcastSheetAddedDelegate eSheetsModelBroadcastSheetAddedDelegate;
        public event SheetsModelBroadcastZoneDelegate eSheetsModelBroadcastZoneDelegate;
        public event SheetsModelBroadcastResetDelegate eSheetsModelBroadcastResetDelegate;
        public event SheetsModelBroadcastLoadSheetDelegate eSheetsModelBroadcastLoadSheet;
        public event SheetsModelBroadcastSheetMode eSheetsModelBroadcastSheetMode;
        public event SheetsModelBroadcastSheetChangedCompleteDelegate eSheetsModelBroadcastSheetChangedCompleteDelegate;
        public event SheetsModelBroadcastSheetChangedCompletePostDelegate eSheetsModelBroadcastSheetChangedCompletePostDelegate;

        private readonly IJobSheetSide m_jobSheetSide;
        private readonly List<Sheet> m_sheetsFront = new List<Sheet>();
        private readonly List<Sheet> m_sheetsBack = new List<Sheet>();
        private readonly MeasurementCompleteBroadcaster m_measurementCompleteBroadcaster = new MeasurementCompleteBroadcaster();
        private readonly ZoneAveragesUpdater m_zoneAveragesUpdater = new ZoneAveragesUpdater();
        private Sheet m_measuringSheet;

        public SheetsModel(IJobSheetSide jobSheetSide)
        {
            m_jobSheetSide = jobSheetSide;
        }

        public MeasurementCompleteBroadcaster MeasurementCompleteBroadcaster
        {
            get { return m_measurementCompleteBroadcaster; }
        }

        /// <summary>The averaged items of the attribute generators of the current side, that zone averages are read from.</summary>
        public void SetAveragedCalculationItems(IEnumerable<AveragedCalculationItem> items)
        {
            m_zoneAveragesUpdater.SetAveragedCalculationItems(items);
        }

        public ZoneAveragesUpdater GetZoneAveragesUpdater()
        {
            return m_zoneAveragesUpdater;
        }

        #region Sheets

        /// <summary>The sheets of a side, in order (a copy of the list).</summary>
        public virtual ArrayList GetSheets(bool bIsFront)
        {
            return new ArrayList(GetSide(bIsFront));
        }

        public Sheet GetSheet(int iIndex)
        {
            return GetSheet(iIndex, IsSheetFront());
        }

        public Sheet GetSheet(int iIndex, bool bIsFront)
        {
            List<Sheet> side = GetSide(bIsFront);
            return iIndex >= 0 && iIndex < side.Count ? side[iIndex] : null;
        }

        /// <summary>The number of sheets on the current side.</summary>
        public int GetNumOfElement()
        {
            return CurrentSide.Count;
        }

        public bool HasValidLastObject(bool bIsFront)
        {
            List<Sheet> side = GetSide(bIsFront);
            return side.Count > 0 && !side[side.Count - 1].IsEmpty();
        }

        internal bool HasValidLastObjectOnSide(bool bIsFront)
        {
            return HasMeasuredSheet(GetSide(bIsFront));
        }

        /// <summary>True when no side holds a measured sheet.</summary>
        public bool IsEmpty()
        {
            return !HasMeasuredSheet(m_sheetsFront) && !HasMeasuredSheet(m_sheetsBack);
        }

        /// <summary>Sheets come only from measurements here, never from an import.</summary>
        public bool HasImported()
        {
            return false;
        }

        /// <summary>The last measured sheet of the current side, or null.</summary>
        public object GetLastNonEmptyElementForCurrentSide()
        {
            List<Sheet> side = CurrentSide;
            for (int i = side.Count - 1; i >= 0; i--)
            {
                if (!side[i].IsEmpty())
                {
                    return side[i];
                }
            }
            return null;
        }

        /// <summary>Throws away the sheets of the current side and starts it again with one empty sheet.</summary>
        public void ResetToEmptyFirstSheet()
        {
            List<Sheet> side = CurrentSide;
            side.Clear();
            side.Add(new Sheet());
            m_measuringSheet = null;
        }

        /// <summary>Adds a sheet read from the data store at the end of a side (job loading).</summary>
        internal void AddStoredSheet(bool bIsFront, Sheet sheet)
        {
            GetSide(bIsFront).Add(sheet);
        }

        /// <summary>Removes the sheet at the index of the current side; false when there is none.</summary>
        internal bool RemoveSheet(int iIndex)
        {
            List<Sheet> side = CurrentSide;
            if (iIndex < 0 || iIndex >= side.Count)
            {
                return false;
            }
            if (ReferenceEquals(side[iIndex], m_measuringSheet))
            {
                m_measuringSheet = null;
            }
            side.RemoveAt(iIndex);
            return true;
        }

        #endregion

        #region Measurement

        /// <summary>
        /// A measurement begins: a new sheet is started on the current side. An empty sheet at
        /// the end of the side is used for it rather than adding another.
        /// </summary>
        public void OnNewMeasurement()
        {
            List<Sheet> side = CurrentSide;
            m_measuringSheet = new Sheet();
            if (side.Count > 0 && side[side.Count - 1].IsEmpty())
            {
                side[side.Count - 1] = m_measuringSheet;
            }
            else
            {
                side.Add(m_measuringSheet);
            }
            Fire(eSheetsModelBroadcastResetDelegate);
        }

        /// <summary>A zone of the measurement is complete: it is kept in the sheet and passed on.</summary>
        public void OnNewZoneEvent(int iZoneNumber, MeasuredColorBarSegment[] zone)
        {
            if (m_measuringSheet == null)
            {
                OnNewMeasurement();
            }
            m_measuringSheet.AddZone(iZoneNumber, zone);
            SheetsModelBroadcastZoneDelegate del = eSheetsModelBroadcastZoneDelegate;
            if (del != null)
            {
                del(iZoneNumber, zone);
            }
        }

        /// <summary>The measurement is complete: the sheet is announced, the completion broadcast and the sheet shown.</summary>
        public void OnMeasurementDoneEvent()
        {
            Sheet sheet = m_measuringSheet;
            m_measuringSheet = null;
            if (sheet == null)
            {
                return;
            }
            SheetsModelBroadcastSheetAddedDelegate added = eSheetsModelBroadcastSheetAddedDelegate;
            if (added != null)
            {
                added(sheet);
            }
            m_measurementCompleteBroadcaster.BroadcastMeasurementComplete(sheet.GetMinPrintedZone(), sheet.GetMaxPrintedZone());
            // The scanned sheet is the one shown now: the bars take up its number, state and time.
            SheetsModelBroadcastLoadSheetDelegate loaded = eSheetsModelBroadcastLoadSheet;
            if (loaded != null)
            {
                loaded(sheet.CreationTime, sheet.GetState(), CurrentSide.IndexOf(sheet) + 1, CurrentSide.Count);
            }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Shows the sheet at the index of the current side (an empty sheet when there is none
        /// there): its zones are replayed to the listeners, then the load is announced.
        /// </summary>
        internal void LoadSheet(int iIndex)
        {
            Fire(eSheetLoadBegin);
            Fire(eSheetsModelBroadcastResetDelegate);

            Sheet sheet = GetSheet(iIndex) ?? new Sheet();
            SheetsModelBroadcastZoneDelegate zoneDel = eSheetsModelBroadcastZoneDelegate;
            foreach (KeyValuePair<int, MeasuredColorBarSegment[]> zone in sheet.Zones)
            {
                if (zoneDel != null)
                {
                    zoneDel(zone.Key, Sheet.GetEnabledPatches(zone.Value));
                }
            }

            int iMin = sheet.GetMinPrintedZone();
            int iMax = sheet.GetMaxPrintedZone();
            SheetsModelBroadcastSheetChangedCompleteDelegate complete = eSheetsModelBroadcastSheetChangedCompleteDelegate;
            if (complete != null)
            {
                complete(iMin, iMax);
            }
            SheetsModelBroadcastSheetChangedCompletePostDelegate post = eSheetsModelBroadcastSheetChangedCompletePostDelegate;
            if (post != null)
            {
                post(iMin, iMax);
            }

            int iCount = CurrentSide.Count;
            bool bLast = iIndex >= iCount - 1;
            SheetsModelSheetLoadingEnd end = eSheetLoadEnd;
            if (end != null)
            {
                end(iMin, iMax, sheet.IsEmpty(), bLast);
            }
            SheetsModelBroadcastLoadSheetDelegate loaded = eSheetsModelBroadcastLoadSheet;
            if (loaded != null)
            {
                loaded(sheet.CreationTime, sheet.GetState(), iIndex + 1, iCount);
            }
            if (!sheet.IsEmpty())
            {
                BroadcastSheetMode(sheet.GetState());
            }
        }

        /// <summary>Tells the listeners the sheet-state mode the shown sheet is in.</summary>
        internal void BroadcastSheetMode(ESheetState eSheetState)
        {
            SheetsModelBroadcastSheetMode del = eSheetsModelBroadcastSheetMode;
            if (del != null)
            {
                del(eSheetState);
            }
        }

        #endregion

        /// <summary>The job whose sheets these are.</summary>
        internal IJobSheetSide JobSheetSide
        {
            get { return m_jobSheetSide; }
        }

        internal bool IsSheetFront()
        {
            return m_jobSheetSide == null || m_jobSheetSide.IsSheetFront();
        }

        internal bool IsPerfecting()
        {
            return m_jobSheetSide != null && m_jobSheetSide.IsPerfecting();
        }

        private List<Sheet> CurrentSide
        {
            get { return GetSide(IsSheetFront()); }
        }

        private List<Sheet> GetSide(bool bIsFront)
        {
            return bIsFront ? m_sheetsFront : m_sheetsBack;
        }

        private static bool HasMeasuredSheet(List<Sheet> side)
        {
            foreach (Sheet sheet in side)
            {
                if (!sheet.IsEmpty())
                {
                    return true;
                }
            }
            return false;
        }

        private static void Fire(SheetsModelSheetLoadingBegin del)
        {
            if (del != null)
            {
                del();
            }
        }

        private static void Fire(SheetsModelBroadcastResetDelegate del)
        {
            if (del != null)
            {
                del();
            }
        }
    }
}
