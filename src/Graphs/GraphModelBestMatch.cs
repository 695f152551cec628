/*
 * Extends the graph model with a second target/tolerance set: the base class receives the
 * solid-ink-density set, while the extra best-match set drives the optimal-density text and the
 * OK-sheet flag. Output strings go through the inherited GetTargetLine formatting.
 */
using System.Text;
using ATSIICore;
using ATSIICore.TargetTolerance;
using AlraLio.ColorEnumerations;

namespace ATSII.Graphs
{
    public class GraphModelBestMatch : GraphModel
    {
        readonly TarTol _tarTolBestMatch;

        public GraphModelBestMatch(TarTol tarTolBestMatch, TarTol tarTolSolidInkDensity, string strCalculation,
            int iNumberZones, EGraphMode eGraphMode, DeviceMeasurementCondition measCond)
            : base(tarTolSolidInkDensity, strCalculation, iNumberZones, eGraphMode, measCond)
        {
            _tarTolBestMatch = tarTolBestMatch;
        }

        public bool HasBestMatchData()
        {
            bool hasValidTarget = _tarTolBestMatch.HasValidTarget(_measCond);

            return hasValidTarget;
        }

        public string GetBestMatchOptimalDensity()
        {
            if (!_tarTolBestMatch.HasValidTarget(_measCond))
            {
                return @"--";
            }

            // Checks the OK-sheet flag of the density set passed to the base, whereas IsOkSheet
            // reads the best-match set.
            if (m_tarTol.RunningToOKSheet)
            {
                return ResourceBundlePressTool.GetResourceBundlePressTool().GetString("OK");
            }
            
            return GetTargetLine(_tarTolBestMatch.GetRunningToNumbersTarget(_measCond));
        }

        public bool IsOkSheet()
        {
            return _tarTolBestMatch.RunningToOKSheet;
        }
    }
}
