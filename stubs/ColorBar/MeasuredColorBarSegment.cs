// Replacement for the maker's ColorBar.MeasuredColorBarSegment, written from this program's calls.
using System;
using System.Collections;

namespace ColorBar
{
    /// <summary>
    /// The measured patches of one colour bar, or of one bar within one ink key zone, in the order
    /// they were added (Sort reorders them).
    /// </summary>
    public class MeasuredColorBarSegment : IMeasuredColorBarSegment
    {
        private readonly ArrayList m_patches = new ArrayList();

        public virtual void AddPatchMeasured(PatchMeasured patchMeasured)
        {
            m_patches.Add(patchMeasured);
        }

        public virtual void Clear()
        {
            m_patches.Clear();
        }

        public virtual int Count
        {
            get { return m_patches.Count; }
        }

        public virtual PatchMeasured this[int iIndex]
        {
            get { return (PatchMeasured)m_patches[iIndex]; }
        }

        public virtual void Sort(IComparer comparer)
        {
            m_patches.Sort(comparer);
        }

        /// <summary>
        /// A new segment holding the patches from index iFromPatch to iToPatch, both included;
        /// indexes outside the segment are skipped.
        /// </summary>
        public virtual MeasuredColorBarSegment GetMeasuredColorBarSegment(int iFromPatch, int iToPatch)
        {
            var segment = new MeasuredColorBarSegment();
            for (int i = Math.Max(0, iFromPatch); i <= iToPatch && i < m_patches.Count; i++)
                segment.AddPatchMeasured((PatchMeasured)m_patches[i]);
            return segment;
        }

        public virtual int GetNumberOfDuds()
        {
            int duds = 0;
            foreach (PatchMeasured patch in m_patches)
            {
                if (patch != null && patch.IsDud)
                    duds++;
            }
            return duds;
        }

        public virtual IEnumerator GetEnumerator()
        {
            return m_patches.GetEnumerator();
        }

        public virtual void CopyTo(Array array, int index)
        {
            m_patches.CopyTo(array, index);
        }

        public virtual object SyncRoot
        {
            get { return m_patches.SyncRoot; }
        }

        public virtual bool IsSynchronized
        {
            get { return m_patches.IsSynchronized; }
        }
    }
}
