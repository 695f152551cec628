// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnHelp, written from this program's calls: a ScalableButton
// that differs from it only in look (a question mark when it has no picture and no text).
namespace AlraLio.UI.Scalable.Control
{
    public class BtnHelp : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "?"; }
        }
    }
}
