// Replacement for the maker's ATSIICore.PnlPressInkWellsUtility, written from this program's calls.
using AlraLio.ColorContainer;
using ATSIICore.Inks;

namespace ATSIICore
{
    /// <summary>
    /// Reads what the ink well panels show from the ink wells of the press's two sides: the inks
    /// of each side (by position), how many wells and the number of the first.
    /// </summary>
    public class PnlPressInkWellsUtility
    {
        private InkWellsInterface m_inkWellsTop;
        private InkWellsInterface m_inkWellsBottom;

        public PnlPressInkWellsUtility()
        {
        }

        public virtual void ParsePressAndInkWells(InkWellsInterface inkWellsTop, InkWellsInterface inkWellsBottom)
        {
            m_inkWellsTop = inkWellsTop;
            m_inkWellsBottom = inkWellsBottom;
        }

        public virtual InkWellsInterface InkWellInterfaceTop
        {
            get { return m_inkWellsTop; }
        }

        public virtual IColorContainer[] GetPressIColorContainerTop()
        {
            return GetColorContainers(m_inkWellsTop);
        }

        public virtual IColorContainer[] GetPressIColorContainerBottom()
        {
            return GetColorContainers(m_inkWellsBottom);
        }

        /// <summary>
        /// How many wells the side's panel shows: one ink container per well.
        /// </summary>
        public virtual int GetPressInkWellAmountTop()
        {
            return GetPressIColorContainerTop().Length;
        }

        public virtual int GetPressInkWellAmountBottom()
        {
            return GetPressIColorContainerBottom().Length;
        }

        public virtual int GetPressStartInkWellNumTop()
        {
            return m_inkWellsTop == null ? 1 : m_inkWellsTop.StartLocation;
        }

        public virtual int GetPressStartInkWellNumBottom()
        {
            return m_inkWellsBottom == null ? 0 : m_inkWellsBottom.StartLocation;
        }

        private static IColorContainer[] GetColorContainers(InkWellsInterface inkWells)
        {
            return inkWells == null ? new IColorContainer[0] : (IColorContainer[])inkWells.GetInkWellInks();
        }
    }
}
