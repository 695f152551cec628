// Replacement for the maker's ATSIICore.WideTolerance.IWideToleranceView, written from this program's calls.
using AlraLio.Utility;

namespace ATSIICore.WideTolerance
{
    /// <summary>
    /// The panel that shows and edits one side's wide tolerance factor.
    /// </summary>
    public interface IWideToleranceView
    {
        bool Visible { get; set; }
        event GenericEventHandler ValueUpdated;
        void SetWideToleranceLabelBasedOnBackAndFront(string strFrontOrBack);
        void SetValue(double d);
        double GetValue();
    }
}
