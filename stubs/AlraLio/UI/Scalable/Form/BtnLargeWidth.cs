// P1: a replacement for the maker's type, written from this program's calls (skeleton; P1 fills it in).
namespace AlraLio.UI.Scalable.Form
{
    public class BtnLargeWidth : AlraLio.UI.Scalable.Control.ScalableButton
    {
    }
}
