/*
 * Computes Color@EquivENS: for each zone, the density at the dominant response from the shared
 * DensityCollector, plus a best delta-E. Values are produced only once bAllElementsAdded is true.
 * Before that Calculate returns null, and the inherited CalculateFilteredPatches keeps such
 * patches queued unless bProcessRemaining is set. The first queued patch also settles the
 * best-match target. Without reflectances the target is marked invalid. Otherwise it is marked
 * valid and, unless running to the OK sheet, is set from best-match results over all queued
 * patches. TargetUpdated fires whenever validity is set to false or a new target value is set.
 */
using System;
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.BestMatch;
using ATSIICore.Density;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.Utility;
using ColorBar;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// This class contains all the specific behavior we need for Color@EquivENS.
	/// </summary>
	public class AttributeTraitColorAtEquivalentDensity : AttributeTraitCanUseMinusPaper, ITargetUpdateNotifier
	{
		#region Private Data
		/// <summary>
		/// L, a and b targets, in that order, read under _colorMeasCondition, while the best-match
		/// target uses the density condition in m_measCondition.
		/// </summary>
		private readonly TarTol[] _labTarTols;
        private readonly TarTol _bestMatchTarTol;
        private readonly DensityCollector _densityCollector;
        private readonly IBestMatchCalculator _bestMatchCalculator;
		private readonly PaperReflectanceEnsurer _paperEnsurer;
		private readonly DeviceMeasurementCondition _colorMeasCondition;
		#endregion

		public event GenericEventHandler TargetUpdated;

        public AttributeTraitColorAtEquivalentDensity(
                    EPatchType ePatchType,
                    EDensityStatus eDensityStatus,
                    EIllumObs eIlluminantObserver,
                    TarTol[] labTarTols,
                    TarTol bestMatchTarTol,
                    PaperDensityCalculatorVisitor paperVisitor,
                    DensityCollector densityCollector,
                    IBestMatchCalculator bestMatchCalculator,
                    PaperReflectanceEnsurer paperEnsurer,
					AlraLio.ColorEnumerations.DeviceMeasurementCondition colorMeasCondition,
			        AlraLio.ColorEnumerations.DeviceMeasurementCondition densMeasCondition)
            : base(ePatchType, eDensityStatus, eIlluminantObserver, paperVisitor, densMeasCondition)
		{
		    _labTarTols = labTarTols;
            _bestMatchTarTol = bestMatchTarTol;
            _densityCollector = densityCollector;
			_bestMatchCalculator = bestMatchCalculator;
			_paperEnsurer = paperEnsurer;
			_colorMeasCondition = colorMeasCondition;
			m_Type = EAttributeType.ColorAtEquivalentDensity;
			_bestDeltaE = 0;
		}

		#region Public Properties
		/// <summary>
		/// Whether or not the this attribute should be displayed in the graph.
		/// Color@EquivENS only displays when there is a valid target.
		/// </summary>
		public bool IsGraphDisplayed
		{
			get { return _bestMatchTarTol.HasValidTarget(m_measCondition); }
		}
		#endregion

		#region AttributeTrait Overrides
		/// <summary>
		/// implementation of AttributeTrait.Calculate
		/// returns a double array where the first element is the density value to the correct response for this patch and the second 
		/// element is the best match value.
		/// </summary>
		/// <param name="qualifiedPatch"></param>
		/// <param name="bAllElementsAdded"></param>
		/// <param name="isDud"></param>
		/// <returns></returns>
		protected override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{
			// The null returned here leaves the patch in the inherited queue unless the remaining
			// patches are being processed.
			if (!bAllElementsAdded|| isDud)
				return null;
			if (!qualifiedPatch.MeasuredColorData.IsReflsAvailable())
			{
				// Only the first queued patch changes the target's state, so the later patches of
				// a round do not fire the event again.
				if (IsFirstPatch(qualifiedPatch))
				{
					_bestMatchTarTol.SetHasValidTarget(false, m_measCondition);
					GenericEventHandlerHelper.FireEvent(TargetUpdated);
				}
				return null;
			}

            if (IsFirstPatch(qualifiedPatch))
            {
                _bestMatchTarTol.SetHasValidTarget(true, m_measCondition);  

				// In OK-sheet mode no target is computed and every zone reports a delta-E of 0.
				if (!_bestMatchTarTol.RunningToOKSheet)
				{
					double LTarget = _labTarTols[0].GetRunningToNumbersTarget(_colorMeasCondition);
					double aTarget = _labTarTols[1].GetRunningToNumbersTarget(_colorMeasCondition);
					double bTarget = _labTarTols[2].GetRunningToNumbersTarget(_colorMeasCondition);
					CIELABCOORD lab = new CIELABCOORD(LTarget, aTarget, bTarget);
					List<double> correlations = new List<double>();
					List<double> densities = new List<double>();
					// Starts at double.MaxValue so that the first patch's delta-E always replaces
					// it, leaving the smallest value once the loop ends.
					_bestDeltaE = double.MaxValue;
					foreach (PatchMeasured patchMeas in m_arrQualifiedPatches)
					{
						MajorCalculatedElement major = new MajorCalculatedElement(patchMeas.MeasuredLeftmostStartPos, patchMeas.ZoneNumber, -1);
						ColorData paperColorData = m_PaperCalculatorVisitor.GetPaperColorData(major, true);
						// Paper for each patch comes from its own zone and left edge, passed
						// through the ensurer before the best-match calculation.
						paperColorData = _paperEnsurer.EnsurePaperReflectance(paperColorData);
						ColorData inkOnPaperData = patchMeas.MeasuredColorData;
						IBestMatchResult bestMatch = _bestMatchCalculator.Calculate(paperColorData, lab, inkOnPaperData);
						correlations.Add(bestMatch.DensityCorrelation);

						double deltaE = bestMatch.BestDeltaE;
						if (deltaE < _bestDeltaE) _bestDeltaE = deltaE;

						var thisZoneDensity = _densityCollector.GetValue(patchMeas.ZoneNumber);
						double densityAtEquivalentENS = m_ColorCalculator.GetDensityForResponse(thisZoneDensity, _densityCollector.DominantResponse);
						densities.Add(densityAtEquivalentENS);
					}

					double avgCorrelation = GetAverage(correlations);
					// Target = average density + average correlation. Example: densities {1.40,
					// 1.50} and correlations {0.02, 0.04} give 1.45 + 0.03 = 1.48.
					double avgDensityENS = GetAverage(densities) + avgCorrelation;
					_bestMatchTarTol.SetRunningToNumbersTarget(avgDensityENS, m_measCondition);
					GenericEventHandlerHelper.FireEvent(TargetUpdated);
				}
				else
				{
					_bestDeltaE = 0;
				}
            }
			var thisZoneDens = _densityCollector.GetValue(qualifiedPatch.ZoneNumber);
			// _bestDeltaE was set when the first patch was handled, so every later patch reports
			// that same value until a patch is first in the queue again.
			return new[] { m_ColorCalculator.GetDensityForResponse(thisZoneDens, _densityCollector.DominantResponse), _bestDeltaE };
		}
		#endregion

		#region Private Methods
		private double _bestDeltaE;
		private bool IsFirstPatch(PatchMeasured qualifiedPatch)
		{
			// IndexOf matches with Equals, so a patch counts as first only while it sits at the
			// head of the queue.
			return m_arrQualifiedPatches.IndexOf(qualifiedPatch) == 0;
		}
		private static double GetAverage(ICollection<double> values)
		{
			// An empty collection gives 0 / 0, which is NaN for doubles. Here each list holds one
			// entry per queued patch, and the queue includes the first patch.
			double sum = 0;
			foreach (var value in values)
			{
				sum += value;
			}
			sum = sum / values.Count;
			return sum;
		}
		#endregion
	}
}
