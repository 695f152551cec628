// Replacement for the maker's ProxyPort.mgTargetStatistics, written from this program's calls.
namespace ProxyPort
{
    /// <summary>
    /// The average and largest ΔE*ab between a profile's predictions and a chart's measurements.
    /// </summary>
    public class mgTargetStatistics
    {
        public mgTargetStatistics(double dDEavg, double dDEmax)
        {
            DEavg = dDEavg;
            DEmax = dDEmax;
        }

        public double DEavg { get; private set; }

        public double DEmax { get; private set; }
    }
}
