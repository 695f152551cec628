/*
 * Wraps measured colour bar patches for a task scan in an indexable, sortable, non-generic
 * collection. The constructor stores clones of the patches renumbered from just past a lock index.
 * Callers can read single patches, test whether an index is in range, or copy out an inclusive
 * sub-range as a MeasuredColorBarSegment.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class MeasuredTaskColorBarSegment : ColorBar.IMeasuredColorBarSegment
    {
        private readonly ArrayList _measuredScanData;

        /// <summary>
        /// Example: lockPatchIndex 4 with three patches gives clones made with 5, 6 and 7, in the
        /// input order.
        /// </summary>
        public MeasuredTaskColorBarSegment(int lockPatchIndex, IEnumerable<ColorBar.PatchMeasured> measuredScanData)
        {
            _measuredScanData = new ArrayList();
            foreach (var patchMeasured in measuredScanData)
            {
                var taskAdjustedPatchMeasured = patchMeasured.Clone(lockPatchIndex + 1);
                _measuredScanData.Add(taskAdjustedPatchMeasured);
                lockPatchIndex++;
            }
        }

        /// <summary>
        /// Sorting reorders the stored list in place, so later indexer reads and segment ranges use
        /// the sorted positions.
        /// </summary>
        public void Sort(IComparer comparer)
        {
            _measuredScanData.Sort(comparer);
        }

        public bool DoesPatchMeasuredExist(int index)
        {
            return (index >= 0 && index < Count);
        }

        public ColorBar.PatchMeasured this[int iIndex]
        {
            get { return (ColorBar.PatchMeasured) _measuredScanData[iIndex]; }
        }

        /// <summary>
        /// Both bounds are inclusive, and positions outside the list are skipped instead of
        /// failing. Example: with three patches (0 to 2), asking for 2 to 4 returns only patch 2. A
        /// from above to returns an empty segment.
        /// </summary>
        public ColorBar.MeasuredColorBarSegment GetMeasuredColorBarSegment(int iFromPatch, int iToPatch)
        {
            var segment = new ColorBar.MeasuredColorBarSegment();

            for (int i = 0; i < _measuredScanData.Count; i++)
            {
                if (i >= iFromPatch && i <= iToPatch)
                {
                    segment.AddPatchMeasured((ColorBar.PatchMeasured)_measuredScanData[i]);
                }
            }
            return segment;
        }

        public IEnumerator GetEnumerator()
        {
            return _measuredScanData.GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            _measuredScanData.CopyTo(array, index);
        }

        public int Count
        {
            get { return _measuredScanData.Count; }
        }

        public object SyncRoot
        {
            get { return _measuredScanData.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return _measuredScanData.IsSynchronized; }
        }
    }
}
