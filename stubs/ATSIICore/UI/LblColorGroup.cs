// Replacement for the maker's ATSIICore.UI.LblColorGroup, written from this program's calls: the label of a colour
// group heading or score in the job score form.
using AlraLio.UI.Scalable.Control;

namespace ATSIICore.UI
{
    public class LblColorGroup : ScalableLabel
    {
    }
}
