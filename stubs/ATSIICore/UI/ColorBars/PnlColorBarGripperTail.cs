// Replacement for the maker's ATSIICore.UI.ColorBars.PnlColorBarGripperTail, written from this program's calls: the colour bar's edge on the sheet (colour bar dialog).
namespace ATSIICore.UI.ColorBars
{
    public class PnlColorBarGripperTail : GripperTailPanel
    {
        public PnlColorBarGripperTail()
            : base(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color Bar Location"))
        {
        }
    }
}
