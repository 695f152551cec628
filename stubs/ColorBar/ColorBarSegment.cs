// Replacement for the maker's ColorBar.ColorBarSegment, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ColorBar
{
    /// <summary>
    /// The patches of a colour bar in printing order (an entry may be null where the bar has a
    /// gap). A bar printed as several strips keeps all its patches here and notes the index at
    /// which each strip after the first starts; GetColorBarSegments hands out the strips. As a
    /// collection it gives its patches (the views of a series show them).
    /// </summary>
    public class ColorBarSegment : IColorBarSegment, ICloneable, ICollection
    {
        private ArrayList m_patches = new ArrayList();
        private List<int> m_stripStarts = new List<int>();

        public ColorBarSegment()
        {
        }

        public ColorBarSegment(Patch firstPatch)
        {
            Add(firstPatch);
        }

        /// <summary>
        /// The patches, each a Patch (or null for a gap).
        /// </summary>
        public virtual ArrayList Patches
        {
            get { return m_patches; }
        }

        public virtual int Count
        {
            get { return m_patches.Count; }
        }

        public virtual int PatchCount
        {
            get { return m_patches.Count; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            m_patches.CopyTo(array, index);
        }

        object ICollection.SyncRoot
        {
            get { return m_patches.SyncRoot; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_patches.GetEnumerator();
        }

        /// <summary>
        /// Width of the first patch in millimetres, 0 for an empty segment.
        /// </summary>
        public virtual double FirstPatchWidth
        {
            get
            {
                Patch first = m_patches.Count > 0 ? m_patches[0] as Patch : null;
                return first == null ? 0 : first.WidthMM;
            }
        }

        /// <summary>
        /// Set by views that show the segment without a selection.
        /// </summary>
        public virtual bool DontDrawTheSelectionRectangle { get; set; }

        public virtual void Add(Patch patch)
        {
            m_patches.Add(patch);
        }

        /// <summary>
        /// The patch at a 0-based index, or null when the index is outside the segment.
        /// </summary>
        public virtual Patch GetPatch(int iIndex)
        {
            if (iIndex < 0 || iIndex >= m_patches.Count)
                return null;
            return (Patch)m_patches[iIndex];
        }

        public virtual List<Patch> GetPatchList()
        {
            var list = new List<Patch>();
            foreach (Patch patch in m_patches)
                list.Add(patch);
            return list;
        }

        /// <summary>
        /// Marks the patch at iIndex as the first of a new strip.
        /// </summary>
        internal void StartStripAt(int iIndex)
        {
            if (iIndex > 0 && !m_stripStarts.Contains(iIndex))
            {
                m_stripStarts.Add(iIndex);
                m_stripStarts.Sort();
            }
        }

        /// <summary>
        /// The strips of the bar in order. A bar of one strip gives itself; a bar of several gives
        /// one segment per strip, sharing this segment's patch objects.
        /// </summary>
        public virtual List<ColorBarSegment> GetColorBarSegments()
        {
            var strips = new List<ColorBarSegment>();
            if (m_stripStarts.Count == 0)
            {
                strips.Add(this);
                return strips;
            }

            int start = 0;
            foreach (int end in GetStripEnds())
            {
                var strip = new ColorBarSegment();
                strip.DontDrawTheSelectionRectangle = DontDrawTheSelectionRectangle;
                for (int i = start; i < end; i++)
                    strip.Add((Patch)m_patches[i]);
                strips.Add(strip);
                start = end;
            }
            return strips;
        }

        /// <summary>
        /// 0-based index of the strip holding the patch at iPatchIndex.
        /// </summary>
        public virtual int GetColorStripIndexForPatchIndex(int iPatchIndex)
        {
            int strip = 0;
            foreach (int stripStart in m_stripStarts)
            {
                if (iPatchIndex >= stripStart)
                    strip++;
            }
            return strip;
        }

        /// <summary>
        /// Distance in millimetres from the start of the patch's strip to the patch's centre.
        /// </summary>
        public virtual double GetPatchPositionFromLastBreakMM(int iPatchIndex)
        {
            int stripStart = 0;
            foreach (int start in m_stripStarts)
            {
                if (iPatchIndex >= start)
                    stripStart = start;
            }

            double position = 0;
            for (int i = stripStart; i < iPatchIndex && i < m_patches.Count; i++)
            {
                Patch before = m_patches[i] as Patch;
                if (before != null)
                    position += before.WidthMM;
            }
            Patch patch = GetPatch(iPatchIndex);
            return position + (patch == null ? 0 : patch.WidthMM / 2.0);
        }

        private IEnumerable<int> GetStripEnds()
        {
            foreach (int start in m_stripStarts)
            {
                if (start < m_patches.Count)
                    yield return start;
            }
            yield return m_patches.Count;
        }

        /// <summary>
        /// Reverses the order of the patches (and of the strips), keeping patch numbers in step
        /// with the new positions.
        /// </summary>
        internal void Reverse()
        {
            m_patches.Reverse();
            var starts = new List<int>();
            foreach (int start in m_stripStarts)
                starts.Add(m_patches.Count - start);
            starts.Sort();
            m_stripStarts = starts;
            for (int i = 0; i < m_patches.Count; i++)
            {
                Patch patch = m_patches[i] as Patch;
                if (patch != null)
                    patch.PatchNumber = i + 1;
            }
        }

        /// <summary>
        /// A deep copy: the patches are copied too, so changes to the copy leave this one alone.
        /// </summary>
        public virtual object Clone()
        {
            var copy = (ColorBarSegment)MemberwiseClone();
            copy.m_patches = new ArrayList();
            foreach (Patch patch in m_patches)
                copy.m_patches.Add(patch == null ? null : (Patch)patch.Clone());
            copy.m_stripStarts = new List<int>(m_stripStarts);
            return copy;
        }
    }
}
