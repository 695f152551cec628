// Replacement for the maker's ATSIICore.TargetTolerance.TarTolData, written from this program's calls.
using System.Collections.Generic;
using AlraLio.ColorEnumerations;

namespace ATSIICore.TargetTolerance
{
    /// <summary>
    /// A target with its action and control tolerances under one measurement condition. The
    /// tolerances are widths around the target (the action tolerance is the tighter one). An entry
    /// can carry the entries of the same attribute under the other measurement conditions: the
    /// indexer, ForMeasCondition and PutIntoList see all of them, this one first.
    /// </summary>
    public class TarTolData
    {
        private readonly List<TarTolData> m_entries = new List<TarTolData>();

        public TarTolData()
        {
            m_entries.Add(this);
        }

        public TarTolData(double dActionTolerance, double dControlTolerance, double dTarget,
            DeviceMeasurementCondition measurementCondition)
            : this()
        {
            ActionTolerance = dActionTolerance;
            ControlTolerance = dControlTolerance;
            Target = dTarget;
            MeasurementCondition = measurementCondition;
        }

        private double m_dTarget;
        private double m_dActionTolerance;
        private double m_dControlTolerance;
        private DeviceMeasurementCondition m_measurementCondition;

        public virtual double Target
        {
            get { return m_dTarget; }
            set { m_dTarget = value; }
        }

        public virtual double ActionTolerance
        {
            get { return m_dActionTolerance; }
            set { m_dActionTolerance = value; }
        }

        public virtual double ControlTolerance
        {
            get { return m_dControlTolerance; }
            set { m_dControlTolerance = value; }
        }

        public virtual DeviceMeasurementCondition MeasurementCondition
        {
            get { return m_measurementCondition; }
            set { m_measurementCondition = value; }
        }

        /// <summary>
        /// Equal by value: the same target and tolerances under the same measurement condition,
        /// entry by entry (a clone equals its original, TestTarTolsModel matches clones so).
        /// </summary>
        public override bool Equals(object obj)
        {
            TarTolData other = obj as TarTolData;
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (m_entries.Count != other.m_entries.Count)
            {
                return false;
            }
            for (int i = 0; i < m_entries.Count; i++)
            {
                TarTolData a = m_entries[i], b = other.m_entries[i];
                if (a.m_dTarget != b.m_dTarget || a.m_dActionTolerance != b.m_dActionTolerance
                    || a.m_dControlTolerance != b.m_dControlTolerance || a.m_measurementCondition != b.m_measurementCondition)
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return m_measurementCondition.GetHashCode();
        }

        /// <summary>
        /// The entry at iIndex: 0 is this one, the others follow in the order they were added.
        /// </summary>
        public virtual TarTolData this[int iIndex]
        {
            get { return m_entries[iIndex]; }
        }


        /// <summary>
        /// The entry for the measurement condition, or null when there is none.
        /// </summary>
        public virtual TarTolData ForMeasCondition(DeviceMeasurementCondition measCond)
        {
            foreach (TarTolData entry in m_entries)
            {
                if (entry.MeasurementCondition == measCond)
                {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// This entry and those it carries, as a new list. Not virtual: the tests call it on
        /// TarTolData mocks while recording and use the list it gives (TestTarTolsLogic,
        /// TestTarTolsModel).
        /// </summary>
        public List<TarTolData> PutIntoList()
        {
            return new List<TarTolData>(m_entries);
        }

        /// <summary>
        /// The entries as a list (the targets dialog stores them so).
        /// </summary>
        public static implicit operator List<TarTolData>(TarTolData data)
        {
            return data == null ? null : data.PutIntoList();
        }

        /// <summary>
        /// The first entry of the list, carrying the others.
        /// </summary>
        public static implicit operator TarTolData(List<TarTolData> list)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }
            for (int i = 1; i < list.Count; i++)
            {
                list[0].SetEntry(list[i]);
            }
            return list[0];
        }

        /// <summary>
        /// Adds (or replaces) the entry for another measurement condition.
        /// </summary>
        internal void SetEntry(TarTolData entry)
        {
            for (int i = 0; i < m_entries.Count; i++)
            {
                if (m_entries[i].MeasurementCondition == entry.MeasurementCondition)
                {
                    if (i == 0)
                    {
                        Target = entry.Target;
                        ActionTolerance = entry.ActionTolerance;
                        ControlTolerance = entry.ControlTolerance;
                    }
                    else
                    {
                        m_entries[i] = entry;
                    }
                    return;
                }
            }
            m_entries.Add(entry);
        }

        /// <summary>
        /// A copy of this entry and of those it carries.
        /// </summary>
        internal TarTolData Clone()
        {
            TarTolData clone = CloneEntry(this);
            for (int i = 1; i < m_entries.Count; i++)
            {
                clone.m_entries.Add(CloneEntry(m_entries[i]));
            }
            return clone;
        }

        private static TarTolData CloneEntry(TarTolData entry)
        {
            return new TarTolData(entry.ActionTolerance, entry.ControlTolerance, entry.Target, entry.MeasurementCondition);
        }
    }
}
