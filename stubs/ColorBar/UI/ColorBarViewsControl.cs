// P7: a replacement for the maker's type, written from this program's calls (skeleton; P7 fills it in).
namespace ColorBar.UI
{
    public class ColorBarViewsControl : System.Windows.Forms.UserControl
    {
        public class BarShiftedEventHandheld
        {
        }
        public enum EBarDirection
        {
            EDir_Left,
            EDir_Right,
        }
        public delegate void FullViewSelectedEventHandler();
        public delegate void PatchSelectedEventHandler();
    }
}
