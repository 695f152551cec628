/*
 * Gray-balance graph model locked to difference mode: the base gets the gray-balance
 * target/tolerance set, while an array of density sets supplies the tolerance deltas and the
 * indexed density target strings. GetDCh and GetMaxDCh summarize the CYAN reading across the
 * inherited zone array as a median and as a maximum. All strings go through the inherited
 * GetTargetLine formatting.
 */
using System;
using System.Collections;
using System.Text;
using ATSIICore.TargetTolerance;
using ATSIICore;
using AlraLio.ColorEnumerations;

namespace ATSII.Graphs
{
    public class GraphModelGrayBalance : GraphModel
    {
        readonly TarTol[] m_tarTolDensities;

        /// <summary>
        /// eGraphMode is ignored and the base always starts in Difference. tarTolDensities is
        /// stored without a null or length check, so later indexing needs enough entries.
        /// </summary>
        public GraphModelGrayBalance(TarTol tarTolGrayBalance, 
                                    TarTol[] tarTolDensities,
                                    string strCalculation,
                                    int iNumberZones,
                                    EGraphMode eGraphMode,
                                    DeviceMeasurementCondition measCond)
            : base(tarTolGrayBalance, strCalculation, iNumberZones, EGraphMode.Difference, measCond)
        {
            m_tarTolDensities = tarTolDensities;
        }

        /// <summary>
        /// Both accessors pin the mode to Difference, so setting Actual has no effect and base
        /// methods such as GetValuesForMode pick the difference values.
        /// </summary>
        public override EGraphMode GraphMode
        {
            get
            {
                return EGraphMode.Difference;
            }

            set
            {
                base.GraphMode = EGraphMode.Difference;
            }
        }

        /// <summary>
        /// Unlike the base version there is no valid-target check, and the target is asked of the
        /// base set for 1 rather than taken from the running-to-numbers target.
        /// </summary>
        public override string GetTarget()
        {
            if (m_tarTol.RunningToOKSheet)
            {
                return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("OK");
            }

            return GetTargetLine(m_tarTol.GetTarget(1, _measCond));
        }

        /// <summary>
        /// Both tolerance deltas come from the first density set, not from the gray-balance set
        /// held by the base.
        /// </summary>
        public override double ControlToleranceDelta
        {
            get
            { 
                return m_tarTolDensities[0].GetControlToleranceDelta(_measCond); 
            }
        }


        public override double ActionToleranceDelta
        {
            get
            {
                return m_tarTolDensities[0].GetActionToleranceDelta(_measCond);
            }
        }

        public string GetDensityTarget1()
        {
            return GetDensityTarget(0);
        }


        public string GetDensityTarget2()
        {
            return GetDensityTarget(1);
        }


        public string GetDensityTarget3()
        {
            return GetDensityTarget(2);
        }

        /// <summary>
        /// Takes the median of the CYAN slot of dValues over zones that are not bDud and have both
        /// value arrays. With readings 0.30, 0.10, 0.20 the sorted middle is 0.20; with 0.10, 0.20,
        /// 0.30, 0.40 the two middle values average to 0.25.
        /// </summary>
        public string GetDCh()
        {
            TGraphValue[] arrValues = GetValuesForAllZones();
            double dDCh = 0.0;
            ArrayList aList = new ArrayList();
            for (int i = 0; i < arrValues.Length; i++)
            {
                if (!arrValues[i].bDud && arrValues[i].dDiffValues != null && arrValues[i].dValues != null)
                {
                    aList.Add(arrValues[i].dValues[(int)EReading.CYAN]);
                }
            }

            if (aList.Count == 0)
            {
                return GetTargetLine(0.0);
            }

            aList.Sort();
            if (aList.Count % 2 != 0) // odd number
            {
                dDCh = (double)aList[aList.Count / 2];
            }
            else
            {
                dDCh = ((double)aList[aList.Count / 2] + (double)aList[(aList.Count / 2) - 1]) / 2;
            }

            return GetTargetLine(dDCh);
        }

        public string GetMaxDCh()
        {
            TGraphValue[] arrValues = GetValuesForAllZones();
            double dDCh = 0.0;
            
            for (int i = 0; i < arrValues.Length; i++)
            {
                if (!arrValues[i].bDud && arrValues[i].dDiffValues != null && arrValues[i].dValues != null)
                {
                    double cyanReading = arrValues[i].dValues[(int)EReading.CYAN];
                    // Starts from 0.0, so when no zone qualifies or every qualifying reading is
                    // negative the result is 0.0.
                    if (cyanReading > dDCh)
                    {
                        dDCh = cyanReading;
                    }
                }
            }

            return GetTargetLine(dDCh);
        }

        public string GetDensityTarget(int iTargetIndex)
        {
            if (m_tarTolDensities[iTargetIndex].RunningToOKSheet)
            {
                return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("OK");
            }
            else
            {
                return GetTargetLine(m_tarTolDensities[iTargetIndex].GetRunningToNumbersTarget(_measCond));
            }
        }
    }
}
