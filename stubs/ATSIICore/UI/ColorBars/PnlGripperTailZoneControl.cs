// Replacement for the maker's ATSIICore.UI.ColorBars.PnlGripperTailZoneControl, written from this program's calls: the colour bar's edge on the sheet, for ZoneControl.
namespace ATSIICore.UI.ColorBars
{
    public class PnlGripperTailZoneControl : GripperTailPanel
    {
        public PnlGripperTailZoneControl()
            : base(AlraLio.ATS.Localization.ResourceBundlePressTool.GetResourceBundlePressTool().GetString("Color Bar Location"))
        {
        }
    }
}
