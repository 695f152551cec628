using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.JobUpdater;
using ATSIICore.TargetTolerance;

namespace ATSII.TarTols
{
    /// <summary>
    /// A tar tol whose target the operator can set key by key (retargeting): a key (zone) with a
    /// specific target has that target under every measurement condition; the other keys keep the
    /// tar tol's own target (the OK sheet's or the numbers target). The specific targets are also
    /// stored in the data store by TarTolsModifier; this object holds them for the running job.
    /// </summary>
    public class TarTolRetarget : TarTol
    {
        private readonly Dictionary<int, double> m_specificKeyTargets = new Dictionary<int, double>();

        /// <summary>
        /// For mocks.
        /// </summary>
        protected TarTolRetarget()
        {
        }

        public TarTolRetarget(double dTarget, double dActionTolerance, double dControlTolerance, OKSheetState okSheetState)
            : base(dTarget, dActionTolerance, dControlTolerance, okSheetState)
        {
        }

        public override double GetTarget(int iZone, DeviceMeasurementCondition measCond)
        {
            double dTarget;
            if (m_specificKeyTargets.TryGetValue(iZone, out dTarget))
            {
                return dTarget;
            }
            return base.GetTarget(iZone, measCond);
        }

        public virtual void SetSpecificKeyTarget(int iKeyNumber, double dTarget)
        {
            m_specificKeyTargets[iKeyNumber] = dTarget;
        }

        public virtual void ClearSpecificKeyTargets()
        {
            m_specificKeyTargets.Clear();
        }
    }
}
