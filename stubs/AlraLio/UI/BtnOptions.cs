// Replacement for the maker's AlraLio.UI.BtnOptions, written from this program's calls: a ScalableButton
// that differs from it only in look (three bars when it has no picture and no text).
namespace AlraLio.UI
{
    public class BtnOptions : AlraLio.UI.Scalable.Control.ScalableButton
    {
        private protected override string Glyph
        {
            get { return "\u2261"; }
        }
    }
}
