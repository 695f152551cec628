using System;
using AlraLio.ColorEnumerations;
using System.Text;
using ATSIICore.TargetTolerance;
using ATSIICore;

namespace ATSII.Graphs
{
    /// <summary>
    /// Provides data for <see cref="Graph"/>.
    /// </summary>
    public class GraphModel
    {
        protected TarTol m_tarTol;
        TGraphValue[] m_arrValues;
		private EGraphMode m_eGraphMode;
        readonly string m_strCalculation;
        protected readonly DeviceMeasurementCondition _measCond;

        /// <summary>
        /// ctor
        /// </summary>
		/// <param name="tarTol">the target/tolerances</param>
        /// <param name="strCalculation">string calculation, i.e. "Delta E*ab:7 OR Density"</param>
        /// <param name="iNumberZones">The number of zones to create.</param>
		/// <param name="eGraphMode">Graph mode, i.e. "Measured mode: Actual or Difference"</param>
        /// <param name="measCond">Used to select the right side of the tolerance for PreWhite</param>
        public GraphModel(TarTol tarTol, string strCalculation, int iNumberZones, EGraphMode eGraphMode, DeviceMeasurementCondition measCond)
        {
            // All arguments are checked before any field is set, so a failed construction leaves
            // no partial model.
            if (tarTol == null) throw new ArgumentNullException("tarTol");
            if (strCalculation == null) throw new ArgumentNullException("strCalculation");
            if (iNumberZones < 1) throw new ArgumentException("iNumberZones");

            m_tarTol = tarTol;
            Zones = iNumberZones;
			GraphMode = eGraphMode;
            // "Dot Gain" is shown under the label "TVI"; every other calculation name passes
            // through unchanged.
            m_strCalculation = (strCalculation == "Dot Gain") ? "TVI" : strCalculation;
            _measCond = measCond;
        }

        /// <summary>
        /// Gets the target.
        /// </summary>
        /// <returns></returns>
        public virtual string GetTarget()
        {
            // Without a valid target for this measurement condition the display shows "--" rather
            // than a number.
            if (!m_tarTol.HasValidTarget(_measCond))
            {
                return "--";
            }
			
            // An OK-sheet run shows the localized "OK" text instead of a number.
            if (m_tarTol.RunningToOKSheet)
		    {
		        return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("OK");
		    }
		    else
		    {
		        return GetTargetLine(m_tarTol.GetRunningToNumbersTarget(_measCond));
		    }
        }


        /// <summary>
        /// Allows the derived class to create the target string using any special formatting rules (such as for
        /// dot gain or apparent gain).
        /// </summary>
        /// <param name="dTarget"></param>
        /// <returns></returns>
        protected virtual string GetTargetLine(double dTarget)
        {
            return AlraLio.Utility.Format.FormatDoubleString(dTarget);
        }

		/// <summary>
		/// Zone numbers here are one-based, while the indexer and GetDataForZone take zero-based
		/// indexes.
		/// </summary>
		public double GetCurrentTargetBasedOnMode(int iZoneOneBase)
		{
			if (GetRealGraphMode() == EGraphMode.Actual)
				return GetActualTarget(iZoneOneBase);
			else
				return GetDifferenceTarget(iZoneOneBase);
		}

		public double GetActualTarget(int iZoneOneBase)
		{
			return m_tarTol.GetTarget(iZoneOneBase, _measCond);
		}

        /// <summary>
        /// Gets the current target based soley on the current graph mode difference calculation (i.e. if you 
        /// were in ApparentGain mode, then you should get the apparent gain target that was originally passed in).  
        /// Tracks modified targets, but not run-to targets.
        /// </summary>
        /// <returns></returns>
		protected virtual double GetDifferenceTarget(int iZoneOneBase)
        {
            // The base model has no difference target, so difference mode draws against zero.
            return 0.0;
        }

        public virtual double ControlToleranceDelta { get { return m_tarTol.GetControlToleranceDelta(_measCond); } }
        public virtual double ActionToleranceDelta { get { return m_tarTol.GetActionToleranceDelta(_measCond); } }

        public virtual string Calculation { get { return m_strCalculation; } }


        /// <summary>
        /// Setting Zones replaces the value array, discarding all stored zone values; the new
        /// entries are default TGraphValue values.
        /// </summary>
        public int Zones
        {
            get { return m_arrValues.Length; }
            set
            {
                if (value < 1) throw new ArgumentException("value");

                m_arrValues = new TGraphValue[value];
            }
        }

		/// <summary>
		/// Derived models override this to pin the mode; GetRealGraphMode reads the stored field
		/// directly and ignores such overrides.
		/// </summary>
		public virtual EGraphMode GraphMode
		{
			get { return GetRealGraphMode(); }
			set { m_eGraphMode = value; }
		}

		private EGraphMode GetRealGraphMode()
		{ 
			return m_eGraphMode;
		}

		public virtual bool IsDifferentMode(EGraphMode graphMode)
		{
			if (graphMode == GetRealGraphMode())
				return false;
					
			return true;
		}

        /// <summary>
        /// Actual mode plots dValues, any other mode plots dDiffValues, decided by the stored mode
        /// rather than the GraphMode override.
        /// </summary>
        public virtual double[] GetValuesForMode(TGraphValue graphValue)
        {
			if (GetRealGraphMode() == EGraphMode.Actual)
				return graphValue.dValues;
			else
				return graphValue.dDiffValues;
        }

        /// <summary>
        /// Gets the values for the specified zone.
        /// </summary>
        /// <param name="iZoneIndex"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">If <paramref name="iZoneIndex"/> is invalid.</exception>
        public TGraphValue GetDataForZone(int iZoneIndex)
        {
            if (!IsValidZone(iZoneIndex)) throw new ArgumentException("iZoneIndex");

            return m_arrValues[iZoneIndex];
        }

        /// <summary>
        /// Gets or sets the actual values for the specified zone.
        /// </summary>
        /// <param name="iZoneIndex"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">If <paramref name="iZoneIndex"/> is invalid.</exception>
        public TGraphValue this[int iZoneIndex]
        {
            get
            {
                if (!IsValidZone(iZoneIndex)) throw new ArgumentException("iZoneIndex");

                return m_arrValues[iZoneIndex];
            }
            set
            {
                if (!IsValidZone(iZoneIndex)) throw new ArgumentException("iZoneIndex");

                m_arrValues[iZoneIndex] = value;
            }
        }

        /// <summary>
        /// Uses the overridable GraphMode, so the dot gain model always reports false here and the
        /// gray balance model always true.
        /// </summary>
        public bool DifferenceMode => GraphMode != EGraphMode.Actual;

        bool IsValidZone(int iZoneIndex)
        {
            return iZoneIndex >= 0 && iZoneIndex < Zones;
        }

        #region Properties maintained for backwards compability - DO NOT USE.

        /// <summary>
        /// Gets all values for all zones.
        /// </summary>
        /// <returns></returns>
        /// <remarks>Not portable outside of Target Editor.</remarks>
        public TGraphValue[] GetValuesForAllZones()
        {
            // Returns the live array, not a copy, so callers can change zone values without the
            // index checks.
            return m_arrValues;
        }

        #endregion
    }
}
