// Replacement for the maker's ATSIICore.OutputGenerator.PatchMeasuredCollector, written from this program's calls.
using System.Collections.Generic;
using System.Linq;
using ColorBar;

namespace ATSIICore.OutputGenerator
{
    /// <summary>
    /// The patches of the scan in progress, as measured, each with the colour bar it lies on and
    /// whether the press manages its zone; the post-scan output reads them. A patch number is kept
    /// once.
    /// </summary>
    public class PatchMeasuredCollector
    {
        private readonly object _lock = new object();
        private readonly List<PatchMeasured> _patches = new List<PatchMeasured>();
        private readonly Dictionary<int, int> _colorbarIndexByPatch = new Dictionary<int, int>();
        private readonly Dictionary<int, EPatchManagedStatus> _managedStatusByPatch = new Dictionary<int, EPatchManagedStatus>();

        public virtual void AddPatch(PatchMeasured patch, int colorbarIndex, EPatchManagedStatus managedStatus)
        {
            lock (_lock)
            {
                if (_colorbarIndexByPatch.ContainsKey(patch.PatchNumber))
                {
                    return;
                }
                _patches.Add(patch);
                _colorbarIndexByPatch[patch.PatchNumber] = colorbarIndex;
                _managedStatusByPatch[patch.PatchNumber] = managedStatus;
            }
        }

        public virtual bool HasPatch(int patchNumber)
        {
            lock (_lock)
            {
                return _colorbarIndexByPatch.ContainsKey(patchNumber);
            }
        }

        /// <summary>The patches, one segment per colour bar; those whose zone the press manages (key off) marked as duds.</summary>
        public virtual MeasuredColorBarSegment[] GetSegmentsWithManagedAsDuds()
        {
            lock (_lock)
            {
                var segments = new MeasuredColorBarSegment[_colorbarIndexByPatch.Values.DefaultIfEmpty(0).Max() + 1];
                for (int i = 0; i < segments.Length; i++)
                {
                    segments[i] = new MeasuredColorBarSegment();
                }
                foreach (PatchMeasured patch in _patches)
                {
                    bool bManaged = _managedStatusByPatch[patch.PatchNumber] == EPatchManagedStatus.Disabled;
                    segments[_colorbarIndexByPatch[patch.PatchNumber]].AddPatchMeasured(bManaged
                        ? new PatchMeasured(patch, patch.MeasuredColorData, patch.MeasuredLeftmostStartPos, patch.MeasuredWidth, true)
                        : patch);
                }
                return segments;
            }
        }

        public virtual void Clear()
        {
            lock (_lock)
            {
                _patches.Clear();
                _colorbarIndexByPatch.Clear();
                _managedStatusByPatch.Clear();
            }
        }
    }
}
