// Replacement for the maker's ATSIICore.Inks.InkWellsInterface, written from this program's calls.
using System;
using System.Collections.Generic;

namespace ATSIICore.Inks
{
    /// <summary>
    /// The ink wells of one side of the press: NumberOfInkWells wells numbered from StartLocation
    /// (the back side of a perfecting press starts after the front), each holding an ink or
    /// none, and which wells are selected for setting the OK sheet.
    /// </summary>
    public class InkWellsInterface : ICloneable
    {
        public const int MAX_INK_WELLS = 16;

        private readonly SortedDictionary<int, Ink> m_inks = new SortedDictionary<int, Ink>();
        private readonly Dictionary<int, bool> m_selectedForMakeOK = new Dictionary<int, bool>();
        private readonly int m_iStartLocation;
        private readonly int m_iNumberOfInkWells;

        /// <summary>16 wells from well 1.</summary>
        public InkWellsInterface()
            : this(1, MAX_INK_WELLS)
        {
        }

        public InkWellsInterface(int iStartLocation, int iNumberOfInkWells)
        {
            m_iStartLocation = iStartLocation;
            m_iNumberOfInkWells = iNumberOfInkWells;
        }

        /// <summary>The number of the first well of this side (1-based).</summary>
        public virtual int StartLocation
        {
            get { return m_iStartLocation; }
        }

        internal int NumberOfInkWells
        {
            get { return m_iNumberOfInkWells; }
        }

        /// <summary>How many wells, from the first, are in use: up to the last well that holds an ink.</summary>
        public virtual int NumberOfInkWellUsed
        {
            get
            {
                int iLast = -1;
                foreach (int iInkWell in m_inks.Keys)
                {
                    if (iInkWell >= m_iStartLocation)
                    {
                        iLast = iInkWell;
                    }
                }
                return iLast < 0 ? 0 : iLast - m_iStartLocation + 1;
            }
        }

        /// <summary>Puts the ink in the well, replacing what was there, and selects the well for the OK sheet.</summary>
        public virtual void FillInk(Ink ink, int iInkWellNumber)
        {
            if (ink == null)
            {
                RemoveInk(iInkWellNumber);
                return;
            }
            m_inks[iInkWellNumber] = ink;
            m_selectedForMakeOK[iInkWellNumber] = true;
        }

        /// <summary>Empties the well; false when it held no ink.</summary>
        public virtual bool RemoveInk(int iInkWellNumber)
        {
            m_selectedForMakeOK.Remove(iInkWellNumber);
            return m_inks.Remove(iInkWellNumber);
        }

        /// <summary>Exchanges the inks of two wells (either may be empty); false when both are empty.</summary>
        public virtual bool SwapInk(int iInkWellA, int iInkWellB)
        {
            Ink inkA = GetInk(iInkWellA);
            Ink inkB = GetInk(iInkWellB);
            if (inkA == null && inkB == null)
            {
                return false;
            }
            m_inks.Remove(iInkWellA);
            m_inks.Remove(iInkWellB);
            if (inkB != null)
            {
                m_inks[iInkWellA] = inkB;
            }
            if (inkA != null)
            {
                m_inks[iInkWellB] = inkA;
            }
            bool bSelectedA = IsSelectedForMakeOK(iInkWellA);
            m_selectedForMakeOK[iInkWellA] = IsSelectedForMakeOK(iInkWellB);
            m_selectedForMakeOK[iInkWellB] = bSelectedA;
            return true;
        }

        /// <summary>The ink in the well with this number, or null.</summary>
        public virtual Ink GetInk(int iInkWellNumber)
        {
            Ink ink;
            return m_inks.TryGetValue(iInkWellNumber, out ink) ? ink : null;
        }

        /// <summary>The ink at a position of this side (0 is the first well), or null.</summary>
        public virtual Ink GetInkFromInkWellIndex(int iInkWellIndex)
        {
            return GetInk(iInkWellIndex + m_iStartLocation);
        }

        /// <summary>Whether the well holds an ink.</summary>
        public virtual bool IsTurnOn(int iInkWellNumber)
        {
            return GetInk(iInkWellNumber) != null;
        }

