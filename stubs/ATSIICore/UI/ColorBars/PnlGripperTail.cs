// Replacement for the maker's ATSIICore.UI.ColorBars.PnlGripperTail, written from this program's calls: the colour bar's edge on the sheet.
namespace ATSIICore.UI.ColorBars
{
    public class PnlGripperTail : GripperTailPanel
    {
        public PnlGripperTail()
            : base(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color Bar Location"))
        {
        }
    }
}
