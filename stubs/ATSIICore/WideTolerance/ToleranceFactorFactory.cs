// Replacement for the maker's ATSIICore.WideTolerance.ToleranceFactorFactory, written from this program's calls.
using ATSIICore.TargetTolerance;

namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// Makes a free-standing factor, which the targets dialog edits before it is copied to the job.
    /// </summary>
    public class ToleranceFactorFactory : IToleranceFactorFactory
    {
        public virtual IWideToleranceFactor CreateToleranceFactor(double dWideTolerance)
        {
            return new ToleranceFactor(dWideTolerance);
        }
    }
}
