// Replacement for the maker's ATSIICore.WideTolerance.IWideToleranceFactor, written from this program's calls.
namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// The factor tolerances are widened by while a side runs in wide tolerance mode.
    /// </summary>
    public interface IWideToleranceFactor
    {
        double GetWideTolerance();
        void SetWideTolerance(double dWideTolerance);
    }
}
