// Replacement for the maker's ATSIICore.Measurement.Capricorn.MeasurementCompleteBroadcaster, written from this
// program's calls: tells the listeners that a measured sheet is complete, stage by stage.
using System;

namespace ATSIICore.Measurement.Capricorn
{
    /// <summary>
    /// The sheets model calls BroadcastMeasurementComplete with the sheet's printed zones once its
    /// patches are stored. The calculation listeners run first (graphs, attribute generators),
    /// then the post-calculation ones (file writers, zone tracking), then finalization. A listener
    /// that throws is reported through the error event of its stage and the others still run.
    /// An error found before the calculation is reported through BroadcastPreCalculationError.
    /// </summary>
    public class MeasurementCompleteBroadcaster
    {
        public delegate void BroadcastMeasurementCompleteCalculationDelegate(int iMinPrintedZone, int iMaxPrintedZone);

        public delegate void BroadcastMeasurementCompletePostCalculationDelegate(int iMinPrintedZone, int iMaxPrintedZone);

        public delegate void BroadcastMeasurementCompleteFinalizationDelegate();

        public delegate void BroadcastMeasurementCompleteErrorDelegate(Exception ex);

        public event BroadcastMeasurementCompleteCalculationDelegate eBroadcastMeasurementCompleteCalculation;

        public event BroadcastMeasurementCompletePostCalculationDelegate eBroadcastMeasurementCompletePostCalculation;

        public event BroadcastMeasurementCompleteFinalizationDelegate eBroadcastMeasurementCompleteFinalization;

        public event BroadcastMeasurementCompleteErrorDelegate eBroadcastMeasurementCompletePreCalculationError;

        public event BroadcastMeasurementCompleteErrorDelegate eBroadcastMeasurementCompleteCalculationError;

        public event BroadcastMeasurementCompleteErrorDelegate eBroadcastMeasurementCompletePostCalculationError;

        public event BroadcastMeasurementCompleteErrorDelegate eBroadcastMeasurementCompleteFinalizationError;

        public void BroadcastMeasurementComplete(int iMinPrintedZone, int iMaxPrintedZone)
        {
            Run(eBroadcastMeasurementCompleteCalculation, eBroadcastMeasurementCompleteCalculationError, iMinPrintedZone, iMaxPrintedZone);
            Run(eBroadcastMeasurementCompletePostCalculation, eBroadcastMeasurementCompletePostCalculationError, iMinPrintedZone, iMaxPrintedZone);
            Run(eBroadcastMeasurementCompleteFinalization, eBroadcastMeasurementCompleteFinalizationError);
        }

        public void BroadcastPreCalculationError(Exception ex)
        {
            FireError(eBroadcastMeasurementCompletePreCalculationError, ex);
        }

        private static void Run(Delegate listeners, BroadcastMeasurementCompleteErrorDelegate onError, params object[] args)
        {
            if (listeners == null)
            {
                return;
            }
            foreach (Delegate listener in listeners.GetInvocationList())
            {
                try
                {
                    listener.DynamicInvoke(args);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    FireError(onError, e.InnerException ?? e);
                }
            }
        }

        private static void FireError(BroadcastMeasurementCompleteErrorDelegate onError, Exception ex)
        {
            if (onError != null)
            {
                onError(ex);
            }
        }
    }
}
