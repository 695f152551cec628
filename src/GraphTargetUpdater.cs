/*
 * Batches graph range updates so they happen once per round of target updates rather than once per
 * notifier. A counter tracks how many TargetUpdated events are still expected in the current
 * round. When the counter reaches zero, all ranges are recalculated and the counter is reset to
 * the number of registered generators.
 */
using System.Collections.Generic;
using ATSII.ZoneCalculationEngine;
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.Utility;

namespace ATSII
{
    public class GraphTargetUpdater
    {
        private readonly GraphManager _graphManager;
        private readonly TEAttributeTypeAndEPatchType _attributeTypeAndEPatchType;
        /// <summary>
        /// The number of TargetUpdated events still awaited in the current round. It counts events,
        /// not distinct notifiers.
        /// </summary>
        private int _numberOfTargetsUpdated;
        private readonly Dictionary<AttributeGenerator, ITargetUpdateNotifier> _attributeGeneratorsToTargetUpdateNotifiers;

        public GraphTargetUpdater(GraphManager graphManager, TEAttributeTypeAndEPatchType attributeTypeAndEPatchType)
        {
            _graphManager = graphManager;
            _attributeTypeAndEPatchType = attributeTypeAndEPatchType;

            _attributeGeneratorsToTargetUpdateNotifiers = new Dictionary<AttributeGenerator, ITargetUpdateNotifier>();
        }

        public void RegisterBestMatchTargetUpdated(AttributeGenerator attributeGenerator, ITargetUpdateNotifier targetUpdateNotifier)
        {
            // Dictionary.Add throws if the generator is already registered, and in that case the
            // counter and the subscription are left unchanged.
            _attributeGeneratorsToTargetUpdateNotifiers.Add(attributeGenerator, targetUpdateNotifier);

            _numberOfTargetsUpdated++;

            targetUpdateNotifier.TargetUpdated += OnTargetUpdated;
        }

        private void OnTargetUpdated()
        {
            // For example, with three registered notifiers the counter starts at 3. The first two
            // events bring it to 2 and then 1. The third brings it to 0, which triggers one
            // recalculation and resets the counter to 3.
            _numberOfTargetsUpdated--;

            if (_numberOfTargetsUpdated == 0)
            {
                // Ranges for the attribute type are recalculated first, and then each registered
                // generator's graph ranges are updated.
                _graphManager.ReCalculateGraphRanges(_attributeTypeAndEPatchType);

                foreach (AttributeGenerator attributeGenerator in _attributeGeneratorsToTargetUpdateNotifiers.Keys)
                {
                    _graphManager.UpdateGraphRanges(attributeGenerator);
                }

                _numberOfTargetsUpdated = _attributeGeneratorsToTargetUpdateNotifiers.Count;
            }
        }

        /// <summary>
        /// Detaches every handler before clearing, so events from the old notifiers no longer
        /// change the counter.
        /// </summary>
        public void UnregisterAll()
        {
            foreach(ITargetUpdateNotifier updateNotifier in _attributeGeneratorsToTargetUpdateNotifiers.Values)
            {
                updateNotifier.TargetUpdated -= OnTargetUpdated;
            }
            _attributeGeneratorsToTargetUpdateNotifiers.Clear();
            _numberOfTargetsUpdated = 0;
        }

        /// <summary>
        /// Only generators whose notifier reports that no graph is displayed are switched to the
        /// no-scan-data display.
        /// </summary>
        public virtual void SetNoScanDataForBestMatch()
        {
            foreach(var attributeGenerator in _attributeGeneratorsToTargetUpdateNotifiers.Keys)
            {
                if (!_attributeGeneratorsToTargetUpdateNotifiers[attributeGenerator].IsGraphDisplayed)
                {
                    _graphManager.SetGraphToNoScanDataDisplayed(attributeGenerator);
                }
            }
        }
    }
}
