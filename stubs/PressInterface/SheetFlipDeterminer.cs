// Replacement for the maker's PressInterface.SheetFlipDeterminer, written from this program's calls.
using ATSIICore.Jobs;
using ATSIICore.Util;

namespace PressInterface
{
    /// <summary>
    /// Works out whether positions measured along a colour bar run against the press's own
    /// direction, so that they must be read from the far end of the sheet. A bar at the tail of the
    /// sheet is measured with the sheet turned round (Top is the gripper edge, EColorbarLocation);
    /// the back side of a perfected press is turned once more where zones flip on perfecting.
    /// </summary>
    public class SheetFlipDeterminer
    {
        private readonly bool m_bFlipped;

        protected SheetFlipDeterminer()
        {
        }

        public SheetFlipDeterminer(EColorbarLocation eColorbarLocation, EPressType ePressType, bool bIsSheetFront,
                                   bool bZonesFlipOnPerfecting, PressToolOptionsFromIniFile pressToolOptions)
        {
            bool bBarAtTail = eColorbarLocation == EColorbarLocation.Tail;
            bool bBackTurned = !bIsSheetFront && Press.IsPerfectedPress(ePressType) && bZonesFlipOnPerfecting;
            m_bFlipped = bBarAtTail ^ bBackTurned;
        }

        /// <summary>
        /// Whether the zones of the back side of a perfected press run the other way round by
        /// default: they do, except on the Capricorn and Belrero devices, which measure both sides
        /// in the press's own direction.
        /// </summary>
        public static bool FlipZonesOnPerfectingDefaultSetting(bool bIsCapricorn, bool bIsBelrero)
        {
            return !bIsCapricorn && !bIsBelrero;
        }

        /// <summary>
        /// True when measured positions are to be read from the far end of the sheet.
        /// </summary>
        public virtual bool IsSheetFlipped()
        {
            return m_bFlipped;
        }
    }
}
