// P1: a replacement for the maker's type, written from this program's calls (skeleton; P1 fills it in).
namespace AlraLio.UI.Scalable.Control
{
    public class ScalableTabbedPanel : System.Windows.Forms.Panel
    {
    }
}
