// Replacement for the maker's ATSIICore.UI.ColorBars.PnlGripperTailCapricorn, written from this program's calls: the colour bar's edge on the sheet, for the Capricorn instrument.
namespace ATSIICore.UI.ColorBars
{
    public class PnlGripperTailCapricorn : GripperTailPanel
    {
        public PnlGripperTailCapricorn()
            : base(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color Bar Location"))
        {
        }
    }
}
