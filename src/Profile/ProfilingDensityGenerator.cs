using System;
using System.Collections;
using ATSIICore.Density;

namespace ATSII.Profile  
{ 
	/// <summary>
	/// Summary description for ProfilingDensityGenerator.
	/// </summary>
	public class ProfilingDensityGenerator
	{	
		// rounding - See W1628 
		private const int NUMBER_SIGNIFICANT_DIGITS = 2;

		private DensityCollectorMap m_densityCollectorMap;
		private ATSIICore.Util.ColorCalculator m_colorCalc;
		
		protected ProfilingDensityGenerator()
		{
		}
		public ProfilingDensityGenerator(DensityCollectorMap map, ATSIICore.Util.ColorCalculator colorCalc)
		{
			m_densityCollectorMap = map;
			m_colorCalc = colorCalc;
		}

		/// <summary>
		/// Returns the solid-ink zones whose rounded density spread exceeds the tolerance, sorted
		/// by the ink well's own ordering; an empty array if none.
		/// </summary>
		public virtual ProfileOutOfToleranceInkWell[] GetInkUnitOutOfTolerance(double dDensityTolerance, int iStartLocation)
		{
			ArrayList list = ProcessSolidInkDensity(dDensityTolerance, iStartLocation);
			
			list.Sort();
			
			return (ProfileOutOfToleranceInkWell[])list.ToArray(typeof(ProfileOutOfToleranceInkWell));
		}
		
		private ArrayList ProcessSolidInkDensity(double dDensityTolerance, int iStartLocation)
		{					
			ArrayList profileOutOfTolInkWells = new ArrayList();
			
			foreach(ColorBar.TPatchSignature tps in m_densityCollectorMap.GetKeys())
			{
				if(tps.PatchType == ColorBar.EPatchType.SolidInk)
				{					
					ProcessTPS(tps, dDensityTolerance, profileOutOfTolInkWells, iStartLocation);
				}
			}

			return profileOutOfTolInkWells;

		}
		
		private void ProcessTPS(ColorBar.TPatchSignature tps, double dDensityTolerance, ArrayList profileOutOfTolInkWells, int iStartLocation)
		{				
			// The densityMap is <TPatchSignature -> <dispPatchNo -> value>>
			DensityCollector dc = m_densityCollectorMap[tps];
			
			ICollection zones = dc.GetZones();
			
			// loop through the ink wells within the solid ink TPS and determine the min and max
			int minWell = -1;
			// Sentinels sit outside any expected density so the first zone always sets both min
			// and max; if a collector has no zones both wells stay -1 and nothing is reported.
			double minDensity = 999d;
			int maxWell = -1;
			double maxDensity = -999d;
			foreach(int zone in zones)
			{
				double density = m_colorCalc.GetDensityForResponse(dc.GetValue(zone), dc.DominantResponse);
				if(density > maxDensity)
				{
					maxDensity = density;
					maxWell = zone;
				}
				if(density < minDensity)
				{
					minDensity = density;
					minWell = zone;
				}
            }

            // Both wells are -1 only when the zone collection was empty.
            if (maxWell != -1 && minWell != -1)
			{
				// For the purposes of adaptive profiling, round the min and max density values 
				// to the specified number of significant digits.  This will ensure that out-of-tolerance
				// ink locations are not mistakenly ignored because a value slightly less than the 
				// tolerance threshold was calculated.  See W1628.
				maxDensity = AlraLio.Utility.Calculators.MathEx.Round(maxDensity, NUMBER_SIGNIFICANT_DIGITS);
				minDensity = AlraLio.Utility.Calculators.MathEx.Round(minDensity, NUMBER_SIGNIFICANT_DIGITS);

				// Strictly greater: a spread equal to the tolerance is not reported. E.g. max
				// 1.456 and min 1.354 round to 1.46 and 1.35, a spread of 0.11, which exceeds a
				// 0.10 tolerance.
				if(maxDensity - minDensity > dDensityTolerance)
				{
					// add min & max densities
					// remember the patch number should reflect the AppZone value
					profileOutOfTolInkWells.Add(new ProfileOutOfToleranceInkWell(iStartLocation - 1 + tps.IInkWell1,   	// ink color
						minWell,    // start App Zone
						maxWell,    // end App Zone
						minDensity,						// min Density
						maxDensity						// max Density
						)
						);
                }
			}
		}
	}
}
