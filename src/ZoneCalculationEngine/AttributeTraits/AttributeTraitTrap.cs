/*
 * Computes trap per zone from an overprint of two inks and the solids of each ink. FilterZone
 * stores the two non-dud solids as first and second minor densities and the overprint as the major
 * density, or -1 when the overprint is a dud. The base class later pairs these up and calls
 * Calculate with them and a paper density.
 */
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.Utility.Calculators;
using ATSIICore;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	public class AttributeTraitTrap : AttributeTraitSpecialized
	{
        /// <summary>
        /// Wavelength used for every density here when the second-down ink's response is InWode and
        /// reflectances exist.
        /// </summary>
        private readonly int _wavelengthOfSecondDownInk;
		protected EDensityResponse m_eDensityResponseofSecondDownInk;

        public AttributeTraitTrap(EDensityStatus eDensityStatus, EDensityResponse eDensityResponseofSecondDownInk,
                                    EIllumObs eIlluminantObserver, PaperDensityCalculatorVisitor paperVisitor, DeviceMeasurementCondition measCond, int wavelengthOfSecondDownInk) :
										base(EPatchType.Trap, eDensityStatus, eIlluminantObserver, paperVisitor, measCond)
		{
			m_eDensityResponseofSecondDownInk = eDensityResponseofSecondDownInk;
			m_Type = EAttributeType.Trap;
			m_majorAndMinorZoneCollector = new MajorAndMinorElementCollector(true);
			_wavelengthOfSecondDownInk = wavelengthOfSecondDownInk;
        }

		protected override bool Calculate(double dOverPrintDensity, double[] dMinorElementDensities, double dPaperDensity, ref double[] dRetValues)
		{
			double dTrap = 0;
			// Passes the overprint density, both minor densities and the paper density to the
			// color calculator in that order; the result is the single value returned.
			dTrap = this.m_ColorCalculator.GetTrap(dOverPrintDensity,dMinorElementDensities[0],dMinorElementDensities[1],dPaperDensity);
			dRetValues = new double[]{dTrap};
			
			return true;
		}

		public override void FilterZone(MeasuredColorBarSegment [] zone, TPatchSignature tPatchSignature)
		{
			Patch pFirstMinorZone = Patch.CreateSolid(tPatchSignature.IInkWell1,5,5);
			Patch pSecondMinorZone = Patch.CreateSolid(tPatchSignature.IInkWell2,5,5);
			Patch pMajorZone = Patch.CreateOverPrint(tPatchSignature.IInkWell1, tPatchSignature.IInkWell2, 5, 5);

			foreach (MeasuredColorBarSegment p in zone)
			{
				if(p == null) continue;
				foreach(PatchMeasured dtpm in p)
				{
					// All three patch kinds in this zone record this position, and it places each
					// element in the collector.
					double measuredZoneStartPosition = dtpm.MeasuredLeftmostStartPos;
					// The first ink's solid is tagged true and the second ink's solid false; dud
					// solids of either ink are skipped.
					if(dtpm.GetTPatchSignature().Equals(pFirstMinorZone.GetTPatchSignature()) && (!dtpm.IsDud))
					{
						double dMinorZoneValue = GetDensity(dtpm);
								
						m_majorAndMinorZoneCollector.AddMinorZoneElement(true,
							dMinorZoneValue,
							measuredZoneStartPosition, dtpm.ZoneNumber);
					}
					if(dtpm.GetTPatchSignature().Equals(pSecondMinorZone.GetTPatchSignature()) && (!dtpm.IsDud))
					{
						double dMinorZoneValue = GetDensity(dtpm);
								
						m_majorAndMinorZoneCollector.AddMinorZoneElement(false,
							dMinorZoneValue,
							measuredZoneStartPosition, dtpm.ZoneNumber);
					}
					// A dud overprint is still added, with value -1, so its zone ends up with a
					// NullAttribute.
					if(dtpm.GetTPatchSignature().Equals(pMajorZone.GetTPatchSignature()))
					{
						if(!dtpm.IsDud)
						{
							double dMajorZoneValue = GetDensity(dtpm);
									
							m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(measuredZoneStartPosition,
								dtpm.ZoneNumber,dMajorZoneValue));
						}
						else
						{
							m_majorAndMinorZoneCollector.AddMajorZoneElement(new MajorCalculatedElement(measuredZoneStartPosition,
								dtpm.ZoneNumber,-1));
						}
					}
				}
			}
		}

	    /// <summary>
	    /// All three patch kinds, including the first ink's solid, are measured with the
	    /// second-down ink's response or wavelength. The wavelength is used only for InWode with
	    /// reflectances available; InWode without reflectances falls back to the response.
	    /// </summary>
	    private double GetDensity(PatchMeasured patch)
	    {
	        double density;
            if (m_eDensityResponseofSecondDownInk == EDensityResponse.InWode &&
                patch.MeasuredColorData.IsReflsAvailable())
	        {
	            density = CalculateDensityNoMinusPaper(patch.MeasuredColorData, _wavelengthOfSecondDownInk);
	        }
	        else
	        {
	            density = CalculateDensityNoMinusPaper(patch.MeasuredColorData, this.m_eDensityResponseofSecondDownInk);
	        }

	        return density;
	    }
	}
}
