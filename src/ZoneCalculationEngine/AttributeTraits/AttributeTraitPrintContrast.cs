/*
 * Computes print contrast per zone from a tint patch and the solid of the same ink. FilterZone
 * sorts measured patches into the shared major/minor collector: non-dud solids become minor
 * densities, tints of the configured percent become major densities, and dud tints become -1
 * placeholders. The base class later pairs these up and calls Calculate with the tint density, the
 * solid densities and a paper density.
 */
using System;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;
using ATSIICore;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	public class AttributeTraitPrintContrast : AttributeTraitSpecialized
	{
		protected EDensityResponse m_eDensityResponse;
		/// <summary>
		/// Percent of the tint patch used as the major element; only tints of exactly this percent
		/// are collected.
		/// </summary>
		protected int m_iValidPrintContrast;

        public AttributeTraitPrintContrast(EDensityStatus eDensityStatus, EDensityResponse eDensityResponse, 
					EIllumObs eIlluminantObserver, PaperDensityCalculatorVisitor paperVisitor, int iValidPrintContrast, DeviceMeasurementCondition measCond) :
										base(EPatchType.Tint, eDensityStatus, eIlluminantObserver, paperVisitor, measCond)
		{
			m_eDensityResponse = eDensityResponse;
			m_Type = EAttributeType.PrintContrast;
			m_iValidPrintContrast = iValidPrintContrast;
			m_majorAndMinorZoneCollector = new MajorAndMinorElementCollector(false);
		}

		protected override bool Calculate(double dTintDensity, double[] dMinorElementDensities, double dPaperDensity, ref double[] dRetValues)
		{
			double dContrast = 0;
			// -1 is the value of NOT_USING_MINUS_PAPER; only then is contrast taken without
			// subtracting paper. Only the first minor density is used.
			if(dPaperDensity == -1)
			{
				dContrast = this.m_ColorCalculator.GetPrintContrast(dMinorElementDensities[0],dTintDensity);
			}
			else
			{
				dContrast = this.m_ColorCalculator.GetPrintContrastMinusPaper(dMinorElementDensities[0],dTintDensity,dPaperDensity);

			}
			
			dRetValues = new double[]{dContrast};
			return true;
		}

		public override void FilterZone(MeasuredColorBarSegment [] zone, TPatchSignature tPatchSignature)
		{
			Patch pSolid = Patch.CreateSolid(tPatchSignature.IInkWell1,5,5);
			Patch pPrintContrastTint = Patch.CreateTint(tPatchSignature.IInkWell1, m_iValidPrintContrast, 5,5);

			foreach (MeasuredColorBarSegment p in zone)
			{
				if(p == null) continue;
				foreach(PatchMeasured dtpm in p)
				{
					// Dud solids are skipped entirely, while dud tints are still added below with
					// value -1 so their zone gets a NullAttribute.
					if(dtpm.GetTPatchSignature().Equals(pSolid.GetTPatchSignature()) && (!dtpm.IsDud))
					{
						m_majorAndMinorZoneCollector.AddMinorZoneElement(
							CalculateDensityNoMinusPaper(dtpm.MeasuredColorData, m_eDensityResponse),
							dtpm.MeasuredLeftmostStartPos, dtpm.ZoneNumber);
					}
					if(dtpm.GetTPatchSignature().Equals(pPrintContrastTint.GetTPatchSignature()))
					{
						if(!dtpm.IsDud)
						{
							// Densities are stored without paper subtraction; paper comes in only
							// through the paperDensity argument of Calculate.
							m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(dtpm.MeasuredLeftmostStartPos,
																										dtpm.ZoneNumber,
								CalculateDensityNoMinusPaper(dtpm.MeasuredColorData, m_eDensityResponse)));
						}
						else
						{
							m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(dtpm.MeasuredLeftmostStartPos,
								dtpm.ZoneNumber,-1));
						}
					}
				}
			}
		}
	}
}
