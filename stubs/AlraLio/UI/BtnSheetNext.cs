// Replacement for the maker's AlraLio.UI.BtnSheetNext, written from this program's calls: a ScalableButton
// that differs from it only in look (an arrow right when it has no picture and no text).
namespace AlraLio.UI
{
    public class BtnSheetNext : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u25B6"; }
        }
    }
}
