// Replacement for the maker's ATSIICore.TargetTolerance.TarTol, written from this program's calls.
using System;
using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.JobUpdater;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// The target and tolerances of one attribute of one colour on one sheet side, under each
    /// measurement condition it has data for.
    ///
    /// The target is the "numbers" target (what the job says) until an OK sheet is set; the OK
    /// sheet's measured values then become the targets, zone by zone, until the OK sheet is
    /// deleted. Tolerances are widths around the target; the limits the Get...Max/Min methods give
    /// are differences from target (the values measured-minus-target is graded against), widened
    /// by the side's wide tolerance factor while the side runs in wide tolerance mode.
    /// </summary>
    public class TarTol
    {
        private readonly TarTolData m_data;
        private readonly OKSheetState m_okSheetState;
        private ToleranceFactor m_toleranceFactor;
        private readonly List<DeviceMeasurementCondition> m_invalidTargets = new List<DeviceMeasurementCondition>();
        private Dictionary<int, double> m_okSheetTargets;

        /// <summary>
        /// For subclasses and mocks; holds no data.
        /// </summary>
        protected TarTol()
            : this(new TarTolData(), null, null)
        {
        }

        public TarTol(double dTarget, double dActionTolerance, double dControlTolerance, OKSheetState okSheetState)
            : this(new TarTolData(dActionTolerance, dControlTolerance, dTarget, DeviceMeasurementCondition.M0), okSheetState, null)
        {
        }

        internal TarTol(TarTolData data, OKSheetState okSheetState, ToleranceFactor toleranceFactor)
        {
            m_data = data;
            m_okSheetState = okSheetState;
            m_toleranceFactor = toleranceFactor;
        }

        #region Targets

        /// <summary>
        /// The target of a zone (1-based): the OK sheet's value in that zone while running to the
        /// OK sheet, the numbers target otherwise.
        /// </summary>
        public virtual double GetTarget(int iZone, DeviceMeasurementCondition measCond)
        {
            double dTarget;
            if (RunningToOKSheet && m_okSheetTargets.TryGetValue(iZone, out dTarget))
            {
                return dTarget;
            }
            return GetRunningToNumbersTarget(measCond);
        }

        /// <summary>
        /// The largest target over all zones.
        /// </summary>
        public virtual double GetMaxTarget(DeviceMeasurementCondition measCond)
        {
            double dMax = GetRunningToNumbersTarget(measCond);
            if (RunningToOKSheet)
            {
                dMax = double.MinValue;
                foreach (double dTarget in m_okSheetTargets.Values)
                {
                    dMax = Math.Max(dMax, dTarget);
                }
            }
            return dMax;
        }

        /// <summary>
        /// The target the job gives, whatever the OK sheet says.
        /// </summary>
        public virtual double GetRunningToNumbersTarget(DeviceMeasurementCondition measCond)
        {
            return TarTolDataForMeasurementCondition(measCond).Target;
        }

        /// <summary>
        /// The numbers target under the first measurement condition this tolerance has.
        /// </summary>
        public virtual double RunningToNumbersTarget
        {
            get { return m_data.Target; }
        }

        public virtual void SetRunningToNumbersTarget(double dTarget, DeviceMeasurementCondition measCond)
        {
            TarTolDataForMeasurementCondition(measCond).Target = dTarget;
        }

        /// <summary>
        /// True while the targets come from the OK sheet.
        /// </summary>
        public virtual bool RunningToOKSheet
        {
            get { return m_okSheetTargets != null; }
        }

        /// <summary>
        /// A target computed from measurements (best match) is valid only once it was computed.
        /// </summary>
        public virtual bool HasValidTarget(DeviceMeasurementCondition measCond)
        {
            return !m_invalidTargets.Contains(measCond);
        }

        public virtual void SetHasValidTarget(bool bHasValidTarget, DeviceMeasurementCondition measCond)
        {
            m_invalidTargets.Remove(measCond);
            if (!bHasValidTarget)
            {
                m_invalidTargets.Add(measCond);
            }
        }

        #endregion

        #region Tolerances

        public virtual double GetActionToleranceDelta(DeviceMeasurementCondition measCond)
        {
            return TarTolDataForMeasurementCondition(measCond).ActionTolerance * WideFactor;
        }

        public virtual double GetActionToleranceMax(DeviceMeasurementCondition measCond)
        {
            return GetActionToleranceDelta(measCond);
        }

        public virtual double GetActionToleranceMin(DeviceMeasurementCondition measCond)
        {
            return -GetActionToleranceDelta(measCond);
        }

        public virtual double GetControlToleranceDelta(DeviceMeasurementCondition measCond)
        {
            return TarTolDataForMeasurementCondition(measCond).ControlTolerance * WideFactor;
        }

        public virtual double GetControlToleranceMax(DeviceMeasurementCondition measCond)
        {
            return GetControlToleranceDelta(measCond);
        }

        public virtual double GetControlToleranceMin(DeviceMeasurementCondition measCond)
        {
            return -GetControlToleranceDelta(measCond);
        }

        #endregion

        #region Data

        /// <summary>
        /// The held data for the measurement condition. A tolerance with one condition only answers
        /// for every condition with it; one with several throws for a condition it doesn't have.
        /// </summary>
        public virtual TarTolData TarTolDataForMeasurementCondition(DeviceMeasurementCondition measCond)
        {
            TarTolData data = m_data.ForMeasCondition(measCond);
            if (data != null)
            {
                return data;
            }
            if (m_data.PutIntoList().Count == 1)
            {
                return m_data;
            }
            throw new ApplicationException("No target and tolerance for measurement condition " + measCond);
        }

        /// <summary>
        /// A copy of the data under every measurement condition, to edit without touching this one.
        /// </summary>
        public virtual TarTolData GetTarTolDataClone()
        {
            return m_data.Clone();
        }

        internal TarTolData Data
        {
            get { return m_data; }
        }

        internal ToleranceFactor ToleranceFactor
        {
            set { m_toleranceFactor = value; }
        }

        /// <summary>
        /// Zone number to measured value (the first of each zone's values) of the OK sheet.
        /// </summary>
        internal void SetOKSheetTargets(IntToObjectMap zoneValues)
        {
            var targets = new Dictionary<int, double>();
            foreach (int iZone in zoneValues.Keys)
            {
                double[] values = zoneValues.Find(iZone) as double[];
                if (values != null && values.Length > 0)
                {
                    targets[iZone] = values[0];
                }
            }
            m_okSheetTargets = targets;
        }

        internal void ClearOKSheetTargets()
        {
            m_okSheetTargets = null;
        }

        internal TarTol Clone()
        {
            TarTol clone = CreateClone(m_data.Clone(), m_okSheetState, m_toleranceFactor);
            clone.m_invalidTargets.AddRange(m_invalidTargets);
            if (m_okSheetTargets != null)
            {
                clone.m_okSheetTargets = new Dictionary<int, double>(m_okSheetTargets);
            }
            return clone;
        }

        /// <summary>
        /// A new tolerance of this kind over the data (the retarget kind keeps its key targets).
        /// </summary>
        internal virtual TarTol CreateClone(TarTolData data, OKSheetState okSheetState, ToleranceFactor toleranceFactor)
        {
            return new TarTol(data, okSheetState, toleranceFactor);
        }

        private double WideFactor
        {
            get { return m_toleranceFactor == null ? 1.0 : m_toleranceFactor.CurrentFactor; }
        }

        #endregion
    }
}
