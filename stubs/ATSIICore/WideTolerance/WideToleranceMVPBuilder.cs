// Replacement for the maker's ATSIICore.WideTolerance.WideToleranceMVPBuilder, written from this program's calls.
namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// Ties a wide tolerance panel to a factor: the panel shows the factor, and each value the
    /// user enters is written back to it.
    /// </summary>
    public class WideToleranceMVPBuilder : IWideToleranceMVPBuilder
    {
        public virtual void BuildWideToleranceMVP(IWideToleranceView view, IWideToleranceFactor factor)
        {
            view.SetValue(factor.GetWideTolerance());
            view.ValueUpdated += delegate { factor.SetWideTolerance(view.GetValue()); };
        }
    }
}
