// Replacement for the maker's ATSIICore.UI.TargetDetailPanels.PnlTarTolData, written from this program's calls: the
// tabbed panel of the targets and tolerances dialog that holds the pages of the selected target's details.
using AlraLio.ColorContainer;
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI.TargetDetailPanels
{
    public class PnlTarTolData : ScalableTabbedPanel, ITabbedControl
    {
    }
}
