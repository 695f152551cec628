/*
 * Base for attributes computed from a major patch together with other patches in the same zone,
 * such as print contrast and trap. A subclass's FilterZone fills m_majorAndMinorZoneCollector.
 * CalculateFilteredPatches then takes each collected major element with its minor densities, looks
 * up paper, and calls the subclass's Calculate on values rounded to four decimals. The resulting
 * attributes are returned, and the elements used are removed from the collector.
 */
using System.Collections;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;
using ColorBar;
using ATSIICore;

// class for print contrast and trap which are calculated different

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	public abstract class AttributeTraitSpecialized : AttributeTraitCanUseMinusPaper
	{
		/// <summary>
		/// Matches the -1 check on the paper density in Calculate overrides.
		/// </summary>
		public const double NOT_USING_MINUS_PAPER = -1.0;
		
		// this value passed to calculate to unused paper values

		protected MajorAndMinorElementCollector m_majorAndMinorZoneCollector;
		private readonly MajorElementAndAttributeCollector m_majorElementAndAttributeCollector;

		protected abstract bool Calculate(double dMajorDensity, double[] dMinorElementDensities, double dPaperDensity, ref double[] dRetValues);

		/// <summary>
		/// Does not create m_majorAndMinorZoneCollector; each subclass constructor must assign it
		/// before FilterZone, CalculateFilteredPatches or ReInitValues run.
		/// </summary>
		protected AttributeTraitSpecialized(
            EPatchType patchType, 
            EDensityStatus eDensityStatus, 
		    EIllumObs eIlluminantObserver, 
            PaperDensityCalculatorVisitor paperVisitor,
		    DeviceMeasurementCondition measCond)
			:
			base (patchType, eDensityStatus, eIlluminantObserver, paperVisitor, measCond) 
		{
			m_majorElementAndAttributeCollector = new MajorElementAndAttributeCollector();
		}
		/// <summary>
		/// The per-patch path yields nothing for these attributes; their results come only from
		/// CalculateFilteredPatches.
		/// </summary>
		protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{
			return null;
		}
		/// <summary>
		/// dMinor[i] holds the minor densities belonging to majorElements[i]. Elements are handled
		/// from last to first. The method returns null instead of an empty list when nothing was
		/// collected.
		/// </summary>
		public override ArrayList CalculateFilteredPatches(bool bProcessRemaining)
		{
			double[][] dMinor = null;
			MajorCalculatedElement[] majorElements = m_majorAndMinorZoneCollector.GetZoneElements
				(ref dMinor, bProcessRemaining);
			// Clears attributes left from the previous call so they are not returned again.
			m_majorElementAndAttributeCollector.Reset();
			for(int i = majorElements.Length - 1; i >= 0; i--)
			{
				MajorCalculatedElement majorElement = majorElements[i];
				NullAttribute calcAtt = CalculateAndCreateAttribute(majorElement, dMinor[i], bProcessRemaining);
				m_majorElementAndAttributeCollector.AddMajorElementAndAttribute(majorElement, calcAtt);
			}
			ArrayList calculatedMajorElements;

			ArrayList retVal = m_majorElementAndAttributeCollector.GetCollectedAttributes(out calculatedMajorElements);

			foreach(MajorCalculatedElement majorElement in calculatedMajorElements)
			{
				// Only elements the attribute collector returns as calculated are removed; the
				// others stay in the zone collector for a later call.
				this.m_majorAndMinorZoneCollector.RemoveProcessedElement(majorElement);
			}

			if(retVal == null || retVal.Count == 0)
			{
				return null;
			}
			return retVal;
		}

		private NullAttribute CalculateAndCreateAttribute(MajorCalculatedElement majorElement, 
															double[] dMinor, bool bAllElementsAdded)
		{
			// -1 is the value FilterZone stores for dud major patches; these become a
			// NullAttribute without any paper lookup.
			if(majorElement.GetVal() == -1)
			{
				return new NullAttribute(majorElement.GetZoneNumber());
			}
			if(m_PaperCalculatorVisitor.IsPaperAvailable(majorElement, bAllElementsAdded))
			{
				double paperDensity = m_PaperCalculatorVisitor.GetPaperDensity(majorElement, bAllElementsAdded);
				double[] retVal =
					RoundAndCalculate((double)majorElement.GetVal(), dMinor, paperDensity);

				if(retVal != null)
				{
					CalculatedAttribute outVal = new CalculatedAttribute(majorElement.GetZoneNumber());
					outVal.AddValues(retVal,null);
					return outVal;
				}
				else
				{
					return new NullAttribute(majorElement.GetZoneNumber());
				}
			}
			else
			{
				// Returning null, unlike a NullAttribute, marks that paper data is not yet
				// available for this element.
				return null;
			}
		}

		private double[] RoundAndCalculate(double major, double[] minor, double paperDensity)
		{
			// Inputs and outputs are rounded to four decimals; for example, 1.23456 becomes
			// 1.2346. Minor entries are rounded in place, which changes the array taken from the
			// collector. A paper value of -1 stays -1, so the NOT_USING_MINUS_PAPER check still
			// matches.
			major = MathEx.Round(major, 4);
			for(int i = 0; i < minor.Length; i++)
			{
				minor[i] = MathEx.Round(minor[i], 4);
			}
			paperDensity = MathEx.Round(paperDensity, 4);
			double[] retVal = null;
			if(Calculate(major, minor, paperDensity, ref retVal))
			{
				for(int i = 0; i < retVal.Length; i++)
				{
					retVal[i] = MathEx.Round(retVal[i], 4);
				}
				return retVal;
			}
			return null;
		}
		/// <summary>
		/// Empties the zone collector so the next pass starts without leftover elements.
		/// </summary>
		public override void ReInitValues()
		{
			m_majorAndMinorZoneCollector.ResetElements();
		}
	}
}
