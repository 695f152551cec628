using System;

using AlraLio.Utility.Collections;
using ATSIICore;

using ColorBar;

namespace ATSII
{
	public class ZoneGenerator : IMeasurementEventListener
	{
		#region delegate
		public delegate void ZoneAddedDelegate(int iZoneNumber, MeasuredColorBarSegment[] zone);
		public delegate void AccumulationDoneDelegate();
		#endregion

		#region Constructor

		public ZoneGenerator()
		{
			// The default constructor assumes one colour bar per zone.
			ReInit(1);
		}

		public ZoneGenerator(int iNumOfColorBarPerZone)
		{
			ReInit(iNumOfColorBarPerZone);
		}

		#endregion

		public void ReInit(int iNumOfColorBarPerZone)
		{
			m_iNumOfColorBarPerZone = iNumOfColorBarPerZone;

			// No zone is current after a reset, so the first completed zone is not broadcast until
			// a later zone begins.
			m_iCurrentZone = UNDEFINED_INDEX;

			m_Zones = new ATSIICore.IntToObjectMap();

			// inform derived classes to clear their stuff
			if (m_MeasurementBeginListenerChain != null)
			{
				// Begin listeners run on every ReInit, including construction, though none can be
				// registered before the constructor call ends.
				m_MeasurementBeginListenerChain();
			}
		}

		// a zone could have multiple color bar.
		private void AddPatch(PatchMeasured patch, int iCBNum)
		{
			// Get zone number
			int iZoneNum = patch.ZoneNumber;

			MeasuredColorBarSegment[] segs;
			try
			{
				// Each zone holds at least two segments and one per configured colour bar; an
				// out-of-range index on an existing zone is caught and a fresh zone replaces it,
				// whose own index throws.
				segs = (MeasuredColorBarSegment[])m_Zones.Find(iZoneNum);
				if (segs != null)
				{
					segs[iCBNum].AddPatchMeasured(patch);
					return;
				}
			}
			catch (IndexOutOfRangeException)
			{
				// do nothing, the create new stuff
			}

			// Create a new segs
			segs = new MeasuredColorBarSegment[Math.Max(2, m_iNumOfColorBarPerZone)];
			for (int i = 0; i < segs.Length; i++)
				segs[i] = new MeasuredColorBarSegment();

			segs[iCBNum].AddPatchMeasured(patch);

			m_Zones.Insert(iZoneNum, segs);
		}

		private void BroadcastNewZoneEvent(MeasuredColorBarSegment[] CBSegments)
		{
			if (m_NewZoneListenerChain != null)
			{
				m_NewZoneListenerChain(m_iCurrentZone, CBSegments);
			}
		}

		public virtual void AddColorBarPatch(PatchMeasured PatchIn, int iCBNum)
		{
			// Add the patch data to the correct color bar
			AddPatch(PatchIn, iCBNum);

			// Get zone number
			int iZoneNum = PatchIn.ZoneNumber;

			// A zone is complete only when a patch from the last colour bar of a new zone arrives;
			// patches from earlier bars never advance the current zone.
			if ((m_iCurrentZone != iZoneNum) && (m_iNumOfColorBarPerZone - 1 == iCBNum))
			{
				try
				{
					// Zones from the previous current zone up to the new one are broadcast, each
					// with its own zone number.
					if (m_iCurrentZone != UNDEFINED_INDEX)
					{
						// Broadcast New Zones
						this.BroadcastNewZones(m_iCurrentZone, iZoneNum);
					}
				}
				finally
				{
					// Update Current Zone
					if (iZoneNum != m_iCurrentZone && m_iNumOfColorBarPerZone - 1 == iCBNum)
					{
						m_iCurrentZone = iZoneNum;
					}
				}
				
			}
		}

		protected void BroadcastNewZones(int iZoneIndexStart, int iZoneIndexEnd)
		{
			AlraLio.Utility.Collections.Iterator	it = AlraLio.Utility.Collections.Iterator.Create(iZoneIndexStart, iZoneIndexEnd);

			it.Start();
			while (! it.IsEnd())
			{
				// Zone numbers without measured patches are skipped.
				MeasuredColorBarSegment[] CBSegments = (MeasuredColorBarSegment[])m_Zones.Find(it.GetVal());

				// Broadcast the [NEW ZONE]
				if (CBSegments != null && m_NewZoneListenerChain != null)
				{
					m_NewZoneListenerChain(it.GetVal(), CBSegments);
				}

				it.Next();
			}
		}

