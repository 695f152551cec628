using ATSIICore.Inks;
using AlraLio.ColorBar;
using ColorBar;

namespace ATSII.ColorBars
{
    /// <summary>
    /// Shifts a colour bar's patches one ink well on across the press, through the shifter logic.
    /// </summary>
    public class ColorBarShifterDriver
    {
        private readonly ColorBarShifterLogic m_shifterLogic;

        public ColorBarShifterDriver(ColorBarShifterLogic shifterLogic)
        {
            m_shifterLogic = shifterLogic;
        }

        /// <summary>
        /// Lets mocks derive from this class.
        /// </summary>
        protected ColorBarShifterDriver()
        {
        }

        public virtual void ShiftColorBar(ColorBarDefinition cbDef, InkWellsInterface inkWells, int iNumOfInkWells)
        {
            m_shifterLogic.ShiftColorBar(cbDef, inkWells, iNumOfInkWells);
        }
    }
}
