// Replacement for the maker's ColorBar.MeasuredPatchComparerByPatchNumber, written from this program's calls.
using System.Collections;

namespace ColorBar
{
    /// <summary>
    /// Orders measured patches by their patch number along the bar.
    /// </summary>
    public class MeasuredPatchComparerByPatchNumber : IComparer
    {
        public int Compare(object x, object y)
        {
            var a = x as PatchMeasured;
            var b = y as PatchMeasured;
            if (a == null || b == null)
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            return a.PatchNumber.CompareTo(b.PatchNumber);
        }
    }
}
