// Replacement for the maker's SPB.SmoothProgressBar, written from this program's calls: the
// direction a score bar fills in (ScalableSPB.Direction).
namespace SPB
{
    public static class SmoothProgressBar
    {
        public enum Direct
        {
            right = 0,
            left = 1,
        }
    }
}
