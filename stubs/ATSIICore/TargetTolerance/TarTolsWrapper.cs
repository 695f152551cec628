// Replacement for the maker's ATSIICore.TargetTolerance.TarTolsWrapper, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.JobUpdater;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ColorBar;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// The targets and tolerances of a job, per sheet side, per colour name and attribute. Calls
    /// without a side flag act on the side the job shows now.
    /// </summary>
    public class TarTolsWrapper
    {
        private readonly IJobSheetSide m_jobSheetSide;
        private readonly IJobInkWellsTracker m_jobInkWellsTracker;
        private readonly Side[] m_sides = { new Side(), new Side() };

        /// <summary>
        /// For subclasses and mocks: a wrapper that always acts on the front.
        /// </summary>
        protected TarTolsWrapper()
        {
        }

        public TarTolsWrapper(IJobSheetSide jobSheetSide, IJobInkWellsTracker jobInkWellsTracker)
        {
            m_jobSheetSide = jobSheetSide;
            m_jobInkWellsTracker = jobInkWellsTracker;
        }

        #region Adding and updating

        public virtual void AddTarTol(string strColorName, EAttributeType eAttr, double dTarget, double dActionTolerance,
            double dControlTolerance, EPatchType ePatchType, int iInkWell)
        {
            AddTarTol(strColorName, eAttr, dTarget, dActionTolerance, dControlTolerance, ePatchType, iInkWell,
                IsCurrentSideFront(), DeviceMeasurementCondition.M0);
        }

        public virtual void AddTarTol(string strColorName, EAttributeType eAttr, double dTarget, double dActionTolerance,
            double dControlTolerance, EPatchType ePatchType, int iInkWell, DeviceMeasurementCondition measCond)
        {
            AddTarTol(strColorName, eAttr, dTarget, dActionTolerance, dControlTolerance, ePatchType, iInkWell,
                IsCurrentSideFront(), measCond);
        }

        /// <summary>
        /// Adds the target and tolerances under the measurement condition; a tolerance already held
        /// for the colour and attribute gets the condition added or replaced.
        /// </summary>
        public virtual void AddTarTol(string strColorName, EAttributeType eAttr, double dTarget, double dActionTolerance,
            double dControlTolerance, EPatchType ePatchType, int iInkWell, bool bFront, DeviceMeasurementCondition measCond)
        {
            SetData(GetSide(bFront), strColorName, eAttr, new TarTolData(dActionTolerance, dControlTolerance, dTarget, measCond));
            GetSide(bFront).InkWells[new Key(strColorName, eAttr)] = iInkWell;
        }

        /// <summary>
        /// Adds a tolerance whose target is computed later from measurements (it has no valid
        /// target until then) with the tolerances of another attribute of the colour.
        /// </summary>
        public virtual void AddTarTolWithDefaults(string strColorName, EAttributeType eAttr, TarTol tolerancesFrom,
            EPatchType ePatchType, int iInkWell, DeviceMeasurementCondition measCond)
        {
            TarTolData source = tolerancesFrom.TarTolDataForMeasurementCondition(measCond);
            TarTol tarTol = SetData(GetCurrentSide(), strColorName, eAttr,
                new TarTolData(source.ActionTolerance, source.ControlTolerance, 0.0, measCond));
            tarTol.SetHasValidTarget(false, measCond);
        }

        public virtual void UpdateExistingTarTol(string strColorName, EAttributeType eAttr, double dTarget,
            double dActionTolerance, double dControlTolerance, bool bFront, DeviceMeasurementCondition measCond)
        {
            Side side = GetSide(bFront);
            if (!side.TarTols.ContainsKey(new Key(strColorName, eAttr)))
            {
                throw new ApplicationException("No target for " + strColorName + ", " + eAttr);
            }
            SetData(side, strColorName, eAttr, new TarTolData(dActionTolerance, dControlTolerance, dTarget, measCond));
        }

        #endregion

        #region Reading

        public virtual bool HasTarTol(string strColorName, EAttributeType eAttr)
        {
            return GetCurrentSide().TarTols.ContainsKey(new Key(strColorName, eAttr));
        }

        public virtual TarTol GetTarTol(string strColorName, EAttributeType eAttr)
        {
            return GetTarTol(GetCurrentSide(), strColorName, eAttr);
        }

        public virtual TarTol GetTarTol(string strColorName, EAttributeType eAttr, bool bFront)
        {
            return GetTarTol(GetSide(bFront), strColorName, eAttr);
        }

        #endregion

        #region OK sheet

        /// <summary>
        /// The values measured on the OK sheet (zone number to values) become the targets of the
        /// colour's attribute on the current side, unless its ink well is not selected for the OK
        /// sheet (it runs to its targets still).
        /// </summary>
        public virtual void SetOKSheetTargets(string strColorName, EAttributeType eAttr, IntToObjectMap zoneValues)
        {
            TarTol tarTol;
            int iInkWell;
            if (GetCurrentSide().InkWells.TryGetValue(new Key(strColorName, eAttr), out iInkWell) && !IsSelectedForMakeOK(iInkWell))
            {
                return;
            }
            if (GetCurrentSide().TarTols.TryGetValue(new Key(strColorName, eAttr), out tarTol))
            {
                tarTol.SetOKSheetTargets(zoneValues);
            }
        }

        /// <summary>
        /// The current side runs to the numbers again.
        /// </summary>
        public virtual void OKSheetDeleted()
        {
            foreach (TarTol tarTol in GetCurrentSide().TarTols.Values)
            {
                tarTol.ClearOKSheetTargets();
            }
        }

        #endregion

        #region For the job

        /// <summary>
        /// The wide tolerance factors of the sides; the tolerances held and added later use them.
        /// </summary>
        internal void SetToleranceFactors(ToleranceFactor front, ToleranceFactor back)
        {
            m_sides[0].ToleranceFactor = front;
            m_sides[1].ToleranceFactor = back;
            foreach (Side side in m_sides)
            {
                foreach (TarTol tarTol in side.TarTols.Values)
                {
                    tarTol.ToleranceFactor = side.ToleranceFactor;
                }
            }
        }

        /// <summary>
        /// Colour name and attribute of every tolerance of a side, with the tolerance.
        /// </summary>
        internal IEnumerable<KeyValuePair<KeyValuePair<string, EAttributeType>, TarTol>> GetAll(bool bFront)
        {
            foreach (KeyValuePair<Key, TarTol> entry in GetSide(bFront).TarTols)
            {
                yield return new KeyValuePair<KeyValuePair<string, EAttributeType>, TarTol>(
                    new KeyValuePair<string, EAttributeType>(entry.Key.ColorName, entry.Key.Attribute), entry.Value);
            }
        }

        /// <summary>
        /// Whether the targets of a side come from its OK sheet.
        /// </summary>
        internal bool IsRunningToOKSheet(bool bFront)
        {
            foreach (TarTol tarTol in GetSide(bFront).TarTols.Values)
            {
                if (tarTol.RunningToOKSheet)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The tolerance of the colour's attribute on a side, or null when there is none.
        /// </summary>
        internal TarTol FindTarTol(string strColorName, EAttributeType eAttr, bool bFront)
        {
            TarTol tarTol;
            GetSide(bFront).TarTols.TryGetValue(new Key(strColorName, eAttr), out tarTol);
            return tarTol;
        }

        /// <summary>
        /// Replaces the data of a held tolerance with a copy of the given one.
        /// </summary>
        internal void ReplaceData(bool bFront, string strColorName, EAttributeType eAttr, TarTolData data)
        {
            foreach (TarTolData entry in data.PutIntoList())
            {
                SetData(GetSide(bFront), strColorName, eAttr,
                    new TarTolData(entry.ActionTolerance, entry.ControlTolerance, entry.Target, entry.MeasurementCondition));
            }
        }

        /// <summary>
        /// A copy that keeps the values as they are now, whatever is done to this one later.
        /// </summary>
        internal TarTolsWrapper Clone()
        {
            var clone = new TarTolsWrapper(m_jobSheetSide, m_jobInkWellsTracker);
            for (int i = 0; i < m_sides.Length; i++)
            {
                clone.m_sides[i].ToleranceFactor = m_sides[i].ToleranceFactor;
                foreach (KeyValuePair<Key, TarTol> entry in m_sides[i].TarTols)
                {
                    clone.m_sides[i].TarTols.Add(entry.Key, entry.Value.Clone());
                }
                foreach (KeyValuePair<Key, int> entry in m_sides[i].InkWells)
                {
                    clone.m_sides[i].InkWells.Add(entry.Key, entry.Value);
                }
            }
            return clone;
        }

        #endregion

        #region Helpers

        private bool IsCurrentSideFront()
        {
            return m_jobSheetSide == null || m_jobSheetSide.IsSheetFront();
        }

        /// <summary>Whether the ink well of the current side is selected for setting the OK sheet (a well it doesn't have is).</summary>
        private bool IsSelectedForMakeOK(int iInkWell)
        {
            InkWellsInterface inkWells = m_jobInkWellsTracker == null ? null : m_jobInkWellsTracker.GetInkWellsInterface();
            bool[] selected = inkWells == null ? new bool[0] : inkWells.GetSelectedMakeOKInkStatuses();
            int iIndex = inkWells == null ? -1 : iInkWell - inkWells.StartLocation;
            return iIndex < 0 || iIndex >= selected.Length || selected[iIndex];
        }

        private Side GetCurrentSide()
        {
            return GetSide(IsCurrentSideFront());
        }

        private Side GetSide(bool bFront)
        {
            return m_sides[bFront ? 0 : 1];
        }

        /// <summary>
        /// The tolerance of the colour's attribute, or null when the side holds none (HasTarTol).
        /// </summary>
        private static TarTol GetTarTol(Side side, string strColorName, EAttributeType eAttr)
        {
            TarTol tarTol;
            side.TarTols.TryGetValue(new Key(strColorName, eAttr), out tarTol);
            return tarTol;
        }

        private static TarTol SetData(Side side, string strColorName, EAttributeType eAttr, TarTolData data)
        {
            var key = new Key(strColorName, eAttr);
            TarTol tarTol;
            if (side.TarTols.TryGetValue(key, out tarTol))
            {
                tarTol.Data.SetEntry(data);
            }
            else
            {
                // The retarget attribute can also be given targets for single keys.
                tarTol = eAttr == EAttributeType.CustomTint1
                    ? new ATSII.TarTols.TarTolRetarget(data, side.OKSheetState, side.ToleranceFactor)
                    : new TarTol(data, side.OKSheetState, side.ToleranceFactor);
                side.TarTols.Add(key, tarTol);
            }
            return tarTol;
        }

        private sealed class Side
        {
            public readonly Dictionary<Key, TarTol> TarTols = new Dictionary<Key, TarTol>();
            public readonly Dictionary<Key, int> InkWells = new Dictionary<Key, int>();
            public readonly OKSheetState OKSheetState = new OKSheetState();
            public ToleranceFactor ToleranceFactor;
        }

        private struct Key : IEquatable<Key>
        {
            public readonly string ColorName;
            public readonly EAttributeType Attribute;

            public Key(string strColorName, EAttributeType eAttr)
            {
                ColorName = strColorName;
                Attribute = eAttr;
            }

            public bool Equals(Key other)
            {
                return string.Equals(ColorName, other.ColorName) && Attribute == other.Attribute;
            }

            public override bool Equals(object obj)
            {
                return obj is Key && Equals((Key)obj);
            }

            public override int GetHashCode()
            {
                return (ColorName == null ? 0 : ColorName.GetHashCode()) * 397 ^ Attribute.GetHashCode();
            }
        }

        #endregion
    }
}
