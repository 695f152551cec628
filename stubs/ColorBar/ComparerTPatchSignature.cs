// Replacement for the maker's ColorBar.ComparerTPatchSignature, written from this program's calls.
using System.Collections;

namespace ColorBar
{
    /// <summary>
    /// Orders patch signatures by kind (solid inks first, then tints, overprints, paper ...), then
    /// by ink wells and then by tint percents, slot by slot.
    /// </summary>
    public class ComparerTPatchSignature : IComparer
    {
        public int Compare(object x, object y)
        {
            var a = x as TPatchSignature;
            var b = y as TPatchSignature;
            if (a == null || b == null)
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);

            int result = Rank(a.PatchType).CompareTo(Rank(b.PatchType));
            if (result == 0) result = a.IInkWell1.CompareTo(b.IInkWell1);
            if (result == 0) result = a.IInkWell2.CompareTo(b.IInkWell2);
            if (result == 0) result = a.IInkWell3.CompareTo(b.IInkWell3);
            if (result == 0) result = a.ITintPercent1.CompareTo(b.ITintPercent1);
            if (result == 0) result = a.ITintPercent2.CompareTo(b.ITintPercent2);
            if (result == 0) result = a.ITintPercent3.CompareTo(b.ITintPercent3);
            return result;
        }

        // Kinds with one spelling only (value -1 and 10 on) come after the ink, paper and grey kinds.
        private static int Rank(EPatchType ePatchType)
        {
            int value = (int)ePatchType;
            return value < 0 ? int.MaxValue : value;
        }
    }
}
