/*
 * Computes the CTV attribute of a tint patch from its Lab, the Lab of the solid patch of the same
 * ink well, and a paper Lab fixed at construction. FilterZone sends solid Labs to the major/minor
 * collector as minor elements and tint Labs as major elements, each with its left edge and zone. A
 * dud tint is stored with the sentinel Lab (-1,-1,-1). CalculateFilteredPatches takes the tint
 * elements, with their paired solid data, from that collector and builds an attribute for each. It
 * routes them through a second collector, then removes the elements that collector returns as
 * processed, so any others stay for a later call.
 */
using System.Collections;
using System.Collections.Generic;
using ATSIICore;
using ATSIIContracts;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// This class serves as an interface for all CTV type of attributes. 
	/// All CTV type of attributes have the same characteristics, we are simply changing the way they are calculated by having different class for each type. 
	/// </summary>
	public class AttributeTraitCTV : AttributeTrait
	{
		#region Constructor
		/// <summary>
		/// The same paper Lab is used for every CTV this instance computes.
		/// </summary>
		private readonly CIELABCOORD _paperLab;

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="eDensityStatus"></param>
		/// <param name="eIlluminantObserver"></param>
		public AttributeTraitCTV(EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver, CIELABCOORD paperLab, DeviceMeasurementCondition measCond)
			: base(EPatchType.TINT, eDensityStatus, eIlluminantObserver, measCond)
		{
			_paperLab = paperLab;
			m_Type = EAttributeType.CTV;
			m_majorAndMinorZoneCollector = new MajorAndMinorGenericElementCollector<CIELABCOORD>();
			m_majorElementAndAttributeCollector = new MajorGenericElementAndAttributeCollector<CIELABCOORD>();
		}
		#endregion

		#region Calculate Methods
		/// <summary>
		/// Returns null; the overridden FilterZone and CalculateFilteredPatches do not call it and
		/// work through the collectors instead.
		/// </summary>
		protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{
			return null;
		}

		#endregion

		#region Overrides
		private readonly MajorAndMinorGenericElementCollector<CIELABCOORD> m_majorAndMinorZoneCollector;
		private readonly MajorGenericElementAndAttributeCollector<CIELABCOORD> m_majorElementAndAttributeCollector;

		public override ArrayList CalculateFilteredPatches(bool bProcessRemaining)
		{
            List<CIELABCOORD> processedSolidData = null;
		    // processedSolidData is filled through ref. The loop below reads processedSolidData[i]
		    // for tintZoneElements[i], so the two lists are paired by index.
		    List<MajorGenericCalculatedElement<CIELABCOORD>> tintZoneElements = m_majorAndMinorZoneCollector.GetZoneElements(ref processedSolidData, bProcessRemaining);
			
			// Clears the pairs from the previous call before this round's are added.
			m_majorElementAndAttributeCollector.Reset();

            for (int i = tintZoneElements.Count - 1; i >= 0; i--)
            {
                MajorGenericCalculatedElement<CIELABCOORD> tintLab = tintZoneElements[i];
                NullAttribute attr;
				// The sentinel Lab marks a dud tint stored by FilterZone; its zone gets a
				// NullAttribute instead of a CTV.
				if (tintLab.GetVal() == new CIELABCOORD(-1, -1, -1))
				{
					attr = new NullAttribute(tintLab.GetZoneNumber());
				}
				else
				{
					attr = Calculate(tintLab, processedSolidData[i]);
				}
				m_majorElementAndAttributeCollector.AddMajorElementAndAttribute(tintLab, attr);
            }
			ArrayList processedElements;
			// The out list holds the elements the collector treats as processed. Only those are
			// removed from the zone collector.
			var calculatedMajorElements = m_majorElementAndAttributeCollector.GetCollectedAttributes(out processedElements);
            foreach (MajorGenericCalculatedElement<CIELABCOORD> calculatedMajorElement in processedElements)
            {
                m_majorAndMinorZoneCollector.RemoveProcessedElement(calculatedMajorElement);
            }
            return calculatedMajorElements == null || calculatedMajorElements.Count == 0 ? null : calculatedMajorElements;
		}

        private NullAttribute Calculate(MajorGenericCalculatedElement<CIELABCOORD> tintLab, CIELABCOORD solidLab)
		{
            double ctv = m_ColorCalculator.CalculateCTV(solidLab, tintLab.GetVal(), _paperLab);
			var tar = new CalculatedAttribute(tintLab.GetZoneNumber());
			tar.AddValues(new [] { ctv }, null);
			return tar;
		}

		public override void FilterZone(MeasuredColorBarSegment[] zone, TPatchSignature tPatchSignature)
		{
		    // Solid signature: the requested ink well at 100 percent. Tint signature: the same ink
		    // well at the requested tint percent. All other fields are -1.
		    var solidSig = new TPatchSignature(EPatchType.SOLID, tPatchSignature.IInkWell1, -1, -1, 100, -1, -1);
		    var tintSig = new TPatchSignature(EPatchType.TINT, tPatchSignature.IInkWell1, -1, -1, tPatchSignature.ITintPercent1, -1, -1);
			foreach (MeasuredColorBarSegment tSegMeas in zone)
			{
				if (tSegMeas != null)
				{
					foreach (PatchMeasured tPatchMeas in tSegMeas)
					{
					    double leftEdge = tPatchMeas.MeasuredLeftmostStartPos;
						if (tPatchMeas.GetTPatchSignature().Equals(solidSig))
						{
						    // Dud solids are dropped. Dud tints are kept with the sentinel so that
						    // their zone still yields an attribute.
						    if (!tPatchMeas.IsDud)
						    {
						        m_majorAndMinorZoneCollector.AddMinorZoneElement(tPatchMeas.MeasuredColorData.GetLab(), leftEdge, tPatchMeas.ZoneNumber);
						    }
						}
						else if (tPatchMeas.GetTPatchSignature().Equals(tintSig))
						{
                            if (!tPatchMeas.IsDud)
                            {
                                m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorGenericCalculatedElement<CIELABCOORD>(tPatchMeas.ZoneNumber, tPatchMeas.MeasuredColorData.GetLab(), leftEdge));
                            }
                            else
                            {
                                m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorGenericCalculatedElement<CIELABCOORD>(tPatchMeas.ZoneNumber, new CIELABCOORD(-1, -1, -1), leftEdge));
                            }
						}
					}
				}
			}
		}
		#endregion
	}
}
