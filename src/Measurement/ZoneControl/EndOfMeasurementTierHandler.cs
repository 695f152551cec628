/*
 * Runs the end-of-tier steps after all measured data for a task has arrived. SetParams must first
 * supply a ZoneGenerator. NotifyMeasurementTierCompleted then logs, has the generator broadcast
 * the remaining segments and then measurement complete, and finally raises eEndOfTierComplete. Any
 * exception is logged and swallowed, so if a broadcast throws, the completion handler is not
 * called.
 */
using System;
using AlraLio.Utility.Logging;
using AlraLio.Utility;

namespace ATSII.Measurement.ZoneControl
{
    /// <summary>
    /// An EndOfMeasurementTierHandler returns a valid result ONLY after the NotifyMeasurementTierCompleted method is called.
    /// </summary>
    class EndOfMeasurementTierHandler
    {
        #region Member Variables
        private ZoneGenerator _zoneGenerator;
        public GenericEventHandler eEndOfTierComplete;
        #endregion

        public void SetParams(ZoneGenerator zoneGenerator)
        {
            _zoneGenerator = zoneGenerator;
        }

        public void NotifyMeasurementTierCompleted()
        {
            try
            {
                ATSIIScanLogger.LogEvent("Received Measurement Tier Completed (all measured data received for task).");
                ATSIIScanLogger.FlushLogger();
                ATSIIScanLogger.LogEvent("About to Broadcast Remaining Segments");
                // Remaining segments go out before measurement complete. Without a prior SetParams
                // this throws NullReferenceException, which the catch below logs.
                _zoneGenerator.BroadcastRemainingSegments();
                _zoneGenerator.BroadcastMeasurementComplete();
                ATSIIScanLogger.LogEvent("Broadcast Remaining Segments complete.");
                FireEndOfTierCompletedEvent();
            }
            catch (Exception e)
            {
                ATSIIScanLogger.LogException("An Exception was thrown while processing the actions for EndOfMeasurementTierHandler::NotifyMeasurementTierCompleted()", e);
            }
        }

        void FireEndOfTierCompletedEvent()
        {
            var handler = eEndOfTierComplete;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