		public virtual void BroadcastRemainingSegments()
		{
			// The last zone is never broadcast by AddColorBarPatch, so this must be called at the
			// end of a scan; listener exceptions are logged and swallowed.
			MeasuredColorBarSegment[] CBSegments = (MeasuredColorBarSegment[])m_Zones.Find(m_iCurrentZone);

			if (CBSegments != null)
			{
				try
				{
					//Note: Bug fix for 3336 -  On an IT (87xx) a pass of broadcast new zones for targets with 
					//		remaining color bar segments caused a crash at the end of a scan.
					//		In this case patches are assigned to color bar segments based on color bar id.
					//		In comparison with zone index.
					BroadcastNewZoneEvent(CBSegments);
				}
				catch (Exception exc)
				{
					AlraLio.Utility.Logging.ATSIIScanLogger.LogException(exc);
				}

			}

		}

		public virtual void BroadcastMeasurementComplete()
		{
			if (m_AccumulationDoneListenerChain != null)
			{
				m_AccumulationDoneListenerChain();
			}
		}

		public void AddZoneAddedListener(ZoneAddedDelegate newZoneDelegate)
		{
			m_NewZoneListenerChain += newZoneDelegate;
		}

		public void RemoveZoneAddedListener(ZoneAddedDelegate newZoneDelegate)
		{
			if (m_NewZoneListenerChain != null)
			{
				m_NewZoneListenerChain -= newZoneDelegate;
			}
		}

		public void AddMeasurementBeginListener(MeasurementBeginDelegate initZoneDelegate)
		{
			m_MeasurementBeginListenerChain += initZoneDelegate;
		}

		public void RemoveMeasurementBeginListener(MeasurementBeginDelegate initZoneDelegate)
		{
			if (m_MeasurementBeginListenerChain != null)
			{
				m_MeasurementBeginListenerChain -= initZoneDelegate;
			}
		}

		public void AddAccumulationDoneListener(AccumulationDoneDelegate Delegate)
		{
			m_AccumulationDoneListenerChain += Delegate;
		}

		public void RemoveAccumulationDoneListener(AccumulationDoneDelegate Delegate)
		{
			if (m_AccumulationDoneListenerChain != null)
			{
				m_AccumulationDoneListenerChain -= Delegate;
			}
		}

		/// <summary>
		/// Accepts and updates the PatchEnabler to determine if a zone/icb combination is enabled
		/// </summary>
		/// <param name="patchEnabler">The PatchEnabled to update</param>
		public void UpdatePatchEnabler(PatchEnabler patchEnabler)
		{
			if (null == patchEnabler) throw new ArgumentNullException("patchEnabler");

			m_patchEnabler = patchEnabler;
		}

        /// <summary>
        /// Calls into the patch enabler to determine if particular patch is enabled
        /// </summary>
        /// <param name="ePatchType">patch type</param>
        /// <param name="arrInkWells">inkwell</param>
        /// <param name="iZoneNumber">zone number</param>
        /// <returns>EPatchManagedStatus</returns>
        public virtual EPatchManagedStatus IsPatchEnabled(EPatchType ePatchType, int[] arrInkWells, int iZoneNumber)
		{
			// UpdatePatchEnabler must be called first, otherwise there is no enabler to ask.
			return m_patchEnabler.IsPatchEnabled(ePatchType, arrInkWells, iZoneNumber);
		}

		#region member/methods
		private const int UNDEFINED_INDEX = -1;
		private PatchEnabler m_patchEnabler;
		
		protected int m_iNumOfColorBarPerZone = 1;

		private ZoneAddedDelegate m_NewZoneListenerChain;

		private MeasurementBeginDelegate m_MeasurementBeginListenerChain;

		private AccumulationDoneDelegate m_AccumulationDoneListenerChain;

		ATSIICore.IntToObjectMap m_Zones;

		private int m_iCurrentZone = 0;

		#endregion
	}
}
