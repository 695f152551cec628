// Replacement for the maker's ATSIICore.InkWellInfo, written from this program's calls.
namespace ATSIICore
{
    /// <summary>One ink well: its number and whether it is on the top (front) side.</summary>
    public class InkWellInfo
    {
        public InkWellInfo(int iIndex, bool bIsTop)
        {
            Index = iIndex;
            IsTop = bIsTop;
        }

        public int Index { get; private set; }

        public bool IsTop { get; private set; }

        public override bool Equals(object obj)
        {
            InkWellInfo other = obj as InkWellInfo;
            return other != null && other.Index == Index && other.IsTop == IsTop;
        }

        public override int GetHashCode()
        {
            return Index * 2 + (IsTop ? 1 : 0);
        }
    }
}
