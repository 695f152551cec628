// Replacement for the maker's AlraLio.UI.BtnSheetPrevious, written from this program's calls: a ScalableButton
// that differs from it only in look (an arrow left when it has no picture and no text).
namespace AlraLio.UI
{
    public class BtnSheetPrevious : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u25C0"; }
        }
    }
}
