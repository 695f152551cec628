/*
 * Base behaviour for one ink attribute measured across color bar zones. FilterZone queues each
 * patch whose signature matches into m_arrQualifiedPatches, and CalculateFilteredPatches must run
 * afterwards to turn that queue into one attribute per patch and empty it. A dud patch becomes a
 * NullAttribute; any other patch becomes a CalculatedAttribute holding the array from the abstract
 * Calculate. CalculateDifference and EvaluateToleranceStatus then compare those values with the
 * TarTol target and tolerances for the trait's measurement condition.
 */
using System;
using System.Collections;
using System.Resources;
using ATSIICore;
using ATSIICore.TargetTolerance;
using ATSIICore.Util;
using ColorBar;
using AlraLio.ColorEnumerations;

namespace ATSII.ZoneCalculationEngine.AttributeTraits
{
	/// <summary>
	/// AttributeTrait class holds information about target, tolerances, and other data used to calculate and evaluate
	/// a particular attribute. The interface provides basic behavior for all ink attributes.
	/// </summary>
	public abstract class AttributeTrait : IPrimaryToleranceStatusDeterminer
	{
		/// <summary>
		/// Passed to every TarTol lookup, so targets and tolerances are read for the condition this
		/// trait was built with.
		/// </summary>
		protected readonly DeviceMeasurementCondition m_measCondition;
        protected const double AUTO_RANGE = -1;

		/// <summary>
		/// Static, so one ResourceManager and one name cache serve every instance of every
		/// subclass.
		/// </summary>
		private static ResourceManager m_RM;
		private static Hashtable m_mapAttrNames;

		/// <summary>
		/// Array of qualified patches from the same segment, needed for CTV type of attributes.
		/// </summary>
		protected ArrayList m_arrQualifiedPatches = new ArrayList();
		/// <summary>
		/// Set only by the full constructor; the parameterless one leaves this and
		/// m_toleranceStatusEvaluator null.
		/// </summary>
		protected ColorCalculator m_ColorCalculator;

		protected ColorBar.EPatchType m_ePatchType;
		protected string m_strInkUniqueName;
		protected EDensityStatus m_eDensityStatus;
		protected EIllumObs m_eIlluminantObserver;

		protected EAttributeType m_Type;

		/// <summary>
		/// Element 0 of the returned array is the main value that CalculateDifference subtracts the
		/// zone target from. The base CalculateFilteredPatches still calls this for duds, with
		/// isDud true, but discards the result.
		/// </summary>
		protected abstract double[] Calculate(PatchMeasured qualifiedPatch, bool bAllElementsAdded, bool isDud);

	    private readonly ToleranceStatusEvaluator m_toleranceStatusEvaluator;

		protected AttributeTrait(EPatchType ePatchType, EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver, DeviceMeasurementCondition measCond)
		{
			m_measCondition = measCond;

			// Load up the resource Strings
			if (m_RM == null || m_mapAttrNames == null)
			{
				// Created once, by the first instance constructed. The resources are read from the
				// assembly of that instance's concrete type.
				m_mapAttrNames = new Hashtable();
				m_RM = new ResourceManager("ATSII.Strings", GetType().Assembly);
			}

			Init(ePatchType, eDensityStatus, eIlluminantObserver);

			m_ColorCalculator = new ColorCalculator();
            m_toleranceStatusEvaluator = new ToleranceStatusEvaluator();
		}

		protected AttributeTrait()
		{
		}

		private void Init(EPatchType ePatchType, EDensityStatus eDensityStatus, EIllumObs eIlluminantObserver)
		{
			m_ePatchType = ePatchType;
			m_eDensityStatus = eDensityStatus;
			m_eIlluminantObserver = eIlluminantObserver;
		}

		public virtual EAttributeType Type
		{
			get { return m_Type; }
		}

		public DeviceMeasurementCondition MeasurementCondition
		{
			get { return m_measCondition; }
		}

		public ColorBar.EPatchType PatchType
		{
			get { return m_ePatchType; }
		}

        /// <summary>
        /// The status at index 0 counts as primary by default; an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual EToleranceStatus GetPrimaryToleranceStatus(EToleranceStatus[] toleranceStatuses)
        {
            return toleranceStatuses[0];
        }

		public virtual EToleranceStatus[] EvaluateToleranceStatus(double[] dDiffVal, TarTol tarTol, int iZone)
		{
			return EvaluateToleranceStatus(dDiffVal, 
				tarTol.GetControlToleranceMax(m_measCondition), 
				tarTol.GetControlToleranceMin(m_measCondition),
				tarTol.GetActionToleranceMax(m_measCondition), 
				tarTol.GetActionToleranceMin(m_measCondition));
		}

		/// <summary>
		/// Only dDiffVal[0] is judged, so the result has one element and any further differences
		/// are ignored here.
		/// </summary>
		protected virtual EToleranceStatus[] EvaluateToleranceStatus(double[] dDiffVal, double dControlMax, double dControlMin,
			double dActionMax, double dActionMin)
		{
			var toleranceStatus = EvaluateToleranceStatus(dDiffVal[0], dControlMax, dControlMin, dActionMax, dActionMin);
            return new[] { toleranceStatus };
		}

