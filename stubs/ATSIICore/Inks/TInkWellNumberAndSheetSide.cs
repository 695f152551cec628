// Replacement for the maker's ATSIICore.Inks.TInkWellNumberAndSheetSide, written from this program's calls.
namespace ATSIICore.Inks
{
    /// <summary>An ink well number and the sheet side it is on (a key for colours waiting to be added).</summary>
    public class TInkWellNumberAndSheetSide
    {
        private readonly int m_iInkWellNumber;
        private readonly bool m_bIsFront;

        public TInkWellNumberAndSheetSide(int iInkWellNumber, bool bIsFront)
        {
            m_iInkWellNumber = iInkWellNumber;
            m_bIsFront = bIsFront;
        }

        public override bool Equals(object obj)
        {
            TInkWellNumberAndSheetSide other = obj as TInkWellNumberAndSheetSide;
            return other != null && other.m_iInkWellNumber == m_iInkWellNumber && other.m_bIsFront == m_bIsFront;
        }

        public override int GetHashCode()
        {
            return m_iInkWellNumber * 2 + (m_bIsFront ? 1 : 0);
        }
    }
}
