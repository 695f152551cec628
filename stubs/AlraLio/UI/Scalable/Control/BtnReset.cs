// Replacement for the maker's AlraLio.UI.Scalable.Control.BtnReset, written from this program's calls: a ScalableButton
// that differs from it only in look (a turning arrow when it has no picture and no text).
namespace AlraLio.UI.Scalable.Control
{
    public class BtnReset : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u21BA"; }
        }
    }
}
