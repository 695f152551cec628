// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnSwap, written from this program's calls: a ScalableButton
// that differs from it only in look (two opposite arrows when it has no picture and no text).
namespace AlraLio.UI.Scalable.Control
{
    public class BtnSwap : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u21C4"; }
        }
    }
}
