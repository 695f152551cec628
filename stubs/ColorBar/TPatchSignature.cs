// Replacement for the maker's ColorBar.TPatchSignature, written from this program's calls.
using System;

namespace ColorBar
{
    /// <summary>
    /// What a patch prints: its kind and up to three ink wells with their tint percents (-1 where
    /// a slot is unused). Two signatures are equal when all seven values are, so a signature
    /// serves as the key of the job's target colour maps.
    /// </summary>
    public class TPatchSignature
    {
        private readonly EPatchType m_ePatchType;
        private readonly int[] m_iInkWells;
        private readonly int[] m_iTintPercents;

        /// <summary>
        /// A signature of a kind that names no ink (total area coverage, paper ...).
        /// </summary>
        public TPatchSignature(EPatchType ePatchType)
            : this(ePatchType, -1, -1, -1, -1, -1, -1)
        {
        }

        /// <summary>
        /// Tint percents are whole numbers; a fractional value is rounded.
        /// </summary>
        public TPatchSignature(EPatchType ePatchType, int iInkWell1, int iInkWell2, int iInkWell3,
                               double dTintPercent1, double dTintPercent2, double dTintPercent3)
        {
            m_ePatchType = ePatchType;
            m_iInkWells = new[] { iInkWell1, iInkWell2, iInkWell3 };
            m_iTintPercents = new[] { ToPercent(dTintPercent1), ToPercent(dTintPercent2), ToPercent(dTintPercent3) };
        }

        public EPatchType PatchType
        {
            get { return m_ePatchType; }
        }

        public int IInkWell1
        {
            get { return m_iInkWells[0]; }
        }

        public int IInkWell2
        {
            get { return m_iInkWells[1]; }
        }

        public int IInkWell3
        {
            get { return m_iInkWells[2]; }
        }

        public int ITintPercent1
        {
            get { return m_iTintPercents[0]; }
        }

        public int ITintPercent2
        {
            get { return m_iTintPercents[1]; }
        }

        public int ITintPercent3
        {
            get { return m_iTintPercents[2]; }
        }

        /// <summary>
        /// The ink wells in use, in slot order (an unused slot is -1).
        /// </summary>
        internal int[] GetInkWells()
        {
            return Array.FindAll(m_iInkWells, i => i >= 0);
        }

        /// <summary>
        /// The tint percents of the ink wells in use, in the same order as GetInkWells.
        /// </summary>
        internal int[] GetTintPercents()
        {
            var tints = new System.Collections.Generic.List<int>();
            for (int i = 0; i < m_iInkWells.Length; i++)
            {
                if (m_iInkWells[i] >= 0)
                    tints.Add(m_iTintPercents[i]);
            }
            return tints.ToArray();
        }

        /// <summary>
        /// The same signature with every use of one ink well changed to another. Only the slots
        /// the kind prints are looked at (paper none, a solid or tint one, an overprint two, the
        /// others three): a swap parks an ink well on -1, which an unused slot also holds.
        /// </summary>
        internal TPatchSignature ReplaceInkWell(int iOldInkWell, int iNewInkWell)
        {
            int[] inkWells = (int[])m_iInkWells.Clone();
            int iSlots = m_ePatchType == EPatchType.Paper ? 0 : m_ePatchType == EPatchType.Solid || m_ePatchType == EPatchType.Tint ? 1
                : m_ePatchType == EPatchType.Overprint ? 2 : inkWells.Length;
            for (int i = 0; i < iSlots; i++)
            {
                if (inkWells[i] == iOldInkWell)
                    inkWells[i] = iNewInkWell;
            }
            return new TPatchSignature(m_ePatchType, inkWells[0], inkWells[1], inkWells[2],
                                       m_iTintPercents[0], m_iTintPercents[1], m_iTintPercents[2]);
        }

        private static int ToPercent(double dPercent)
        {
            return (int)Math.Round(dPercent, MidpointRounding.AwayFromZero);
        }

        public override bool Equals(object obj)
        {
            var other = obj as TPatchSignature;
            if (other == null)
                return false;
            if (other.m_ePatchType != m_ePatchType)
                return false;
            for (int i = 0; i < 3; i++)
            {
                if (other.m_iInkWells[i] != m_iInkWells[i] || other.m_iTintPercents[i] != m_iTintPercents[i])
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = (int)m_ePatchType;
            for (int i = 0; i < 3; i++)
            {
                hash = hash * 31 + m_iInkWells[i];
                hash = hash * 31 + m_iTintPercents[i];
            }
            return hash;
        }

        public override string ToString()
        {
            return string.Format("{0} [{1},{2},{3}] [{4},{5},{6}]", m_ePatchType,
                                 m_iInkWells[0], m_iInkWells[1], m_iInkWells[2],
                                 m_iTintPercents[0], m_iTintPercents[1], m_iTintPercents[2]);
        }
    }
}
