// Replacement for the maker's AlraLio.UI.TigerStudio.Buttons.BtnExit, written from this program's calls: a ScalableButton
// that differs from it only in look (a cross when it has no picture and no text).
namespace AlraLio.UI.TigerStudio.Buttons
{
    public class BtnExit : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u2715"; }
        }
    }
}
