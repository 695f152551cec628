using System;
using System.Collections;
using ColorBar;
using ATSIICore;
using ATSIICore.Jobs;

using AlraLio.ColorEnumerations;
using AlraLio.ColorMath;
using AlraLio.ColorLibIII;
using AlraLio.XdsIII;

using ATSIICore.TargetTolerance;

using AlraLio.IntelliTraxBCP;

namespace ATSII
{
	/// <summary>
	/// Keeps, per printing unit, the worst tolerance status reported since the last reset, and
	/// relays the signal that a round of notifications is complete.
	/// </summary>
	public class OverallOutOfToleranceTracker
	{
		private Hashtable	m_hashPrintingUnitToOutOfTolerance;
		private AttributeTracker m_tracker;
		public OverallOutOfToleranceTracker()
		{
			m_hashPrintingUnitToOutOfTolerance = new Hashtable();
		}

		/// <summary>
		/// Must be called before OutOfToleranceDetected, which dereferences the tracker without a
		/// null check.
		/// </summary>
		public void UpdateAttributeTracker(AttributeTracker tracker)
		{
			if (tracker == null)
			{
				throw new ArgumentNullException("tracker");
			}
			m_tracker = tracker;
		}

		public void ResetTracker()
		{
			m_hashPrintingUnitToOutOfTolerance.Clear();
		}

		public delegate void OutOfToleranceNotificationsComplete();

		/// <summary>
		/// This is fired by the group calculator after all minor elements have
		/// produced their out-of-tolerance notifications.
		/// </summary>
		public event OutOfToleranceNotificationsComplete eOutOfToleranceNotificationsComplete;

		/// <summary>
		/// The zone range is accepted but not used here; the only effect is raising the completion
		/// event.
		/// </summary>
		public void OutOfToleranceNotificationsFinished(int iMinPrintedZone, int iMaxPrintedZone)
		{
			OnOutOfToleranceNotificationsComplete();
		}

		/// <summary>
		/// The calculator instructs us to pass on notification that the specified attribute is out of tolerance.
		/// Note that while the message and state are demarcated by all attributes for the patch type, only 
		/// the current attribute is posted,
		/// </summary>
		public void OutOfToleranceDetected(int[] iPrintingUnits, EPatchType patchType, EAttributeType eAttrType, EToleranceStatus status)
		{
			// Each unit is filtered by the same attribute/patch visibility test, so a hidden
			// attribute never changes any unit's stored status.
			foreach (int iPrintingUnit in iPrintingUnits)
			{
				if (m_tracker.IsAttributeShow(eAttrType, patchType))
				{
					PrintingUnitOutOfToleranceDetected(iPrintingUnit, status);
				}
			}
		}
		/// <summary>
		/// Returns the ToleranceStatus of the specified printing unit
		/// </summary>
		public EToleranceStatus PrintingUnitToleranceStatus(int iPrintingUnit)
		{
			// A unit with no report since the last reset reads as UnKnown rather than as in
			// tolerance.
			if (m_hashPrintingUnitToOutOfTolerance.Contains(iPrintingUnit))
			{
				return (EToleranceStatus)m_hashPrintingUnitToOutOfTolerance[iPrintingUnit];
			}
			else
			{
				return EToleranceStatus.UnKnown;
			}
		}

		private void PrintingUnitOutOfToleranceDetected(int iPrintingUnit, EToleranceStatus status)
		{
			if (!m_hashPrintingUnitToOutOfTolerance.Contains(iPrintingUnit))
			{
				m_hashPrintingUnitToOutOfTolerance.Add(iPrintingUnit, status);
			}
			else
			{
				EToleranceStatus oldStatus = (EToleranceStatus)m_hashPrintingUnitToOutOfTolerance[iPrintingUnit];
				// A status only replaces the stored one when it ranks higher in the enum order, so
				// the worst state sticks; UnKnown is the exception and always overwrites.
				if ((status == EToleranceStatus.UnKnown) || (status > oldStatus))
				{
					m_hashPrintingUnitToOutOfTolerance[iPrintingUnit] = status;
				}
			}
		}

		private void OnOutOfToleranceNotificationsComplete() 
		{
			// Copying the delegate first keeps the null check and the call on the same instance if
			// a handler unsubscribes in between.
			OutOfToleranceNotificationsComplete del = eOutOfToleranceNotificationsComplete;
			if (del != null)
			{
				del();
			}
		}
	}
}
