using System;
using ATSIICore.TargetTolerance;
using ATSIICore;
using ATSIICore.Util;
using AlraLio.ColorEnumerations;

namespace ATSII.Graphs
{
    /// <summary>
    /// Graph model for dot gain that handles the relationship between target dot gains and solid targets.
    /// </summary>
    public class GraphModelDotGain : GraphModel
    {
        private string m_strDifferenceCalculation;
        private int m_iTint;
        readonly ColorCalculator m_colorCalc;

        /// <summary>
        /// iTint is the tint percent used to convert a density target into a dot gain figure; zero
        /// is allowed.
        /// </summary>
        public GraphModelDotGain(TarTol tarTol, string strCalculation, int iNumberZones, EGraphMode eGraphMode,  string strDifferenceCalculation, int iTint, DeviceMeasurementCondition measCond)
            : base(tarTol, strCalculation, iNumberZones, eGraphMode, measCond)
        {
            if (strDifferenceCalculation == null) throw new ArgumentNullException("strDifferenceCalculation");
            if (iTint < 0) throw new ArgumentException("iTint");

			m_colorCalc = new ColorCalculator();
            m_strDifferenceCalculation = strDifferenceCalculation;
            m_iTint = iTint;
        }

        public override string Calculation
        {
            get { string strRetVal;

			// Reads the base mode because this class's GraphMode getter always reports Actual.
			if (base.GraphMode == EGraphMode.Actual)
                strRetVal = base.Calculation;
            else
                strRetVal = m_strDifferenceCalculation;

            return strRetVal; }
        }

        /// <summary>
        /// Always reports Actual so shared code plots dValues, while the set still records the real
        /// mode in the base.
        /// </summary>
        public override EGraphMode GraphMode
        {
			get { return EGraphMode.Actual; }
            set
            {
                base.GraphMode = value;
            }
        }

        /// <summary>
        /// Allows the derived class to create the target string using any special formatting rules (such as for
        /// dot gain or apparent gain).
        /// </summary>
        /// <param name="dTarget"></param>
        /// <returns></returns>
        protected override string GetTargetLine(double dTarget)
        {
            string strRetVal;

            // In difference mode the density target is shown as the dot gain it yields at the tint
            // percent.
            if (base.GraphMode == EGraphMode.Actual)
                strRetVal= base.GetTargetLine(dTarget);
            else
				strRetVal = AlraLio.Utility.Format.FormatDoubleString(m_colorCalc.GetDotGain(dTarget, m_iTint));

            return strRetVal;
        }

		protected override double GetDifferenceTarget(int iZoneOneBase)
        {
			// Converts the zone's density target to dot gain so the difference plot has a matching
			// target.
			return m_colorCalc.GetDotGain(GetActualTarget(iZoneOneBase), m_iTint);
        }
    }
}
