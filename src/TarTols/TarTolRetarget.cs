using System.Collections.Generic;
using AlraLio.ColorEnumerations;
using ATSIICore.JobUpdater;
using ATSIICore.TargetTolerance;

namespace ATSII.TarTols
{
	/// <summary>
	/// The target and tolerances of a colour's retarget attribute (CustomTint1): besides the
	/// target of the whole colour, the user can set a target for single ink keys. A key with a
	/// target of its own is scored against it, under every measurement condition; the other keys
	/// keep the colour's target.
	/// </summary>
	public class TarTolRetarget : TarTol
	{
		private readonly Dictionary<int, double> m_keyTargets = new Dictionary<int, double>();

		internal TarTolRetarget(TarTolData data, OKSheetState okSheetState, ToleranceFactor toleranceFactor)
			: base(data, okSheetState, toleranceFactor)
		{
		}

		/// <summary>
		/// The target of a key (zone, 1-based).
		/// </summary>
		public override double GetTarget(int iZone, DeviceMeasurementCondition measCond)
		{
			double dTarget;
			return m_keyTargets.TryGetValue(iZone, out dTarget) ? dTarget : base.GetTarget(iZone, measCond);
		}

		public override double GetMaxTarget(DeviceMeasurementCondition measCond)
		{
			double dMax = base.GetMaxTarget(measCond);
			foreach (double dTarget in m_keyTargets.Values)
			{
				if (dTarget > dMax)
				{
					dMax = dTarget;
				}
			}
			return dMax;
		}

		public virtual void SetSpecificKeyTarget(int iKey, double dTarget)
		{
			m_keyTargets[iKey] = dTarget;
		}

		/// <summary>
		/// Every key gets the colour's target again.
		/// </summary>
		public virtual void ClearSpecificKeyTargets()
		{
			m_keyTargets.Clear();
		}

		/// <summary>
		/// A copy keeps the key targets too.
		/// </summary>
		internal override TarTol CreateClone(TarTolData data, OKSheetState okSheetState, ToleranceFactor toleranceFactor)
		{
			TarTolRetarget clone = new TarTolRetarget(data, okSheetState, toleranceFactor);
			foreach (KeyValuePair<int, double> keyTarget in m_keyTargets)
			{
				clone.m_keyTargets.Add(keyTarget.Key, keyTarget.Value);
			}
			return clone;
		}
	}
}
