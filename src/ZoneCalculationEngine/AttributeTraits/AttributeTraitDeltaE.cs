using System;
using System.Collections;
using ATSII.DeltaEInfo;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ColorBar;
using AlraLio.ColorEnumerations;
using AlraLio.ColorEnumerations.ColorStructs;
using AlraLio.ColorMath;
using AlraLio.Utility.Calculators;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// This class is an interface for all ink attributes that are in the delta-E family.
	/// It provides the basic behavior for all deltaE attributes. 
	/// Ex: The sub-targets and sub-tolerances are calculated differently for CIE and CMC deltaE. 
	/// </summary>
	public abstract class AttributeTraitDeltaE : AttributeTrait
	{
		/// <summary>
		/// Target and Tolerance data for the sub-attributes of deltaE.
		/// Array passed in should be 3 long with each element corresponding to an L, a, and b respectively.
		/// </summary>
		private readonly TarTol[] m_tarTolsLAB;

	    protected readonly VerbalColorCalculator m_VerbalColorCalculator;

		private readonly DECollector m_deCollector;

		public AttributeTraitDeltaE(EPatchType ePatchType, TarTol[] tarTolsLAB, EDensityStatus eDensityStatus,
			EIllumObs eIlluminantObserver, EVerbalColorType eVerbalColorType, DECollector deCollector, DeviceMeasurementCondition measCond)
			: base(ePatchType, eDensityStatus, eIlluminantObserver, measCond)
		{
			if (tarTolsLAB == null)
			{
				throw new ArgumentNullException("tarTolsLAB");
			}
			// Exactly three targets are required, for L, a and b in that order;
			// CalculateDifference, EvaluateToleranceStatus and SetProcessedValues all index 0 to
			// 2.
			if (tarTolsLAB.Length != 3)
			{
				throw new ArgumentException("tarTolsLAB");
			}
			for (int i = 0; i < tarTolsLAB.Length; ++i)
			{
				if (tarTolsLAB[i] == null)
				{
					throw new ArgumentNullException("tarTolsLAB[i]");
				}
			}
			m_tarTolsLAB = tarTolsLAB;
			m_deCollector = deCollector;
			// Left invalid so that ToString and Type are meaningless until a subclass sets its own
			// type.
			m_Type = (EAttributeType)(-1); //invalid until the child sets it
			m_VerbalColorCalculator = new VerbalColorCalculator(eDensityStatus, eIlluminantObserver, eVerbalColorType);
		}

		protected AttributeTraitDeltaE()
		{
		}

		/// <summary>
		/// implementation of AttributeTrait.Calculate
		/// </summary>
		/// <param name="qualifiedPatch">All sub-attributes of deltaE will use this function to calculate their sub-target and sub-tolerances. </param>
		/// <returns></returns>
		protected sealed override double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud)
		{

			if (isDud)
			{
				return null;
			}
			if (qualifiedPatch == null)
			{
				throw new ArgumentNullException();
			}
			int iZoneNumber = qualifiedPatch.ZoneNumber;
			CIELABCOORD tLabMeasuredLAB = qualifiedPatch.MeasuredColorData.GetLab();
			// Layout is {deltaE, L, a, b}; every other override in this class relies on these four
			// indices.
			double[] results = new double[] { CalculateDeltaE(tLabMeasuredLAB, iZoneNumber), tLabMeasuredLAB.L, tLabMeasuredLAB.a, tLabMeasuredLAB.b };
			// Saved per instance and read later by SetProcessedValues, so it holds the calibration
			// space of the last patch calculated.
			_currentCalSpaceType = qualifiedPatch.MeasuredColorData.GetCalibrationSpaceType();
			return results;
		}

		public override ArrayList CalculateFilteredPatches(bool bProcessRemaining)
		{
			ArrayList result = new ArrayList();
			result = base.CalculateFilteredPatches(bProcessRemaining);
			// The verbal color comes from every non-dud patch gathered by FilterZone and is
			// applied only to calculated attributes.
			if (result == null) return null;
			string verbalColor = m_VerbalColorCalculator.GetVerbalColor();
			foreach (NullAttribute attribute in result)
			{
				if (attribute is CalculatedAttribute)
				{
					((CalculatedAttribute)attribute).SetVerbalColor(verbalColor);
				}
			}
			return result;
		}

		public override double[] CalculateDifference(double[] darrValues, TarTol tarTol, int iZoneNum)
		{
			double[] darrDiffVal = base.CalculateDifference(darrValues, tarTol, iZoneNum);
			// Overwrites the pass-through values from the base with the differences from the L, a
			// and b targets. For example, a measured L of 52 against a target of 50 gives 2.
			darrDiffVal[1] = darrValues[1] - m_tarTolsLAB[0].GetTarget(iZoneNum, m_measCondition);
			darrDiffVal[2] = darrValues[2] - m_tarTolsLAB[1].GetTarget(iZoneNum, m_measCondition);
			darrDiffVal[3] = darrValues[3] - m_tarTolsLAB[2].GetTarget(iZoneNum, m_measCondition);
			return darrDiffVal;
		}

		public override EToleranceStatus[] EvaluateToleranceStatus(double[] dDiffVal, TarTol tarTol, int iZone)
		{
			EToleranceStatus[] statuses = new EToleranceStatus[4];
			// Index 0 is graded against the deltaE tolerance and indexes 1 to 3 against the L, a
			// and b tolerances.
			statuses[0] = base.EvaluateToleranceStatus(dDiffVal, tarTol, iZone)[0];
			statuses[1] = base.EvaluateToleranceStatus(new[] { dDiffVal[1] }, m_tarTolsLAB[0], iZone)[0];
			statuses[2] = base.EvaluateToleranceStatus(new[] { dDiffVal[2] }, m_tarTolsLAB[1], iZone)[0];
			statuses[3] = base.EvaluateToleranceStatus(new[] { dDiffVal[3] }, m_tarTolsLAB[2], iZone)[0];
			return statuses;
		}

		public override void FilterZone(MeasuredColorBarSegment[] zone, TPatchSignature tPatchSignature)
		{
			// The verbal color accumulator is reset on every call, so it reflects only the zone
			// data passed in this time.
			m_VerbalColorCalculator.Clear();

			foreach (MeasuredColorBarSegment tSegMeas in zone)
			{
				if (tSegMeas != null)
				{
					foreach (PatchMeasured tPatchMeas in tSegMeas)
					{
						if (tPatchMeas.GetTPatchSignature().Equals(tPatchSignature))
						{
							if (!m_arrQualifiedPatches.Contains(tPatchMeas))
							{
								m_arrQualifiedPatches.Add(tPatchMeas);
							}
							if (!tPatchMeas.IsDud)
							{
								m_VerbalColorCalculator.AddMeasuredColorDataForPatch(tPatchMeas.MeasuredColorData);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Expects dActualValues and dDifferenceValues laid out as {deltaE, L, a, b}. All the L, a,
		/// b and deltaE rows take their color from the primary status eStatuses[0].
		/// </summary>
		public override void SetProcessedValues(double[] dActualValues, double[] dDifferenceValues, EToleranceStatus[] eStatuses,
			int iZoneNumber, TarTol tarTol)
		{
		    double target0 = m_tarTolsLAB[0].GetTarget(iZoneNumber, m_measCondition);
		    double target1 = m_tarTolsLAB[1].GetTarget(iZoneNumber, m_measCondition);
		    double target2 = m_tarTolsLAB[2].GetTarget(iZoneNumber, m_measCondition);
		    double actual0 = dActualValues[1];
		    double actual1 = dActualValues[2];
		    double actual2 = dActualValues[3];
		    InfoDataRow LRow = new InfoDataRow(target0, actual0, dDifferenceValues[1], EToleranceStatusToColorHelper.GetColorFor(eStatuses[0]));
		    InfoDataRow aRow = new InfoDataRow(target1, actual1, dDifferenceValues[2], EToleranceStatusToColorHelper.GetColorFor(eStatuses[0]));
		    InfoDataRow bRow = new InfoDataRow(target2, actual2, dDifferenceValues[3], EToleranceStatusToColorHelper.GetColorFor(eStatuses[0]));
		    // The displayed deltaE difference is absolute, so it is never negative.
		    InfoDataRow deRow = new InfoDataRow(tarTol.GetTarget(iZoneNumber, m_measCondition), dActualValues[0], Math.Abs(dDifferenceValues[0]), EToleranceStatusToColorHelper.GetColorFor(eStatuses[0]));
		    CIELABCOORD actualLab = new CIELABCOORD(actual0, actual1, actual2);
		    CIELABCOORD tarLab = new CIELABCOORD(target0, target1, target2);
		    CIELCHCOORD actLch = ColorLib.CIELabToCIELCh(ref actualLab);
		    CIELCHCOORD tarLch = ColorLib.CIELabToCIELCh(ref tarLab);
		    // C and h are rounded before they are subtracted, so the difference shown matches the
		    // rounded values. C and h are display-only and carry DONTCARE status.
		    double targetCRounded = MathEx.Round(tarLch.C, ATSIIConstants.NUM_SIG_DIGITS);
		    double actualCRounded = MathEx.Round(actLch.C, ATSIIConstants.NUM_SIG_DIGITS);
		    InfoDataRow cRow = new InfoDataRow(targetCRounded, actualCRounded, actualCRounded - targetCRounded, EToleranceStatusToColorHelper.GetColorFor(EToleranceStatus.DONTCARE));
		    double targetHRounded = MathEx.Round(tarLch.h, ATSIIConstants.NUM_SIG_DIGITS);
		    double actualHRounded = MathEx.Round(actLch.h, ATSIIConstants.NUM_SIG_DIGITS);
		    // Uses the signed shortest difference around the hue circle, so for example an actual
		    // of 5 against a target of 355 shows 10 rather than -350.
		    InfoDataRow hRow = new InfoDataRow(targetHRounded, actualHRounded, MathEx.FindSmallestCircleDifferenceSigned(actualHRounded, targetHRounded), EToleranceStatusToColorHelper.GetColorFor(EToleranceStatus.DONTCARE));
		    InfoDataTable dataTable = new InfoDataTable(LRow, aRow, bRow, cRow, hRow, deRow, _currentCalSpaceType);
			m_deCollector.AddValue(iZoneNumber, dataTable, tarTol);
		}
        
		/// <summary>
		/// There is no Spot only Process DE Family and there are four members of the DE family, 
		/// CIE, CMC, DIN, and ADE.  
		/// The main attribute is calculated here against the L, a, b targets of the zone;
		/// each member supplies its own difference formula through CalculateImpl().
		/// </summary>
		public virtual double CalculateDeltaE(CIELABCOORD tLabMeasuredLAB, int iZoneNumber)
		{
			CIELABCOORD labTarget = new CIELABCOORD(m_tarTolsLAB[0].GetTarget(iZoneNumber, m_measCondition), m_tarTolsLAB[1].GetTarget(iZoneNumber, m_measCondition), m_tarTolsLAB[2].GetTarget(iZoneNumber, m_measCondition));
			return CalculateImpl(tLabMeasuredLAB, labTarget);
		}
        private ECalSpaceType _currentCalSpaceType;
		/// <summary>
		/// Implements the color difference calculation.
		/// </summary>
		/// <param name="tLabMeasuredLAB">Patch measured.</param>
		/// <param name="tLabStandard">Target.</param>
		/// <returns>Amount of difference.</returns>
		protected abstract double CalculateImpl(CIELABCOORD tLabMeasuredLAB, CIELABCOORD tLabStandard);
	}
}
