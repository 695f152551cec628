// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnPageUp, written from this program's calls: a ScalableButton
// that differs from it only in look (an arrow up when it has no picture and no text).
namespace AlraLio.UI.Scalable.Control
{
    public class BtnPageUp : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u25B2"; }
        }
    }
}