        protected EToleranceStatus EvaluateToleranceStatus(double dDiffVal, double dControlMax, double dControlMin,
			double dActionMax, double dActionMin)
		{
            return m_toleranceStatusEvaluator.EvaluateToleranceStatus(dDiffVal, dControlMax, dControlMin, dActionMax, dActionMin);
		}

		protected virtual string GetAttributeNameKey()
		{
			return ATSIICore.Help.ResourceBundleEAttributeType.GetNameKey(this.m_Type);
		}

        /// <summary>
        /// returns a string version of the class.
        /// Can be used anyway most desire. The main use is to distinguish between different objects of this class.
        /// </summary>
        public override string ToString()
        {
            // The localized name is fetched on first use and cached by name key.
            // ResourceManager.GetString gives null for a missing key, and that null is cached as
            // well.
            if (!m_mapAttrNames.ContainsKey(GetAttributeNameKey()))
            {
                m_mapAttrNames.Add(GetAttributeNameKey(), m_RM.GetString(GetAttributeNameKey()));
            }
            return (string)m_mapAttrNames[GetAttributeNameKey()];
		}

		protected virtual double CalculateDensityNoMinusPaper(ColorData colorData, EDensityResponse eDensityResponse)
		{
			// ColorData.GetNull() is passed as the paper argument, in contrast to the derived
			// traits that pass measured paper data.
			ColorData paper = ((ColorData)ColorData.GetNull());
			return m_ColorCalculator.GetDensity(colorData, paper, eDensityResponse);
		}

		protected virtual double CalculateDensityNoMinusPaper(ColorData colorData, int wavelength)
		{
			ColorData paper = ((ColorData)ColorData.GetNull());
			return m_ColorCalculator.GetDensity(colorData, paper, wavelength);
		}
        
		public virtual ArrayList CalculateFilteredPatches(bool bProcessRemaining)
		{
			ArrayList results = new ArrayList();
			// Example: queued patches for zones 1, 2 and 3, with zone 2 a dud, give
			// [Calculated(1), Null(2), Calculated(3)] in queue order.
			foreach (PatchMeasured tPatchMeas in m_arrQualifiedPatches)
			{
				if (tPatchMeas.IsDud)
				{
					Calculate(tPatchMeas, bProcessRemaining, true);
					NullAttribute tar = new NullAttribute(tPatchMeas.ZoneNumber);
					results.Add(tar);
				}
				else
				{
					CalculatedAttribute tar = new CalculatedAttribute(tPatchMeas.ZoneNumber);
					tar.AddValues(Calculate(tPatchMeas, bProcessRemaining, false), null);
					results.Add(tar);
				}
			}

			// The queue is emptied whatever bProcessRemaining is, and an empty run returns null
			// rather than an empty list.
			m_arrQualifiedPatches.Clear();
			return results.Count == 0 ? null : results;
		}

		public virtual void FilterZone(MeasuredColorBarSegment[] zone, TPatchSignature tPatchSignature)
		{
			foreach (MeasuredColorBarSegment tSegMeas in zone)
			{
				if (tSegMeas != null)
				{
					foreach (PatchMeasured tPatchMeas in tSegMeas)
					{
						if (tPatchMeas.GetTPatchSignature().Equals(tPatchSignature))
						{
							// The Contains check keeps a patch from being queued twice when the
							// same zone is filtered again before the queue is consumed.
							if (!m_arrQualifiedPatches.Contains(tPatchMeas))
							{
								m_arrQualifiedPatches.Add(tPatchMeas);
							}
						}
					}
				}
			}
		}

		public virtual double[] CalculateDifference(double[] darrValues, TarTol tarTol, int iZoneNum)
		{
			if (darrValues == null)
			{
				throw new ArgumentNullException("darrValues");
			}
			if (tarTol == null)
			{
				throw new ArgumentNullException("tarTol");
			}
			// Only element 0 is compared with the zone target; the others pass through unchanged.
			// Example: values {1.45, 0.20} with target 1.40 give {0.05, 0.20}.
			double[] darrDiffVal = new double[darrValues.Length];
			for (int i = 0; i < darrValues.Length; i++)
			{
				if (i == 0) //targets, we just subtract from target--calculate gets overridden for color
				{
					darrDiffVal[i] = darrValues[i] - tarTol.GetTarget(iZoneNum, m_measCondition);
				}
				else
				{
					darrDiffVal[i] = darrValues[i];
				}
			}
			return darrDiffVal;
		}

		public virtual void ReInitValues()
		{
            m_arrQualifiedPatches.Clear();
		}

		public virtual void SetProcessedValues(double[] dActualValues, double[] dDifferenceValues, EToleranceStatus[] eStatuses, int iZoneNumber, TarTol tarTol)
		{

		}
	}
}
