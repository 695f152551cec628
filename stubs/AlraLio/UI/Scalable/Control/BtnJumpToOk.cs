// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnJumpToOk, written from this program's
// calls: a ScalableButton that shows the number of the OK sheet it jumps to.
namespace AlraLio.UI.Scalable.Control
{
    public class BtnJumpToOk : ScalableButton
    {
        private int m_iOKSheetNumber = -1;

        /// <summary>Number of the OK sheet, shown on the button; -1 when there is none.</summary>
        public int OKSheetNumber
        {
            get { return m_iOKSheetNumber; }
            set
            {
                m_iOKSheetNumber = value;
                Invalidate();
            }
        }

        private protected override string Glyph
        {
            get { return m_iOKSheetNumber >= 0 ? "OK " + m_iOKSheetNumber : "OK"; }
        }
    }
}
