// Replacement for the maker's ATSIICore.WideTolerance.IToleranceFactorFactory, written from this program's calls.
namespace ATSIICore.WideTolerance
{
    public interface IToleranceFactorFactory
    {
        IWideToleranceFactor CreateToleranceFactor(double dWideTolerance);
    }
}