        /// <summary>The number of the well holding the ink with this unique name, or -1.</summary>
        public virtual int GetInkWellNumber(string strInkUniqueName)
        {
            foreach (KeyValuePair<int, Ink> entry in m_inks)
            {
                if (entry.Value.InkUniqueName == strInkUniqueName)
                {
                    return entry.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// The well position within this side (0-based) for a well number as the screens show it
        /// (0-based, counted over the whole press).
        /// </summary>
        public virtual int GetUnAdjustedInkWellINumberFromAdjustedInkWellNumber(int iAdjustedInkWellNumber)
        {
            return iAdjustedInkWellNumber - (m_iStartLocation - 1);
        }

        /// <summary>The 16 well positions from the first well of this side, null where a well is empty.</summary>
        public virtual Ink[] GetAllInks()
        {
            return GetInks(MAX_INK_WELLS);
        }

        /// <summary>The wells of this side (as many as it has), null where a well is empty.</summary>
        internal Ink[] GetInkWellInks()
        {
            return GetInks(m_iNumberOfInkWells);
        }

        /// <summary>The wells of this side up to the last one in use, null where a well is empty.</summary>
        public virtual Ink[] GetAllUsedInksUpToNumberOfInkWells()
        {
            return GetInks(NumberOfInkWellUsed);
        }

        /// <summary>The inks of this side, in well order, without the empty wells.</summary>
        public virtual Ink[] GetAllUsedInks()
        {
            List<Ink> inks = new List<Ink>();
            foreach (KeyValuePair<int, Ink> entry in m_inks)
            {
                if (entry.Key >= m_iStartLocation && entry.Key < m_iStartLocation + m_iNumberOfInkWells)
                {
                    inks.Add(entry.Value);
                }
            }
            return inks.ToArray();
        }

        public virtual int GetNumberOfUsedInks()
        {
            return GetAllUsedInks().Length;
        }

        /// <summary>For the wells up to the last in use: whether each is selected for setting the OK sheet.</summary>
        public virtual bool[] GetSelectedMakeOKInkStatuses()
        {
            bool[] statuses = new bool[NumberOfInkWellUsed];
            for (int i = 0; i < statuses.Length; i++)
            {
                statuses[i] = IsSelectedForMakeOK(i + m_iStartLocation);
            }
            return statuses;
        }

        public virtual void SetSelectedForMakeOK(bool[] statuses)
        {
            for (int i = 0; i < statuses.Length; i++)
            {
                m_selectedForMakeOK[i + m_iStartLocation] = statuses[i];
            }
        }

        /// <summary>Selects every well that holds an ink.</summary>
        public virtual void ResetSelectedForMakeOK()
        {
            m_selectedForMakeOK.Clear();
            foreach (int iInkWell in m_inks.Keys)
            {
                m_selectedForMakeOK[iInkWell] = true;
            }
        }

        private bool IsSelectedForMakeOK(int iInkWellNumber)
        {
            bool bSelected;
            return m_selectedForMakeOK.TryGetValue(iInkWellNumber, out bSelected) ? bSelected : IsTurnOn(iInkWellNumber);
        }

        /// <summary>A copy of the wells to edit (each ink copied, so renaming a copy leaves the original).</summary>
        public virtual object Clone()
        {
            InkWellsInterface copy = new InkWellsInterface(m_iStartLocation, m_iNumberOfInkWells);
            foreach (KeyValuePair<int, Ink> entry in m_inks)
            {
                copy.m_inks[entry.Key] = entry.Value.Copy();
            }
            foreach (KeyValuePair<int, bool> entry in m_selectedForMakeOK)
            {
                copy.m_selectedForMakeOK[entry.Key] = entry.Value;
            }
            return copy;
        }

        /// <summary>Equal when the wells start and count alike and hold equal inks (a clone equals its original).</summary>
        public override bool Equals(object obj)
        {
            InkWellsInterface other = obj as InkWellsInterface;
            if (other == null || other.m_iStartLocation != m_iStartLocation || other.m_iNumberOfInkWells != m_iNumberOfInkWells ||
                other.m_inks.Count != m_inks.Count)
            {
                return false;
            }
            foreach (KeyValuePair<int, Ink> entry in m_inks)
            {
                if (!Equals(entry.Value, other.GetInk(entry.Key)))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return m_iStartLocation * 31 + m_iNumberOfInkWells * 7 + m_inks.Count;
        }

        private Ink[] GetInks(int iCount)
        {
            Ink[] inks = new Ink[iCount];
            for (int i = 0; i < iCount; i++)
            {
                inks[i] = GetInk(i + m_iStartLocation);
            }
            return inks;
        }
    }
}
