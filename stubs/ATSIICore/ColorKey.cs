// Replacement for the maker's ATSIICore.ColorKey, written from this program's calls.
namespace ATSIICore
{
    /// <summary>Names a colour: its name and the colour group (library) it belongs to.</summary>
    public class ColorKey
    {
        public ColorKey(string strColorName, string strGroupName)
        {
            ColorName = strColorName;
            GroupName = strGroupName;
        }

        public string ColorName { get; set; }

        public string GroupName { get; set; }

        public override bool Equals(object obj)
        {
            ColorKey other = obj as ColorKey;
            return other != null && other.ColorName == ColorName && other.GroupName == GroupName;
        }

        public override int GetHashCode()
        {
            return (ColorName ?? "").GetHashCode() ^ (GroupName ?? "").GetHashCode() * 31;
        }

        public override string ToString()
        {
            return ColorName;
        }
    }
}
