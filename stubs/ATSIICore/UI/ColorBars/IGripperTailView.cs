// Replacement for the maker's ATSIICore.UI.ColorBars.IGripperTailView, written from this program's calls.
using ATSIICore.Jobs;

namespace ATSIICore.UI.ColorBars
{
    /// <summary>Where on the sheet the colour bar is printed (gripper or tail edge), and the press's last key.</summary>
    public interface IGripperTailView
    {
        string MaximumKey { get; set; }

        void SetColorbarLocation(EColorbarLocation colorbarLocation);
    }
}
