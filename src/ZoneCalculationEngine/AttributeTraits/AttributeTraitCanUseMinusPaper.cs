using System.Collections;
using ATSIICore;
using ATSIIContracts;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// This class serves as an interface for all ink density attributes that can use paper reflectance for calculating minus paper.
	/// It provide basic behavior that all paper-using density attributes require.
	/// </summary>
	public class AttributeTraitCanUseMinusPaper : AttributeTrait
	{
		#region Constructor
		/// <summary>
		/// Supplies the paper measurement for each zone; it is required unless the patch type is
		/// PRIMARYCROSSOVER.
		/// </summary>
		protected PaperDensityCalculatorVisitor m_PaperCalculatorVisitor;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="ePatchType"></param>
		/// <param name="eDensityStatus"></param>
		/// <param name="eIlluminantObserver"></param>
		public AttributeTraitCanUseMinusPaper(EPatchType ePatchType, EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver,
			PaperDensityCalculatorVisitor paperDensityCalculatorVisitor, DeviceMeasurementCondition measCond)
			: base(ePatchType, eDensityStatus, eIlluminantObserver, measCond)
		{
			m_PaperCalculatorVisitor = paperDensityCalculatorVisitor;
		}

		#endregion

		#region Calculate Function

		/// <summary>
		/// Returns null, so in this class every non-dud patch is dropped from the results and left
		/// in the queue unless bProcessRemaining is true.
		/// </summary>
		protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{
			return null;
		}

		protected DENSITYSTRUCT_NS CalculateDensities(ColorData colorData, MajorCalculatedElement major, bool bAllElementsAdded)
		{
			ColorData paper = ColorData.GetNull();
			// For process black/cyan/magenta/yellow, we don't want to subtract paper, since the filters (in density mode) are set to Black 
			// (for black density)and CMY (for C, M, Y densities), so paper is very, very dark. 
			// That is not a problem for ink values, but it makes spot color densities way off. 
			// So, for now, we don't subtract paper for process inks.
			if (m_ePatchType != EPatchType.PRIMARYCROSSOVER)
			{
				paper = m_PaperCalculatorVisitor.GetPaperColorData(major, bAllElementsAdded);
			}
			return m_ColorCalculator.GetDensities(colorData, paper);
		}

		/// <summary>
		/// Densities are computed against paper first and then narrowed to the single requested
		/// response.
		/// </summary>
		protected double CalculateDensity(ColorData colorData, EDensityResponse eDensityResponse, MajorCalculatedElement major, bool bAllElementsAdded)
		{
			DENSITYSTRUCT_NS density = CalculateDensities(colorData, major, bAllElementsAdded);
			return m_ColorCalculator.GetDensityForResponse(density, eDensityResponse);
		}      
		#endregion

		#region Overrides
		/// <summary>
		/// Unlike the base, a null result from Calculate keeps the patch queued instead of
		/// reporting it. When bProcessRemaining is false, only patches that produced a result are
		/// removed, so the rest can be retried after more elements arrive.
		/// </summary>
		public override ArrayList CalculateFilteredPatches(bool bProcessRemaining)
		{
			ArrayList results = new ArrayList();
			ArrayList results1 = new ArrayList();
			foreach (PatchMeasured tPatchMeas in m_arrQualifiedPatches)
			{
				if (tPatchMeas.IsDud)
				{
					Calculate(tPatchMeas, bProcessRemaining, true);
					NullAttribute tar = new NullAttribute(tPatchMeas.ZoneNumber);
					results.Add(tar);
					results1.Add(tPatchMeas);
				}
				else
				{
					CalculatedAttribute tar = new CalculatedAttribute(tPatchMeas.ZoneNumber);
					double[] val = Calculate(tPatchMeas, bProcessRemaining, false);
					if (val != null)
					{
						tar.AddValues(val, null);
						results.Add(tar);
						results1.Add(tPatchMeas);
					}

				}
			}

			// With bProcessRemaining true, patches that never produced a value are dropped for
			// good.
			if (bProcessRemaining == true)
			{
				m_arrQualifiedPatches.Clear();
			}
			else
			{
				foreach (PatchMeasured tar in results1)
				{
					m_arrQualifiedPatches.Remove(tar);
				}
			}
			return results.Count == 0 ? null : results;
		} 
		#endregion
	}
}
