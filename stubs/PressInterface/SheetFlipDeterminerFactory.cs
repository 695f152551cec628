// Replacement for the maker's PressInterface.SheetFlipDeterminerFactory, written from this program's calls.
using ATSIICore.Jobs;
using ATSIICore.Util;

namespace PressInterface
{
    /// <summary>
    /// Makes the SheetFlipDeterminer of a side, with the device's default for perfected presses.
    /// </summary>
    public class SheetFlipDeterminerFactory
    {
        public virtual SheetFlipDeterminer Create(EColorbarLocation eColorbarLocation, EPressType ePressType, bool bIsSheetFront,
                                                  PressToolOptionsFromIniFile pressToolOptions, bool bIsBelrero, bool bIsCapricorn)
        {
            return new SheetFlipDeterminer(eColorbarLocation, ePressType, bIsSheetFront,
                                           SheetFlipDeterminer.FlipZonesOnPerfectingDefaultSetting(bIsCapricorn, bIsBelrero),
                                           pressToolOptions);
        }
    }
}
