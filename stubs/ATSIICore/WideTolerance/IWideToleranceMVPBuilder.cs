// Replacement for the maker's ATSIICore.WideTolerance.IWideToleranceMVPBuilder, written from this program's calls.
namespace ATSIICore.WideTolerance
{
    public interface IWideToleranceMVPBuilder
    {
        void BuildWideToleranceMVP(IWideToleranceView view, IWideToleranceFactor factor);
    }
}
